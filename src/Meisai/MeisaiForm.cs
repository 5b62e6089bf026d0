using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TORVELIA.JALREMEX.QK8Seikyu4.Meisai;
using TORVELIA.JALREMEX.QK8Seikyu4.Data;
using TORVELIA.JALREMEX.QK8Seikyu4.common;
using FirebirdSql.Data.FirebirdClient;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Meisai
{

    /// <summary>
    /// 請求明細フォーム・クラス
    /// </summary>
    public partial class MeisaiForm : Controls.FormWithCloseButton
    {
        /// <summary>
        /// フォームを開く
        /// </summary>
        /// <param name="key"></param>
        /// <param name="existing"></param>
        /// <returns></returns>
        public static MeisaiForm OpenForm(MeisaiFormKey key, out bool existing)
        {
            MeisaiForm form;
            // A key whose form was closed maps to null (see MeisaiForm_FormClosed). That entry is
            // dropped and a new form is made. A live form is returned with existing set to true,
            // so a second one is not opened.
            if (forms.ContainsKey(key))
            {
                if (null != forms[key])
                {
                    existing = true;
                    return forms[key];
                }
                else
                {
                    forms.Remove(key);
                }
            }
            existing = false;
            form = new MeisaiForm();
            // InitKey stores a rebuilt key, and MeisaiForm_FormClosed clears the entry using that
            // key. It must therefore compare equal to the key added below.
            form.InitKey(key.PatientID, key.PatientName, key.ClaimDate);
            forms.Add(key, form);
            return form;
        }

        /// <summary>
        /// 開いているフォームを閉じてメモリー上から削除する
        /// </summary>
        public static void CloseMeisaiForms()
        {
            List<MeisaiForm> list;
            if (forms != null)
            {
                // The values are copied first because Close raises FormClosed, which writes to
                // forms. Changing a dictionary while enumerating it throws.
                list = new List<MeisaiForm>(forms.Values);
                foreach (var form in list)
                {
                    if (form != null)
                    {
                        form.Close();
                        form.Dispose();
                    }
                }
                // Clear also drops the null entries left by forms that were closed earlier.
                forms.Clear();
            }
        }

        /// <summary>
        /// 開いているフォームの開始時表示データのセット
        /// </summary>
        public MeisaiType MeisaiType
        {
            // Write-only. It switches the visible grid the same way the link labels do.
            set { SetupMeisaiType(value); }
        }
        #region ----- Definitions

        /// <summary>
        /// これまで開いているフォームの情報を保持します。
        /// </summary>
        private static Dictionary<MeisaiFormKey, MeisaiForm> forms = new Dictionary<MeisaiFormKey, MeisaiForm>();

        /// <summary>
        /// 画面上で表示の入れ替えを行うデータテーブルとコントロールの一覧
        /// </summary>
        private List<TableAndControls> tableAndControls;
        #endregion

        #region ----- Properties

        /// <summary>
        /// 現在の編集対象グリッドを返す
        /// </summary>
        /// <returns></returns>
        private DataGridView currentDataGridView
        {
            get
            {
                // The two grids overlap and only one is visible at a time. Seikyu is taken if both
                // are visible, and null is returned if neither is.
                if (dgvSeikyuList.Visible) return dgvSeikyuList;
                if (dgvNyukinList.Visible) return dgvNyukinList;
                return null;
            }
        }

        /// <summary>
        /// 現在の編集対象テーブルとコントロールの一式を返す
        /// </summary>
        /// <returns></returns>
        private TableAndControls CurrentTableAndControls
        {
            get 
            {
                DataGridView gridControl = currentDataGridView;
                if (gridControl == null) return null;
                foreach(TableAndControls tc in tableAndControls)
                {
                    if (tc.Grid == gridControl) return tc;
                }
                return null;
            }
        }

        /// <summary>
        /// 現在の編集対象テーブルを返す
        /// </summary>
        private DataTable CurrentTable
        {
            get 
            {
                TableAndControls tc = CurrentTableAndControls;
                if (tc != null) return tc.Table;
                return null;
            }
        }

        private void SetProviderList(DataTable value)
        {
            DataRow dr;
            // Both provider combo columns share the same table, so the row added below shows in
            // both.
            Array.ForEach(new DataGridViewComboBoxColumn[] { this.cnJigyousho, this.csJigyousho },
                cb =>
                    {
                        cb.DisplayMember = "provider_name";
                        cb.ValueMember = "provider_id";
                        cb.DataPropertyName = "provider_id";
                        cb.DataSource = value;
                    }
                );


            // 自動初期値に使用する値
            DataView dv;
            if (value != null)
            {
                // Any failure here is ignored, and defaultProviderID keeps its earlier value.
                try
                {
                    // The default provider is the first type '1' provider ordered by name, then
                    // id. It is null when there is none.
                    dv = new DataView(value, "provider_jijigyousho_type='1'", "provider_name, provider_id", DataViewRowState.CurrentRows);
                    if (dv != null)
                    {
                        defaultProviderID = (dv.Count > 0) ? (dv[0]["provider_id"] as string) : null;
                        // The row labelled (なし) with an empty id is added only when no row has an
                        // empty or null id, so reloading does not add it twice.
                        dv.RowFilter = "provider_id = '' OR provider_id IS NULL";
                        if (dv.Count == 0)
                        {
                            dr = value.NewRow();
                            dr["provider_id"] = "";
                            dr["provider_name"] = "(なし)";
                            value.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        defaultProviderID = null;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        private string defaultProviderID;
        #endregion

        #region Events
        private int patID;
        private string patNm;
        private DateTime claimDate;
        private MeisaiFormKey Key;

        // 明細登録後に変更が生じる画面に通知するイベント
        public event EventHandler<MeisaiChangingEventArgs> MeisaiChanging;
        public event EventHandler<MeisaiChangedEventArgs> MeisaiChanged;

        /// <summary>
        /// 変更前イベント
        /// </summary>
        public bool OnMeisaiChanging(FBClient fb)
        {
            // Returns true to cancel the save.
            ZandakaRecordKey key = new ZandakaRecordKey(claimDate, patID);
            MeisaiChangingEventArgs e;
            try
            {
                // 先に残高レコードを更新する
                ZandakaRecordKey[] keys = { key };
                // The balance records are updated on the caller's client before subscribers run,
                // so subscribers see the new balance. A failure here cancels the save.
                ZandakaDataAdapter.UpdateZandakaRecords(fb, keys);
            }
            catch (Exception) { return true; }
            if (MeisaiChanging != null)
            {
                e = new MeisaiChangingEventArgs(fb, key);
                MeisaiChanging.Invoke(this, e);
                // Subscribers cancel by setting Cancel. With no subscribers the save goes ahead.
                return e.Cancel;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 変更後イベント
        /// </summary>
        public void OnMeisaiChanged()
        {
            // The form reloads before notifying, so its totals already match what listeners read.
            LoadData();
            if (MeisaiChanged != null)
            {
                ZandakaRecordKey key = new ZandakaRecordKey(claimDate, patID);
                MeisaiChanged.Invoke(this, new MeisaiChangedEventArgs(key));
            }
        }
        #endregion

        #region Form_Init
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MeisaiForm()
        {
            this.InitializeComponent();
            // ビューの初期化
            tableAndControls = new List<TableAndControls>();
            // ColName is used to build grid column names such as cSeikyuKingaku in btnNew_Click.
            tableAndControls.AddRange(new TableAndControls[]{
                new TableAndControls
                    ("Seikyu", this.linkSeikyu, this.txtSeikyu, this.dgvSeikyuList, new SeikyuMeisaiDataAdapter()),
                new TableAndControls
                    ("Nyukin", this.linkNyukin, this.txtNyukin, this.dgvNyukinList, new NyukinMeisaiDataAdapter())
              }
            );

            // 請求グリッドと入金グリッドの位置が同じになるようにする
            this.dgvNyukinList.Location = this.dgvSeikyuList.Location;
            // The two grids share one place on the form and are switched by Visible only.
            this.dgvNyukinList.Size = this.dgvSeikyuList.Size;
        }

        /// <summary>
        /// 利用者名
        /// </summary>
        private string PatNm
        {
            get { return this.txtPat.Text; }
            set { this.txtPat.Text = value; }
        }

        /// <summary>
        /// 月初
        /// </summary>
        private DateTime ClaimDate
        {
            get { return this.claimDate; }
            set
            {
                this.claimDate = value;
                this.txtClaimDate.Text = string.Format("{0} 請求分", this.claimDate.ToWareki("ggg y年 M月"));
            }
        }

        /// <summary>
        /// 利用者情報のキーを初期化する
        /// </summary>
        /// <param name="key"></param>
        public void InitKey(MeisaiFormKey key)
        {
            this.Key = key;
            this.patID = key.PatientID;
            this.PatNm = key.PatientName;
            this.ClaimDate = key.ClaimDate;
        }

        /// <summary>
        /// 利用者情報のキーを初期化
        /// </summary>
        /// <param name="patID"></param>
        /// <param name="patNm"></param>
        /// <param name="claimDate"></param>
        public void InitKey(int patID, string patNm, DateTime claimDate)
        {
            InitKey(new MeisaiFormKey(patID, patNm, claimDate));
        }

        /// <summary>
        /// 利用者情報のキーを初期化
        /// </summary>
        /// <param name="drv"></param>
        public void InitKey(DataRowView drv)
        {
            // A null row leaves the current key unchanged.
            if (drv == null) return;
            patID = -1;
            patNm = "(不明)";
            // These fallbacks stay for any value not read before a cast fails: id -1, the name
            // shown as unknown, and the first of the current month. On the 17th, AddDays(1 - 17)
            // gives the 1st.
            claimDate = DateTime.Today.AddDays(1 - (DateTime.Today.Day));

            try
            {
                // The casts run in order, so a failure keeps the values already read and the
                // fallbacks for the rest.
                patID = (int)drv["patient_id"];
                claimDate = (DateTime)drv["claim_date"];
                patNm = (string)drv["patient_name"];
            }
            catch (Exception exp)
            {
                common.MessageBoxEx.ShowError(exp.Message);
            }
            InitKey(patID, patNm, claimDate);
        }
        #endregion

        /// <summary>
        /// 起動時のデータ表示処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeikyuMeisai_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        #region ----- Methods

        /// <summary>
        /// 利用者月の請求情報、入金情報を先頭の行に表示する
        /// </summary>
        private void LoadData()
        {
            LoadData(patID, claimDate);
        }

        /// <summary>
        /// 利用者月の請求情報、入金情報を先頭の行に表示する
        /// </summary>
        private void LoadData(int patID, DateTime claimDate)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // 利用者月のデータを取得しデータテーブルをセットする
                using (FBClient fb = common.DB.GetFB())
                {
                    fb.Open();

                    // The list holds every type '1' provider plus every id used in seikyu or
                    // nyukin, without duplicates. Ids missing from provider appear as (未登録) with
                    // the id, or with dashes when the id is null. They sort after type '1' and
                    // before the rest.
                    string sql =
@"SELECT p.provider_id, COALESCE(provider.provider_name, '(未登録) [' || COALESCE(p.provider_id, '----------') || ']') AS provider_name, COALESCE(provider.provider_jijigyousho_type, '0') AS provider_jijigyousho_type FROM
(SELECT provider_id FROM provider WHERE provider_jijigyousho_type = '1' 
 UNION
 SELECT provider_id FROM seikyu 
 UNION
 SELECT provider_id FROM nyukin) AS p 
 LEFT JOIN provider ON p.provider_id = provider.provider_id
 ORDER BY CASE WHEN provider.provider_jijigyousho_type = '1' THEN 1 WHEN provider.provider_id IS NULL THEN 2 ELSE 3 END, p.provider_id";

                    DataTable dt = fb.GetDataTable(sql);
                    SetProviderList(dt);


                    decimal d;

                    // 前月残高の表示テキストの内容を取得する
                    foreach (TableAndControls tc in tableAndControls)
                    {
                        d = new decimal(0);
                        try
                        {
                            ZandakaDataAdapter zad = new ZandakaDataAdapter();
                            FbCommand zcmd = zad.Adapter.SelectCommand;
                            zcmd.Parameters["@claim_date"].Value = claimDate;
                            zcmd.Parameters["@patient_id"].Value = patID;
                            DataTable tab = fb.GetDataTable(zcmd);
                            // The previous balance is 0 when there is no balance row or its zenzan
                            // is NULL.
                            if (tab != null && tab.Rows.Count > 0 && tab.Rows[0]["zenzan"] != DBNull.Value)
                            {
                                d = (decimal)tab.Rows[0]["zenzan"];
                            }
                        }
                        catch (Exception exp)
                        {
                            common.MessageBoxEx.ShowError(exp.Message);
                        }
                        SetKingaku(txtZenzan, d);
                    }

                    // 各データテーブルにデータをセットする
                    IMeisaiDataAdapter dap;
                    DataTable dt0;
                    foreach (TableAndControls tc in tableAndControls)
                    {
                        dap = tc.AdapterContainer;
                        dap.Adapter.SelectCommand.Parameters["@patient_id"].Value = patID;
                        dap.Adapter.SelectCommand.Parameters["@claim_date"].Value = claimDate;
                        try
                        {
                            dt0 = fb.GetDataTable(dap.Adapter.SelectCommand);
                            // 新規行に登録する情報
                            dt0.Columns["patient_id"].DefaultValue = patID;
                            dt0.Columns["claim_date"].DefaultValue = claimDate;
                            if (dt0.Columns.Contains("claim_type"))
                                dt0.Columns["claim_type"].DefaultValue = (int)ClaimType.ClaimTypeEnum.Other;
                            else if (dt0.Columns.Contains("nyukin_type"))
                            {
                                dt0.Columns["nyukin_type"].DefaultValue = 1;
                                dt0.Columns["nyukin_date"].DefaultValue = claimDate;
                            }

                            // New rows default to the provider of the last loaded row. An empty
                            // table uses fixed placeholder values.
                            if (dt0.Rows.Count > 0)
                            {
                                dt0.Columns["provider_id"].DefaultValue = dt0.Rows[dt0.Rows.Count - 1]["provider_id"];
                                dt0.Columns["provider_name"].DefaultValue = dt0.Rows[dt0.Rows.Count - 1]["provider_name"];
                            }
                            else
                            {
                                dt0.Columns["provider_id"].DefaultValue = "0000000000";
                                dt0.Columns["provider_name"].DefaultValue = "----------";
                            }
                            // On failure tc.Table keeps its previous table (the empty one from the
                            // constructor on first load), and the grid is bound to that.
                            tc.Table = dt0;

                        }
                        catch (Exception exp)
                        {
                            common.MessageBoxEx.ShowError(exp.Message);
                        }
                        tc.Grid.DataSource = tc.Table;
                    }
                }
            }
            finally
            {
                // Runs even after a failure, so the totals match whatever tables are bound.
                UpdateKingakuTextBox();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// 明細行追加ボタンの動作を決める
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // 現在の編集対象としてデータテーブルを取得する
            DataTable tab = this.CurrentTable;
            // 既定値を設定する
            if (tab != null)
            {
                DataRow dr = tab.NewRow();
                // 削除した行を除く
                DataRow[] rows = tab.Select();
                // The provider is copied from the last row still in use. With none, it falls back
                // to the default provider, or NULL when there is none.
                if (rows.Length > 0)
                {
                    dr["provider_id"] = rows[rows.Length - 1]["provider_id"];
                }
                else
                {
                    if (string.IsNullOrEmpty(defaultProviderID)) dr["provider_id"] = DBNull.Value;
                    else dr["provider_id"] = defaultProviderID;
                }
                tab.Rows.Add(dr);
                // 金額の列に移動し編集を開始する
                string name = string.Format("c{0}Kingaku", this.CurrentTableAndControls.ColName);
                this.currentDataGridView.CurrentCell = this.currentDataGridView[name, this.currentDataGridView.Rows.Count - 1];
                this.currentDataGridView.BeginEdit(true);

            }
        }

        /// <summary>
        /// 明細行削除ボタンの動作を決める
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // 現在のデータビューで選択されている行を取得
            DataGridViewRow row = currentDataGridView.CurrentRow;
            if (row != null)
            {
                DataRowView rv = row.DataBoundItem as DataRowView;
                if (rv != null)
                {
                    DataRow dr = rv.Row;
                    // Delete removes an Added row at once and marks any other row Deleted, so that
                    // row is deleted from the database on save.
                    if (dr != null) dr.Delete();
                }
            }
        }

        /// <summary>
        /// 登録ボタンの動作を決める
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            using (FBClient fb = common.DB.GetFB())
            {
                try
                {
                    fb.Open();

                    FbTransaction tran = null;
                    try
                    {
                        tran = fb.BeginTransaction();
                    }
                    catch (Exception exp)
                    {
                        common.MessageBoxEx.ShowError(exp.Message);
                        return;
                    }

                    // 変更を反映する請求・入金データアダプタとテーブル
                    TableAndControls tc = this.CurrentTableAndControls;
                    DataTable tab = tc.Table;
                    DataGridView grid = tc.Grid;
                    // 編集中のセルと行の変更をテーブルに確定する
                    grid.EndEdit();
                    grid.BindingContext[tab].EndCurrentEdit();
                    IMeisaiDataAdapter meisaiAdapter = tc.AdapterContainer;

                    // データアダプタに編集用のトランザクションを割り当てる
                    meisaiAdapter.Adapter.InsertCommand.Connection = tran.Connection;
                    meisaiAdapter.Adapter.InsertCommand.Transaction = tran;
                    meisaiAdapter.Adapter.UpdateCommand.Connection = tran.Connection;
                    meisaiAdapter.Adapter.UpdateCommand.Transaction = tran;
                    meisaiAdapter.Adapter.DeleteCommand.Connection = tran.Connection;
                    meisaiAdapter.Adapter.DeleteCommand.Transaction = tran;
                    try
                    {
                        // ロールバックしたときに変更が残るよう、写しで登録し、コミットの後で AcceptChanges する
                        meisaiAdapter.Adapter.Update(tab.Copy());
                    }
                    catch (DBConcurrencyException)
                    {
                        // The original table keeps its row states, so the edits remain in the grid
                        // after this rollback.
                        fb.Rollback();
                        common.MessageBoxEx.ShowError("ほかの利用者が変更または削除した明細があるため、登録できませんでした。");
                        return;
                    }

                    // 入金・請求表などに通知する
                    bool cancel = true;
                    try
                    {
                        // Balance records are updated through the same client fb that is committed
                        // or rolled back below.
                        cancel = OnMeisaiChanging(fb);
                    }
                    catch (Exception)
                    {
                    }
                    if (cancel)
                    {
                        fb.Rollback();
                        common.MessageBoxEx.ShowError("残高を更新できなかったため、明細を登録しませんでした。");
                        return;
                    }

                    // 変更をコミットする
                    fb.Commit();
                    // AcceptChanges runs only after the commit, so row states are not cleared if
                    // the commit fails.
                    tab.AcceptChanges();

                    // Reloads and notifies listeners before the form closes.
                    OnMeisaiChanged();

                    Close();
                }
                catch (Exception exp)
                {
                    // Any other failure rolls back, ignoring errors from the rollback itself, and
                    // is then rethrown.
                    if (fb != null) 
                    {
                        try
                        {
                            fb.Rollback();
                        }
                        catch (Exception) { };
                    }
                    throw exp;
                }
            }
        }

        /// <summary>
        ///  請求入金区分の切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkNyukin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This handler serves both links. Any sender other than linkSeikyu means Nyukin.
            bool seikyu = sender == linkSeikyu;
            var type = seikyu ? MeisaiType.Seikyu : MeisaiType.Nyukin;

            SetupMeisaiType(type);
        }

        /// <summary>
        /// MeisaiTypeに従って表示内容を切り替えます
        /// </summary>
        /// <param name="type"></param>
        private void SetupMeisaiType(MeisaiType type)
        {
            switch (type)
            {
                case MeisaiType.Seikyu:
                    // 請求分に切替え
                    if (!dgvSeikyuList.Visible || dgvNyukinList.Visible)
                    {
                        dgvSeikyuList.Visible = true;
                        dgvNyukinList.Visible = false;

                        linkSeikyu.BackColor = Color.Yellow;
                        // label3's background is the colour used for the link that is not
                        // selected.
                        linkNyukin.BackColor = label3.BackColor;
                    }
                    dgvSeikyuList.Select();
                    break;
                case MeisaiType.Nyukin:
                    // 入金分に切替え
                    if (!dgvNyukinList.Visible || dgvSeikyuList.Visible)
                    {
                        dgvSeikyuList.Visible = false;
                        dgvNyukinList.Visible = true;

                        linkSeikyu.BackColor = label3.BackColor;
                        linkNyukin.BackColor = Color.Yellow;
                    }
                    dgvNyukinList.Select();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// テキストボックスの表示を更新します。
        /// </summary>
        private void UpdateKingakuTextBox()
        {
            DataTable tab;
            decimal kingaku;
            object value;
            foreach (TableAndControls tc in tableAndControls)
            {
                tab = tc.Table;
                kingaku = new decimal(0);
                foreach (DataRow dr in tab.Rows)
                {
                    // Deleted and detached rows are left out of the total, and null amounts count
                    // as 0.
                    if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached)
                    {
                        value = dr["kingaku"];
                        if (value != null && !(value is DBNull))
                        {
                            kingaku += (decimal)value;
                        }
                    }
                }
                SetKingaku(tc.Box, kingaku);
            }

            decimal zenzan = new decimal(0);
            decimal seikyu = new decimal(0);
            decimal nyukin = new decimal(0);
            decimal zandaka = new decimal(0);
            // The totals are read back from the formatted text, and a failed parse gives 0.
            // Because the text is rounded, a total of 1,234.6 enters the balance as 1,235.
            decimal.TryParse(txtZenzan.Text, out zenzan);
            decimal.TryParse(txtSeikyu.Text, out seikyu);
            decimal.TryParse(txtNyukin.Text, out nyukin);
            // Balance = previous balance + claims - payments, for example 10,000 + 5,000 - 3,000 =
            // 12,000.
            zandaka = zenzan + seikyu - nyukin;
            SetKingaku(txtZandaka, zandaka);
            return;
        }
        private void dgvList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            UpdateKingakuTextBox();
        }
        private void dgvList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            UpdateKingakuTextBox();
        }

        private void SeikyuNyukinMeisaiForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void SetKingaku(TextBox box, decimal kingaku)
        {
            // Whole number with thousands separators; for example, 1234567.4 shows as 1,234,567.
            box.Text = string.Format("{0:#,0}", kingaku);
        }

        private void dgvList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            var grid = sender as DataGridView;
            if (grid == null) return;
            DataGridViewColumn col = grid.Columns[e.ColumnIndex];
            // This is an exact type match. Plain text columns get Hiragana input; every other
            // column type, derived ones included, turns the IME off.
            if (col.GetType() == typeof(DataGridViewTextBoxColumn))
            {
                grid.ImeMode = ImeMode.Hiragana;
            }
            else
            {
                grid.ImeMode = ImeMode.Off;
            }
        }

        private void dgvSeikyuList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Bad input is rejected without a dialog or an exception.
            e.Cancel = true;
            e.ThrowException = false;
        }

        private void dgvNyukinList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataGridView v = dgvNyukinList;
            // An invalid date is cleared to NULL instead of being rejected, and the event is not
            // cancelled.
            if (v.Columns[e.ColumnIndex] is Controls.DataGridViewHidukeTextBoxColumn)
            {
                v[e.ColumnIndex, e.RowIndex].Value = DBNull.Value;
                return;
            }

            e.Cancel = true;
            e.ThrowException = false;
        }

        private void dgvNyukinList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        #region ----- Attributes

        /// <summary>
        /// フォームが閉じられた時に保持しているフォーム一覧から外す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MeisaiForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (forms != null && forms.ContainsKey(Key))
            {
                // Set to null rather than removed. OpenForm removes the null entry when the key is
                // opened again.
                forms[Key] = null;
            }
        }

        /// <summary>
        /// 画面上で表示の入れ替えを行うデータテーブルとボタンのペア
        /// </summary>
        public class TableAndControls
        {
            public TableAndControls(string colName, LinkLabel label, TextBox box, DataGridView grid, IMeisaiDataAdapter adapterContainer)
            {
                this.ColName = colName;
                // Starts as an empty table, so totals and grid binding work before LoadData
                // succeeds.
                this.Table = new DataTable();
                this.Label = label;
                this.Box = box;
                this.Grid = grid;
                this.AdapterContainer = adapterContainer;
            }

            public DataTable Table;
            public IMeisaiDataAdapter AdapterContainer;
            public LinkLabel Label;
            public TextBox Box;
            public DataGridView Grid;
            public string ColName;
        }
        #endregion
    }
}
