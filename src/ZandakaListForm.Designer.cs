namespace TORVELIA.JALREMEX.QK8Seikyu4
{
    partial class ZandakaListForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.claimYM = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.WarekiYMPicker(this.components);
            this.btnImport = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton(this.components);
            this.btnExcelSave = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.ExcelSaveButton(this.components);
            this.btnCSVSave = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.CSVSaveButton();
            this.dgvList = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewEx(this.components);
            this.cPatID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPatCd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPatNm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPatKana = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPatSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPatBirthday = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewHidukeTextBoxColumn();
            this.cZenzan = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn();
            this.cSeikyu = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn();
            this.cNyukin = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn();
            this.cZandaka = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn();
            this.cRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(118, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "請求年月";
            // 
            // claimYM
            // 
            this.claimYM.Location = new System.Drawing.Point(177, 23);
            this.claimYM.Name = "claimYM";
            this.claimYM.Size = new System.Drawing.Size(120, 19);
            this.claimYM.TabIndex = 1;
            this.claimYM.ValueChanged += new System.EventHandler(this.claimYM_ValueChanged);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(760, 12);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 41);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "給管鳥データ取り込み(&I)";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExcelSave
            // 
            this.btnExcelSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcelSave.Location = new System.Drawing.Point(866, 12);
            this.btnExcelSave.Name = "btnExcelSave";
            this.btnExcelSave.Size = new System.Drawing.Size(100, 41);
            this.btnExcelSave.TabIndex = 3;
            this.btnExcelSave.UseVisualStyleBackColor = true;
            this.btnExcelSave.FileSaveClassRequired += new System.EventHandler(this.btnExcelSave_FileSaveClassRequired);
            // 
            // btnCSVSave
            // 
            this.btnCSVSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCSVSave.DataSource = this.dgvList;
            this.btnCSVSave.Location = new System.Drawing.Point(972, 12);
            this.btnCSVSave.Name = "btnCSVSave";
            this.btnCSVSave.Size = new System.Drawing.Size(100, 41);
            this.btnCSVSave.TabIndex = 4;
            this.btnCSVSave.Text = "CSV保存(&C)";
            this.btnCSVSave.UseVisualStyleBackColor = true;
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cPatID,
            this.cPatCd,
            this.cPatNm,
            this.cPatKana,
            this.cPatSex,
            this.cPatBirthday,
            this.cZenzan,
            this.cSeikyu,
            this.cNyukin,
            this.cZandaka,
            this.cRemarks});
            this.dgvList.Location = new System.Drawing.Point(12, 59);
            this.dgvList.Name = "dgvList";
            this.dgvList.RowTemplate.Height = 21;
            this.dgvList.Size = new System.Drawing.Size(1060, 489);
            this.dgvList.TabIndex = 5;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.dgvList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellEndEdit);
            // 
            // cPatID
            // 
            this.cPatID.DataPropertyName = "patient_id";
            this.cPatID.HeaderText = "利用者ID";
            this.cPatID.Name = "cPatID";
            this.cPatID.ReadOnly = true;
            this.cPatID.Visible = false;
            // 
            // cPatCd
            // 
            this.cPatCd.DataPropertyName = "patient_code";
            this.cPatCd.HeaderText = "利用者コード";
            this.cPatCd.Name = "cPatCd";
            this.cPatCd.ReadOnly = true;
            // 
            // cPatNm
            // 
            this.cPatNm.DataPropertyName = "patient_name";
            this.cPatNm.HeaderText = "利用者氏名";
            this.cPatNm.Name = "cPatNm";
            this.cPatNm.ReadOnly = true;
            this.cPatNm.Width = 120;
            // 
            // cPatKana
            // 
            this.cPatKana.DataPropertyName = "patient_kana";
            this.cPatKana.HeaderText = "ふりがな";
            this.cPatKana.Name = "cPatKana";
            this.cPatKana.ReadOnly = true;
            this.cPatKana.Width = 120;
            // 
            // cPatSex
            // 
            this.cPatSex.DataPropertyName = "patient_sex";
            this.cPatSex.HeaderText = "性別";
            this.cPatSex.Name = "cPatSex";
            this.cPatSex.ReadOnly = true;
            this.cPatSex.Width = 40;
            // 
            // cPatBirthday
            // 
            this.cPatBirthday.DataPropertyName = "patient_birthday";
            this.cPatBirthday.HeaderText = "生年月日";
            this.cPatBirthday.Name = "cPatBirthday";
            this.cPatBirthday.ReadOnly = true;
            // 
            // cZenzan
            // 
            this.cZenzan.DataPropertyName = "zenzan";
            this.cZenzan.HeaderText = "前月残高";
            this.cZenzan.Name = "cZenzan";
            this.cZenzan.ReadOnly = true;
            // 
            // cSeikyu
            // 
            this.cSeikyu.DataPropertyName = "seikyu";
            this.cSeikyu.HeaderText = "請求額";
            this.cSeikyu.Name = "cSeikyu";
            this.cSeikyu.ReadOnly = true;
            // 
            // cNyukin
            // 
            this.cNyukin.DataPropertyName = "nyukin";
            this.cNyukin.HeaderText = "入金額";
            this.cNyukin.Name = "cNyukin";
            this.cNyukin.ReadOnly = true;
            // 
            // cZandaka
            // 
            this.cZandaka.DataPropertyName = "zandaka";
            this.cZandaka.HeaderText = "差引残高";
            this.cZandaka.Name = "cZandaka";
            this.cZandaka.ReadOnly = true;
            // 
            // cRemarks
            // 
            this.cRemarks.DataPropertyName = "remarks";
            this.cRemarks.HeaderText = "備考";
            this.cRemarks.Name = "cRemarks";
            this.cRemarks.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cRemarks.MaxInputLength = 128;
            // 
            // ZandakaListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1084, 560);
            this.CloseButtonText = "戻る(&R)";
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.btnCSVSave);
            this.Controls.Add(this.btnExcelSave);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.claimYM);
            this.Controls.Add(this.label1);
            this.Name = "ZandakaListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "残高一覧";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ZandakaListForm_FormClosed);
            this.Load += new System.EventHandler(this.ZandakaListForm_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.claimYM, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.btnExcelSave, 0);
            this.Controls.SetChildIndex(this.btnCSVSave, 0);
            this.Controls.SetChildIndex(this.dgvList, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.WarekiYMPicker claimYM;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton btnImport;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.ExcelSaveButton btnExcelSave;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.CSVSaveButton btnCSVSave;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewEx dgvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPatID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPatCd;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPatNm;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPatKana;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPatSex;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewHidukeTextBoxColumn cPatBirthday;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn cZenzan;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn cSeikyu;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn cNyukin;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn cZandaka;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRemarks;
    }
}
