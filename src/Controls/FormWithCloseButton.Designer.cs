namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    partial class FormWithCloseButton
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CloseButton = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.CloseButton(this.components);
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(12, 12);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.TabIndex = 999;
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // FormWithCloseButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.CloseButton);
            this.Name = "FormWithCloseButton";
            this.ResumeLayout(false);

        }

        #endregion

        protected TORVELIA.JALREMEX.QK8Seikyu4.Controls.CloseButton CloseButton;
    }
}
