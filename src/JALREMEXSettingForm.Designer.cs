namespace TORVELIA.JALREMEX.QK8Seikyu4
{
    partial class JALREMEXSettingForm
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
            this.btnSave = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton(this.components);
            this.btnCreateTables = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton(this.components);
            this.btnImportOld = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton(this.components);
            this.frameCurr = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DBSettingFrame();
            this.framePrev = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DBSettingFrame();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lblProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(360, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 41);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCreateTables
            // 
            this.btnCreateTables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateTables.Location = new System.Drawing.Point(466, 12);
            this.btnCreateTables.Name = "btnCreateTables";
            this.btnCreateTables.Size = new System.Drawing.Size(100, 41);
            this.btnCreateTables.TabIndex = 1;
            this.btnCreateTables.Text = "テーブル作成(&T)";
            this.btnCreateTables.UseVisualStyleBackColor = true;
            this.btnCreateTables.Click += new System.EventHandler(this.btnCreateTables_Click);
            // 
            // btnImportOld
            // 
            this.btnImportOld.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportOld.Location = new System.Drawing.Point(572, 12);
            this.btnImportOld.Name = "btnImportOld";
            this.btnImportOld.Size = new System.Drawing.Size(100, 41);
            this.btnImportOld.TabIndex = 2;
            this.btnImportOld.Text = "旧データ取り込み(&I)";
            this.btnImportOld.UseVisualStyleBackColor = true;
            this.btnImportOld.Click += new System.EventHandler(this.btnImportOld_Click);
            // 
            // frameCurr
            // 
            this.frameCurr.Location = new System.Drawing.Point(12, 59);
            this.frameCurr.Name = "frameCurr";
            this.frameCurr.Size = new System.Drawing.Size(660, 190);
            this.frameCurr.TabIndex = 3;
            // 
            // framePrev
            // 
            this.framePrev.Location = new System.Drawing.Point(12, 255);
            this.framePrev.Name = "framePrev";
            this.framePrev.Size = new System.Drawing.Size(660, 190);
            this.framePrev.TabIndex = 4;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.lblProgress});
            this.statusStrip1.Location = new System.Drawing.Point(0, 452);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(684, 23);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(150, 17);
            // 
            // lblProgress
            // 
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(0, 18);
            // 
            // JALREMEXSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(684, 475);
            this.CloseButtonText = "戻る(&R)";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.framePrev);
            this.Controls.Add(this.frameCurr);
            this.Controls.Add(this.btnImportOld);
            this.Controls.Add(this.btnCreateTables);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "JALREMEXSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCreateTables, 0);
            this.Controls.SetChildIndex(this.btnImportOld, 0);
            this.Controls.SetChildIndex(this.frameCurr, 0);
            this.Controls.SetChildIndex(this.framePrev, 0);
            this.Controls.SetChildIndex(this.statusStrip1, 0);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton btnSave;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton btnCreateTables;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton btnImportOld;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DBSettingFrame frameCurr;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DBSettingFrame framePrev;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripStatusLabel lblProgress;
    }
}
