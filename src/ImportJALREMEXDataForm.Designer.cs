namespace TORVELIA.JALREMEX.QK8Seikyu4
{
    partial class ImportJALREMEXDataForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvList = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewEx(this.components);
            this.cSelected = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewCheckBoxExColumn();
            this.cPatID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPatCd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPatNm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPatKana = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPatSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPatBirthday = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewHidukeTextBoxColumn();
            this.cPvdID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPvdNm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTargetDate = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewNengetuTextBoxColumn();
            this.cSeikyu = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn();
            this.cJihi = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn();
            this.cGoukei = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.seikyuYM = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.WarekiYMPicker(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtPatCd = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx(this.components);
            this.txtPatKana = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx(this.components);
            this.btnSearch = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton(this.components);
            this.btnImport = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton(this.components);
            this.btnExcelSave = new TORVELIA.JALREMEX.QK8Seikyu4.Controls.ExcelSaveButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSelected,
            this.cPatID,
            this.cPatCd,
            this.cPatNm,
            this.cPatKana,
            this.cPatSex,
            this.cPatBirthday,
            this.cPvdID,
            this.cPvdNm,
            this.cTargetDate,
            this.cSeikyu,
            this.cJihi,
            this.cGoukei});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvList.Location = new System.Drawing.Point(13, 142);
            this.dgvList.Name = "dgvList";
            this.dgvList.RowTemplate.Height = 21;
            this.dgvList.Size = new System.Drawing.Size(919, 368);
            this.dgvList.TabIndex = 2;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.dgvList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvList_CellFormatting);
            this.dgvList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellValueChanged);
            // 
            // cSelected
            // 
            this.cSelected.DataPropertyName = "selected";
            this.cSelected.FalseValue = 0;
            this.cSelected.HeaderText = "選択";
            this.cSelected.Name = "cSelected";
            this.cSelected.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cSelected.TrueValue = 1;
            // 
            // cPatID
            // 
            this.cPatID.DataPropertyName = "patient_id";
            this.cPatID.HeaderText = "利用者ID";
            this.cPatID.Name = "cPatID";
            this.cPatID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cPatID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cPatID.Visible = false;
            // 
            // cPatCd
            // 
            this.cPatCd.DataPropertyName = "patient_code";
            this.cPatCd.HeaderText = "利用者コード";
            this.cPatCd.Name = "cPatCd";
            this.cPatCd.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cPatCd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cPatCd.Visible = false;
            // 
            // cPatNm
            // 
            this.cPatNm.DataPropertyName = "patient_name";
            this.cPatNm.HeaderText = "利用者氏名";
            this.cPatNm.Name = "cPatNm";
            this.cPatNm.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cPatNm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cPatKana
            // 
            this.cPatKana.DataPropertyName = "patient_kana";
            this.cPatKana.HeaderText = "ふりがな";
            this.cPatKana.Name = "cPatKana";
            this.cPatKana.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cPatKana.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cPatSex
            // 
            this.cPatSex.DataPropertyName = "patient_sex";
            this.cPatSex.HeaderText = "性別";
            this.cPatSex.Name = "cPatSex";
            this.cPatSex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cPatSex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cPatSex.Width = 40;
            // 
            // cPatBirthday
            // 
            this.cPatBirthday.DataPropertyName = "patient_birthday";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "yyyy/MM/dd";
            this.cPatBirthday.DefaultCellStyle = dataGridViewCellStyle3;
            this.cPatBirthday.HeaderText = "生年月日";
            this.cPatBirthday.Name = "cPatBirthday";
            // 
            // cPvdID
            // 
            this.cPvdID.DataPropertyName = "provider_id";
            this.cPvdID.HeaderText = "事業所番号";
            this.cPvdID.Name = "cPvdID";
            // 
            // cPvdNm
            // 
            this.cPvdNm.DataPropertyName = "provider_name";
            this.cPvdNm.HeaderText = "事業所名";
            this.cPvdNm.Name = "cPvdNm";
            // 
            // cTargetDate
            // 
            this.cTargetDate.DataPropertyName = "target_date";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "yyyy年M月";
            this.cTargetDate.DefaultCellStyle = dataGridViewCellStyle4;
            this.cTargetDate.HeaderText = "対象年月";
            this.cTargetDate.Name = "cTargetDate";
            this.cTargetDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cSeikyu
            // 
            this.cSeikyu.DataPropertyName = "seikyu";
            this.cSeikyu.HeaderText = "請求額";
            this.cSeikyu.Name = "cSeikyu";
            // 
            // cJihi
            // 
            this.cJihi.DataPropertyName = "jihi";
            this.cJihi.HeaderText = "請求額(自費)";
            this.cJihi.Name = "cJihi";
            // 
            // cGoukei
            // 
            this.cGoukei.DataPropertyName = "goukei";
            this.cGoukei.HeaderText = "合計請求額";
            this.cGoukei.Name = "cGoukei";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.seikyuYM, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtPatCd, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPatKana, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 60);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(229, 76);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 26);
            this.label3.TabIndex = 9;
            this.label3.Text = "ふりがな";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 25);
            this.label2.TabIndex = 7;
            this.label2.Text = "利用者コード";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // seikyuYM
            // 
            this.seikyuYM.Location = new System.Drawing.Point(77, 3);
            this.seikyuYM.Name = "seikyuYM";
            this.seikyuYM.Size = new System.Drawing.Size(120, 19);
            this.seikyuYM.TabIndex = 5;
            this.seikyuYM.Text = "平成 24年 12月";
            this.seikyuYM.Value = new System.DateTime(2012, 12, 1, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 25);
            this.label1.TabIndex = 6;
            this.label1.Text = "請求年月";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPatCd
            // 
            this.txtPatCd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPatCd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtPatCd.Location = new System.Drawing.Point(77, 28);
            this.txtPatCd.Name = "txtPatCd";
            this.txtPatCd.Size = new System.Drawing.Size(149, 19);
            this.txtPatCd.TabIndex = 12;
            this.txtPatCd.TextChanged += new System.EventHandler(this.txtCondition_TextChanged);
            // 
            // txtPatKana
            // 
            this.txtPatKana.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPatKana.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtPatKana.Location = new System.Drawing.Point(77, 53);
            this.txtPatKana.Name = "txtPatKana";
            this.txtPatKana.Size = new System.Drawing.Size(149, 19);
            this.txtPatKana.TabIndex = 13;
            this.txtPatKana.TextChanged += new System.EventHandler(this.txtCondition_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(726, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 41);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "請求情報検索(&S)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(832, 12);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 41);
            this.btnImport.TabIndex = 8;
            this.btnImport.Text = "取り込み(&I)";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExcelSave
            // 
            this.btnExcelSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcelSave.DataSource = null;
            this.btnExcelSave.Enabled = false;
            this.btnExcelSave.Location = new System.Drawing.Point(620, 12);
            this.btnExcelSave.Name = "btnExcelSave";
            this.btnExcelSave.saver = null;
            this.btnExcelSave.SheetName = null;
            this.btnExcelSave.Size = new System.Drawing.Size(100, 41);
            this.btnExcelSave.TabIndex = 11;
            this.btnExcelSave.UseVisualStyleBackColor = true;
            this.btnExcelSave.Visible = false;
            // 
            // ImportJALREMEXDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(944, 522);
            this.CloseButtonText = "戻る(&R)";
            this.Controls.Add(this.btnExcelSave);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dgvList);
            this.Name = "ImportJALREMEXDataForm";
            this.Text = "給管鳥データ取り込み";
            this.Load += new System.EventHandler(this.ImportJALREMEXData_Load);
            this.Shown += new System.EventHandler(this.ImportJALREMEXData_Shown);
            this.Controls.SetChildIndex(this.dgvList, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.btnExcelSave, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewEx dgvList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.WarekiYMPicker seikyuYM;
        private System.Windows.Forms.Label label1;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx txtPatCd;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.TextBoxEx txtPatKana;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton btnSearch;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.BaseButton btnImport;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.ExcelSaveButton btnExcelSave;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewCheckBoxExColumn cSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPatID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPatCd;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPatNm;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPatKana;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPatSex;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewHidukeTextBoxColumn cPatBirthday;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPvdID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPvdNm;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewNengetuTextBoxColumn cTargetDate;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn cSeikyu;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn cJihi;
        private TORVELIA.JALREMEX.QK8Seikyu4.Controls.DataGridViewKingakuTextBoxColumn cGoukei;
    }
}
