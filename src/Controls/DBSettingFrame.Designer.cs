namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    partial class DBSettingFrame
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpDB = new System.Windows.Forms.GroupBox();
            this.lblDBSetting = new System.Windows.Forms.Label();
            this.lblSettingFile = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtServer = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.txtPort = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.txtPath = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.txtUserName = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.txtPassword = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx(this.components);
            this.btnImportXML = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton(this.components);
            this.grpDB.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDB
            // 
            this.grpDB.Controls.Add(this.lblDBSetting);
            this.grpDB.Controls.Add(this.lblSettingFile);
            this.grpDB.Controls.Add(this.label1);
            this.grpDB.Controls.Add(this.txtServer);
            this.grpDB.Controls.Add(this.label2);
            this.grpDB.Controls.Add(this.txtPort);
            this.grpDB.Controls.Add(this.label3);
            this.grpDB.Controls.Add(this.txtPath);
            this.grpDB.Controls.Add(this.label4);
            this.grpDB.Controls.Add(this.txtUserName);
            this.grpDB.Controls.Add(this.label5);
            this.grpDB.Controls.Add(this.txtPassword);
            this.grpDB.Controls.Add(this.btnImportXML);
            this.grpDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDB.Location = new System.Drawing.Point(0, 0);
            this.grpDB.Name = "grpDB";
            this.grpDB.Size = new System.Drawing.Size(660, 190);
            this.grpDB.TabIndex = 0;
            this.grpDB.TabStop = false;
            this.grpDB.Text = "データベースの設定";
            // 
            // lblDBSetting
            // 
            this.lblDBSetting.AutoSize = true;
            this.lblDBSetting.Location = new System.Drawing.Point(6, 18);
            this.lblDBSetting.Name = "lblDBSetting";
            // 
            // lblSettingFile
            // 
            this.lblSettingFile.AutoSize = true;
            this.lblSettingFile.Location = new System.Drawing.Point(6, 36);
            this.lblSettingFile.Name = "lblSettingFile";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 62);
            this.label1.Name = "label1";
            this.label1.Text = "サーバ";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(110, 59);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(200, 19);
            this.txtServer.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 87);
            this.label2.Name = "label2";
            this.label2.Text = "ポート";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(110, 84);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(60, 19);
            this.txtPort.TabIndex = 2;
            this.txtPort.ImeMode = System.Windows.Forms.ImeMode.Off;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 112);
            this.label3.Name = "label3";
            this.label3.Text = "データベース";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(110, 109);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(530, 19);
            this.txtPath.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 137);
            this.label4.Name = "label4";
            this.label4.Text = "ユーザ名";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(110, 134);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(120, 19);
            this.txtUserName.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 162);
            this.label5.Name = "label5";
            this.label5.Text = "パスワード";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(110, 159);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(120, 19);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.PasswordChar = '*';
            // 
            // btnImportXML
            // 
            this.btnImportXML.Location = new System.Drawing.Point(440, 59);
            this.btnImportXML.Name = "btnImportXML";
            this.btnImportXML.Size = new System.Drawing.Size(100, 41);
            this.btnImportXML.TabIndex = 6;
            this.btnImportXML.Text = "設定ファイル読込";
            this.btnImportXML.UseVisualStyleBackColor = true;
            this.btnImportXML.Click += new System.EventHandler(this.btnImportXML_Click);
            // 
            // DBSettingFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.grpDB);
            this.Name = "DBSettingFrame";
            this.Size = new System.Drawing.Size(660, 190);
            this.grpDB.ResumeLayout(false);
            this.grpDB.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDB;
        private System.Windows.Forms.Label lblDBSetting;
        private System.Windows.Forms.Label lblSettingFile;
        private System.Windows.Forms.Label label1;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx txtServer;
        private System.Windows.Forms.Label label2;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx txtPort;
        private System.Windows.Forms.Label label3;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx txtPath;
        private System.Windows.Forms.Label label4;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx txtUserName;
        private System.Windows.Forms.Label label5;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx txtPassword;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton btnImportXML;
    }
}
