/*
 * Loads billing rows for the month chosen in the picker, shows them in the grid for filtering and
 * ticking, and passes the ticked rows to ImportJALREMEXData. SearchPatients (run from Shown and
 * the search button) runs one query against both clients from DB.GetFB and DB.GetFBPrev and
 * combines the results in AddRows into dtMain. dvMain, its default view, is the grid's data source
 * and is narrowed by the code and kana text boxes. btnImport_Click asks CheckCheckMarks for the
 * ticked rows, imports them and raises Imported. currentClaimYM is captured at search time and
 * used by the import, the event and the red month coloring, so changing the picker without
 * searching again has no effect on them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using FirebirdSql.Data.FirebirdClient;

using TORVELIA.JALREMEX.QK8Seikyu4.common;
using TORVELIA.JALREMEX.QK8Seikyu4.Controls;
using TORVELIA.JALREMEX.QK8Seikyu4.Data;

namespace TORVELIA.JALREMEX.QK8Seikyu4
{
    public partial class ImportJALREMEXDataForm : FormWithCloseButton
    {
        #region Original Events

        /// <summary>
        /// Backing delegate for Imported; add and remove update it without a lock through a
        /// compare-and-swap loop.
        /// </summary>
        private EventHandler<ImportJALREMEXDataEventArgs> importedHandler;

        public event EventHandler<ImportJALREMEXDataEventArgs> Imported
        {
            add
            {
                EventHandler<ImportJALREMEXDataEventArgs> prevHandler = this.importedHandler;
                EventHandler<ImportJALREMEXDataEventArgs> newHandler = null;
                do
                {
                    newHandler = prevHandler;
                    // CompareExchange returns the value that was actually in the field; if another
                    // thread changed it after it was read, the two differ and the loop retries
                    // with the newer delegate.
                    prevHandler = Interlocked.CompareExchange(ref this.importedHandler
                        , (EventHandler<ImportJALREMEXDataEventArgs>)Delegate.Combine(newHandler, value)
                        , newHandler);
                } while (prevHandler != newHandler);
            }
            remove
            {
                EventHandler<ImportJALREMEXDataEventArgs> prevHandler = this.importedHandler;
                EventHandler<ImportJALREMEXDataEventArgs> newHandler = null;
                do
                {
                    newHandler = prevHandler;
                    prevHandler = Interlocked.CompareExchange(ref this.importedHandler
                        , (EventHandler<ImportJALREMEXDataEventArgs>)Delegate.Remove(newHandler, value)
                        , newHandler);
                } while (prevHandler != newHandler);
            }
        }

        /// <summary>
        /// Raises Imported with currentClaimYM, the month of the last search, not the picker's
        /// current value.
        /// </summary>
        public void OnImported()
        {
            if (this.importedHandler != null)
            {
                this.importedHandler(this, new ImportJALREMEXDataEventArgs(this.currentClaimYM));
            }
        }

        public class ImportJALREMEXDataEventArgs : EventArgs
        {
            public readonly DateTime ClaimDate;

            public ImportJALREMEXDataEventArgs(DateTime claimDate)
            {
                this.ClaimDate = claimDate;
            }
        }

        #endregion

        /// <summary>
        /// Setting this only moves the picker; results change only when SearchPatients next runs.
        /// </summary>
        public DateTime TargetClaimYM
        {
            get { return this.seikyuYM.Value; }
            set { this.seikyuYM.Value = value; }
        }

        /// <summary>
        /// dtMain holds the combined rows from both clients; null means no search yet, no rows, or
        /// a failed search.
        /// </summary>
        private DataTable dtMain;
        private DataView dvMain;

        /// <summary>
        /// Month that the displayed rows were searched for; import and coloring compare against
        /// this value.
        /// </summary>
        private DateTime currentClaimYM;

        public ImportJALREMEXDataForm()
        {
            this.InitializeComponent();
        }


        private void SearchPatients()
        {
            currentClaimYM = this.seikyuYM.Value;
            DateTime claimDate = this.seikyuYM.Value;

            // Detail tables are split by a year that starts in April: March 2013 gives 2013 - 1,
            // so claim_detail_text_2012, while April 2013 gives claim_detail_text_2013.
            string nmDetailTableName =
                String.Format("claim_detail_text_{0:0000}"
                    , claimDate.Year + ((claimDate.Month < 04) ? -1 : 0));


            // COALESCE 値がNULLの場合は値を変換する
            string strSQL =
                @"SELECT {1} AS selected, p.patient_id, " +
                "(COALESCE(p.patient_family_name, '') || COALESCE(p.patient_first_name, '')) AS patient_name, " +
                "(COALESCE(p.patient_family_kana, '') || COALESCE(p.patient_first_kana, '')) AS patient_kana, " +
                "p.patient_birthday, " +
                "CASE WHEN p.patient_sex = 1 THEN '男' WHEN p.patient_sex = 2 THEN '女' ELSE '？' END AS patient_sex, " +
                "p.patient_code, c.target_date, c.provider_id, pv.provider_name,  " +
                "   SUM(COALESCE(s.seikyu, 0)) AS seikyu, " +
                "COALESCE(SUM(" +
                "   COALESCE(cp.self_pay_no1, 0) + COALESCE(cp.self_pay_no2, 0) + COALESCE(cp.self_pay_no3, 0)" +
                "   + COALESCE(cp.other_pay_no1, 0) + COALESCE(cp.other_pay_no2, 0) + COALESCE(cp.other_pay_no3, 0)" +
                "   + COALESCE(cp.other_pay_no4, 0) + COALESCE(cp.other_pay_no5, 0)" +
                "), 0) AS jihi, " +
                "   SUM(COALESCE(s.seikyu, 0)) + COALESCE(SUM(" +
                "   COALESCE(cp.self_pay_no1, 0) + COALESCE(cp.self_pay_no2, 0) + COALESCE(cp.self_pay_no3, 0)" +
                "   + COALESCE(cp.other_pay_no1, 0) + COALESCE(cp.other_pay_no2, 0) + COALESCE(cp.other_pay_no3, 0)" +
                "   + COALESCE(cp.other_pay_no4, 0) + COALESCE(cp.other_pay_no5, 0)" +
                "), 0) AS GOUKEI " +
                "FROM (((patient AS p" +
                "   INNER JOIN claim AS c" +
                "       ON c.patient_id = p.patient_id" +
                "   )" +
                "   LEFT JOIN (" +
                "       SELECT claim_id, SUM(CAST(COALESCE(detail_value, '0') AS NUMERIC(12,0))) AS seikyu" +
                "       FROM {0}" +
                "       WHERE system_bind_path IN (" +
                "           701017, 701020, 701023, 701026," +
                "           701029, 701032, 701035, 701038," +
                "           801024,801027, 801030, 801033)" +
                "           AND TRIM(COALESCE(detail_value, '')) <> ''" +
                "       GROUP BY claim_id" +
                "   ) AS s" +
                "   ON c.claim_id = s.claim_id" +
                ") LEFT JOIN claim_patient_detail AS cp" +
                "   ON c.claim_id = cp.claim_id" +
                ") LEFT JOIN provider AS pv" +
                "   ON pv.provider_id = c.provider_id " +
                "WHERE (COALESCE(s.seikyu, 0) <> 0 OR cp.claim_id IS NOT NULL)" +
                "   AND c.claim_date = @hiduke " +
                "GROUP BY " +
                "p.patient_id, p.patient_family_name, p.patient_first_name, " +
                "p.patient_birthday, p.patient_sex, p.patient_code, " +
                "p.patient_family_kana, p.patient_first_kana, " +
                "c.target_date, c.provider_id, pv.provider_name " +
                "ORDER BY c.target_date, p.patient_family_kana, p.patient_first_kana";

            // {0} becomes the detail table and {1} becomes cSelected.FalseValue, so every row
            // arrives unticked; seikyu adds the listed detail codes (blank values skipped), jihi
            // adds the self and other pay columns, and GOUKEI is their sum.
            string sql = String.Format(strSQL
                , nmDetailTableName
                , cSelected.FalseValue);
            // The same FbCommand, built from fb, is handed to each client in turn.
            using (FBClient fb = DB.GetFB())
            using (FBClient fbPrev = DB.GetFBPrev())
            {
                try
                {
                    FbCommand command = fb.GetCommand(sql);
                    command.Parameters.Add(
                        new FbParameter("@hiduke", FbDbType.Date) { Value = claimDate });

                    // Without this reset, a second search would merge into the previous results
                    // and repeat rows.
                    this.dtMain = null;     // ここでも明示的にNULLを入れておく

                    FBClient[] clients = { fb, fbPrev };
                    // fb is tried first; a client whose query throws is skipped, and if both fail
                    // dtMain stays null and the title shows that there is no data.
                    foreach (FBClient client in clients)
                    {
                        try
                        {
                            // 給管鳥のクエリ等になにか不備があり、SQL文にエラーが発生するので
                            // 決め打ちですが、tryブロック内でエラー処理を行います
                            DataTable dt = client.GetDataTable(command);

                            AddRows(dt);
                        }
                        catch (Exception)
                        { } // 新旧クエリどちらかのSQL文にエラーが発生しても、
                             // とにかく続けます
                    }

                    if (dtMain != null)
                    {
                        // Each query sorted only its own rows, so the combined view is sorted
                        // again here.
                        dtMain.DefaultView.Sort = "target_date, patient_kana";
                    }

                    this.Text = String.Format("給管鳥請求情報取り込み ({0}：{1})"
                        , currentClaimYM.ToWareki("gggy年M月請求分")
                        , (dtMain == null || dtMain.Rows.Count == 0) ? "取込対象データなし" : String.Format("全 {0:#,0}件", dtMain.Rows.Count));
                }
                catch (Exception ex)
                {
                    // An outer failure empties the grid rather than leaving results from an
                    // earlier search.
                    this.dtMain = null;
                    MessageBoxEx.ShowError("給管鳥請求情報の検索中にエラーが発生しました。\r\n" + ex.Message);
                }
                finally
                {
                    // Runs on success and on failure, so the grid is always rebound to the latest
                    // outcome.
                    this.dvMain = this.dtMain != null ? dtMain.DefaultView : null;
                    this.dgvList.DataSource = this.dvMain;
                }
            }
        }

        // 新しいテーブルを既存の全データの最後にくっつける
        private void AddRows(DataTable dtNewTable)
        {
            // 既存の全データがNULLの場合
            if (this.dtMain == null)
            {
                // The first table is adopted as it is and defines the columns; later tables are
                // merged into it.
                this.dtMain = dtNewTable;

                return;
            }

            this.dtMain.Merge(dtNewTable);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchPatients();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // 選択(CheckMark を入れた)レコードがあるかどうか
            DataView dataForImport = CheckCheckMarks();
            // Null means there was nothing to import or the user declined one of the questions.
            if (dataForImport == null || dataForImport.Count == 0)
                return;

            this.dtMain.AcceptChanges();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Importの処理開始
                int count = dataForImport.Count;

                // The importer uses the searched month and is disposed when the import ends; count
                // was taken beforehand because rows whose flag is cleared drop out of the filtered
                // view.
                using (ImportJALREMEXData importer = new ImportJALREMEXData(this.currentClaimYM))
                {
                    // Each imported row is unticked as it is reported.
                    importer.RowImported += new EventHandler<ImportJALREMEXData.RowImportedEventArgs>(importer_RowImported);
                    importer.Import(dataForImport);

                    // イベント発行通知先の処理を実行するため
                    this.OnImported();

                    // インポートデータ終了
                    string mes = string.Format("{0:#,0}件のデータを取り込みました。", count);
                    MessageBoxEx.ShowInfo(mes);
                }
            }
            finally
            {
                // The cursor is restored even if Import throws; the exception still propagates.
                this.Cursor = Cursors.Default;
            }
        }

        private void importer_RowImported(object sender, ImportJALREMEXData.RowImportedEventArgs e)
        {
            // ImportされたRowのチェックマークを外す
            DataRowView importedRow = e.ImportedRow;
            if (importedRow != null)
            {
                // Setting the flag back to FalseValue removes the row from the selected=TrueValue
                // filter and, when it is repainted, from the yellow highlight.
                importedRow["selected"] = this.cSelected.FalseValue;
            }
        }

        /// <summary>
        /// Returns a live view of the ticked rows after the user confirms the count, or null when
        /// there is no data or the user answers No.
        /// </summary>
        private DataView CheckCheckMarks()
        {
            if (this.dtMain == null || this.dtMain.Rows.Count == 0)
                return null;

            DataView dv = new DataView(this.dtMain);
            // The view is live, so after the tick-all loop below, dv.Count covers every row
            // without a new filter.
            dv.RowFilter = String.Format("selected={0}", this.cSelected.TrueValue);

            if (dv.Count == 0)
            {
                DialogResult ret =
                    MessageBoxEx.ShowQuestion("1つも選択されていません。\r\n" +
                        "すべてのレコードを選択しますか？", MessageBoxButtons.YesNo);
                switch (ret)
                {
                    case DialogResult.Yes:
                    case DialogResult.OK:
                        // すべてのSelectedプロパティをTrueにする
                        foreach (DataRow row in this.dtMain.Rows)
                        {
                            row["selected"] = this.cSelected.TrueValue;
                        }
                        // Commits the bulk ticking so the edits are no longer pending.
                        this.dtMain.AcceptChanges();
                        break;
                    case DialogResult.No:
                    case DialogResult.Cancel:
                        return null;
                }
            }

            int count = dv.Count;
            string mes = String.Format("{0}件のデータを登録します。よろしいですか？", count);
            DialogResult confirm = MessageBoxEx.ShowConfirmYesNo(mes);
            if (confirm == DialogResult.Yes)
            {
                return dv;
            }
            return null;
        }

        /// <summary>
        /// Runs for every painted cell, so the row background follows the tick state even after
        /// filtering or re-sorting.
        /// </summary>
        private void dgvList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;

            if (this.dgvList == null || rowIndex < 0 || columnIndex < 0)
                return;

            DataRowView drv = this.dgvList.Rows[rowIndex].DataBoundItem as DataRowView;
            SetRowBackColor(rowIndex, drv);

            // 対象年月の赤文字処理
            if (this.dgvList.Columns[columnIndex] == this.cTargetDate)
            {
                // The target month should be the month before the claim month: with a claim for
                // 2013-05-01, a target of 2013-04-01 stays black and 2013-03-01 turns red; the
                // cast expects a non-null DateTime.
                DateTime dtTargetDate = (DateTime)drv["target_date"];
                Boolean coloringFlag = !dtTargetDate.AddMonths(1).Equals(currentClaimYM);

                e.CellStyle.ForeColor = coloringFlag ? Color.Red : this.dgvList.DefaultCellStyle.ForeColor;
            }
        }

        /// <summary>
        /// Overload for callers that have only a row index; it looks up the bound row itself.
        /// </summary>
        private void SetRowBackColor(int rowIndex)
        {
            if (rowIndex < 0)
                return;

            DataRowView drv = this.dgvList.Rows[rowIndex].DataBoundItem as DataRowView;
            SetRowBackColor(rowIndex, drv);
        }
        private void SetRowBackColor(int rowIndex, DataRowView drv)
        {
            if (drv == null)
                return;
            object check = null;

            // Guards against a bound table that has no selected column, which then counts as
            // unticked.
            if (drv.Row.Table.Columns.Contains("selected"))
            {
                check = drv["selected"];
            }

            // Null and DBNull count as unticked; Convert.ToInt32 accepts whatever numeric type the
            // query returned for the flag.
            Boolean isChecked =
                (check != null && !(check is DBNull) && Convert.ToInt32(check) == (int)cSelected.TrueValue);

            this.dgvList.Rows[rowIndex].DefaultCellStyle.BackColor =
                isChecked ? Color.Yellow : this.dgvList.DefaultCellStyle.BackColor;
        }

        // 選択Checkのイベント
        private void dgvList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // チェックマーク
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 &&
                this.dgvList.Columns[e.ColumnIndex] is DataGridViewCheckBoxExColumn)
            {
                // Only checkbox columns recolor the row; other edits leave the background alone.
                SetRowBackColor(e.RowIndex);
            }
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void ImportJALREMEXData_Load(object sender, EventArgs e)
        {

        }

        private void ImportJALREMEXData_Shown(object sender, EventArgs e)
        {
            // Paints the form before the search blocks the UI thread, so the window appears before
            // the query runs.
            Refresh();
            SearchPatients();
        }

        private void txtCondition_TextChanged(object sender, EventArgs e)
        {
            string patCode = this.txtPatCd.Text;
            string patKana = this.txtPatKana.Text;

            // Before the first successful search there is no view to filter.
            if (dtMain == null || dvMain == null)
                return;

            Dictionary<string, string> nameFilterColumns =
                new Dictionary<string, string>();
            // Keys are filter templates and values are the typed text; code matches exactly and
            // kana matches anywhere in the name.
            nameFilterColumns.Add("(patient_code = '{0}')", patCode);
            nameFilterColumns.Add("(patient_kana LIKE '%{0}%')", patKana);

            List<string> filterList = new List<string>();
            foreach (KeyValuePair<string, string> kvp in nameFilterColumns)
            {
                if (string.IsNullOrEmpty(kvp.Value))
                    continue;

                // Single quotes are doubled for RowFilter literals: code A'1 becomes (patient_code
                // = 'A''1').
                string filter = string.Format(kvp.Key, kvp.Value.Replace("'", "''"));
                filterList.Add(filter);
            }

            if (filterList != null && filterList.Count > 0)
            {
                // When both boxes have text, a row must satisfy both conditions.
                string dvRowFilterString = String.Join(@" AND ", filterList.ToArray());
                dvMain.RowFilter = dvRowFilterString;
            }
            else
            {
                // With both boxes empty the filter is removed and every row shows again.
                dvMain.RowFilter = null;
            }
        }
    }
}
