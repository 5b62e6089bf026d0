using TORVELIA.JALREMEX.QK8Seikyu4.Controls;
using System.ComponentModel;
using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4
{
    partial class MainMenu
    {
        #region Designer Part
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;
        private BaseButton btnSetting;
        private BaseButton btnZandaka;
        private BackgroundWorker DBCheckWorker;
        private common.ExplainingLabel label3;
        private common.ExplainingLabel label2;
        private common.ExplainingLabel label1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel DBStatusLabel;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSetting = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton(this.components);
            this.btnZandaka = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton(this.components);
            this.DBCheckWorker = new System.ComponentModel.BackgroundWorker();
            this.label1 = new TORVELIA.JALREMEX.QK8Seikyu4.common.ExplainingLabel();
            this.label2 = new TORVELIA.JALREMEX.QK8Seikyu4.common.ExplainingLabel();
            this.label3 = new TORVELIA.JALREMEX.QK8Seikyu4.common.ExplainingLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.DBStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(12, 106);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(100, 41);
            this.btnSetting.TabIndex = 1;
            this.btnSetting.Text = "設定等";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnZandaka
            // 
            this.btnZandaka.Location = new System.Drawing.Point(12, 59);
            this.btnZandaka.Name = "btnZandaka";
            this.btnZandaka.Size = new System.Drawing.Size(100, 41);
            this.btnZandaka.TabIndex = 0;
            this.btnZandaka.Text = "残高一覧表示";
            this.btnZandaka.UseVisualStyleBackColor = true;
            this.btnZandaka.Click += new System.EventHandler(this.btnZandaka_Click);
            // 
            // DBCheckWorker
            // 
            this.DBCheckWorker.WorkerReportsProgress = true;
            this.DBCheckWorker.WorkerSupportsCancellation = true;
            this.DBCheckWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DBCheckWorker_DoWork);
            this.DBCheckWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DBCheckWorker_ProgressChanged);
            this.DBCheckWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DBCheckWorker_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.CombinedButton = this.btnZandaka;
            this.label1.Location = new System.Drawing.Point(10, 57);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(110, 3, 0, 3);
            this.label1.Size = new System.Drawing.Size(574, 45);
            this.label1.TabIndex = 4;
            this.label1.Text = "残高一覧画面を表示します。";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.CombinedButton = this.btnSetting;
            this.label2.Location = new System.Drawing.Point(10, 104);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(110, 3, 0, 3);
            this.label2.Size = new System.Drawing.Size(574, 45);
            this.label2.TabIndex = 5;
            this.label2.Text = "設定画面を開きます。旧請求入金額管理ツールのデータの取り込みもこちらから行います。";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.CombinedButton = this.CloseButton;
            this.label3.Location = new System.Drawing.Point(10, 10);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(110, 3, 0, 3);
            this.label3.Size = new System.Drawing.Size(574, 45);
            this.label3.TabIndex = 3;
            this.label3.Text = "プログラムを終了します。";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DBStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 159);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(594, 23);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // DBStatusLabel
            // 
            this.DBStatusLabel.Name = "DBStatusLabel";
            this.DBStatusLabel.Size = new System.Drawing.Size(135, 18);
            this.DBStatusLabel.Text = "DBStatusLabel";
            // 
            // MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(594, 182);
            this.CloseButtonText = "終了";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnZandaka);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MainMenu";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "給管鳥請求入金額管理ツール Ver.4";
            this.Load += new System.EventHandler(this.MainMenu_Load);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnSetting, 0);
            this.Controls.SetChildIndex(this.btnZandaka, 0);
            this.Controls.SetChildIndex(this.statusStrip1, 0);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
