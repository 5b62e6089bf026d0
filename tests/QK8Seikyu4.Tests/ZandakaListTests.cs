/*
 * Drives the balance list form and its detail form through their controls to check monthly
 * balances, how detail saves carry into later months, remarks, and Excel and CSV export. Each test
 * starts from Stand.Fresh and a shown list form, and Stand.CloseForms runs after it. Controls are
 * reached by their field names through Stand.Field. Balances are compared as a slash-joined string
 * of previous balance, claim, payment and net balance, where net is previous plus claim minus
 * payment: 12000 + 9000 - 12000 gives 9000.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using TORVELIA.JALREMEX.QK8Seikyu4;
using TORVELIA.JALREMEX.QK8Seikyu4.Controls;
using TORVELIA.JALREMEX.QK8Seikyu4.common;
using TORVELIA.JALREMEX.QK8Seikyu4.Meisai;
using Xunit;

namespace QK8Seikyu4.Tests
{
    /// <summary>
    /// 残高一覧：月の残高、明細画面での登録と以降の月への繰越、備考、Excel・CSV保存
    /// </summary>
    public class ZandakaListTests : IDisposable
    {
        private readonly ZandakaListForm form;
        private readonly WarekiYMPicker claimYM;
        private readonly DataGridView grid;

        public ZandakaListTests()
        {
            // Called before the form is constructed, so anything the form reads while loading
            // comes after this setup.
            Stand.Fresh();
            form = new ZandakaListForm();
            // Show raises the form's Load event before any test reads the grid or the picker.
            form.Show();
            claimYM = Stand.Field<WarekiYMPicker>(form, "claimYM");
            grid = Stand.Field<DataGridView>(form, "dgvList");
        }

        public void Dispose()
        {
            Stand.CloseForms();
        }

        private DataTable List
        {
            // Read on each access rather than cached, so it gives whatever table the grid holds at
            // that moment, for example after the month changes.
            get { return (DataTable)grid.DataSource; }
        }

        private int Column(string name)
        {
            // Resolves the grid index from the named column field, for use with Stand.DoubleClick
            // and Stand.Edit.
            return Stand.Field<DataGridViewColumn>(form, name).Index;
        }

        /// <summary>明細画面の新規で行を追加し、金額を入力する。</summary>
        private static void NewRow(MeisaiForm meisai, DataGridView meisaiGrid, string kingaku)
        {
            Stand.Field<Button>(meisai, "btnNew").PerformClick();
            // EditingControl is null unless a cell is in edit mode, so btnNew must leave the new
            // row's amount cell editing.
            meisaiGrid.EditingControl.Text = kingaku;
            // EndEdit commits the typed text into the bound row before any save reads it.
            meisaiGrid.EndEdit();
        }

        /// <summary>明細画面の登録。表示されたメッセージを返す。</summary>
        private static List<string> Save(MeisaiForm meisai)
        {
            // Returns the texts of messages shown during the click; an empty list means the save
            // showed none.
            return Dialogs.Answer(() => Stand.Field<Button>(meisai, "btnSave").PerformClick());
        }

        [Fact]
        public void List_ShowsTheChosenMonthsBalances()
        {
            // The picker starts at the first day of the current month: on the 17th, AddDays(1 -
            // 17) moves back 16 days to the 1st.
            Assert.Equal(DateTime.Today.AddDays(1 - DateTime.Today.Day), claimYM.Value);

            // 請求年月は和暦で入力できる
            claimYM.Text = "令和 8年 9月";
            Assert.Equal(new DateTime(2026, 9, 1), claimYM.Value);
            // ふりがな順。削除済みの利用者は出ず、非表示の利用者は残高があれば出る
            Assert.Equal(new[] { "P002", "P003", "P004", "P005", "P001" }, List.Rows.Cast<DataRow>().Select(r => (string)r["patient_code"]));
            // For P001 in September 2026: 12000 carried over plus 9000 claimed minus 12000 paid
            // leaves 9000.
            Assert.Equal("12000/9000/12000/9000", Stand.Amounts(Stand.Balance(List, "P001")));
            // P005 shows only a carried balance of 6000, with no activity this month.
            Assert.Equal("6000/0/0/6000", Stand.Amounts(Stand.Balance(List, "P005")));
            // Ten visible columns, matching the ten headers the Excel and CSV exports write.
            Assert.Equal(10, grid.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible));

            // DownButton steps back to August, whose net of 12000 for P001 is September's carried
            // balance.
            claimYM.DownButton();
            Assert.Equal("10000/12000/10000/12000", Stand.Amounts(Stand.Balance(List, "P001")));
            Assert.Equal("0/8000/0/8000", Stand.Amounts(Stand.Balance(List, "P002")));

            // 一覧を閉じると、開いた明細画面も閉じる
            Stand.DoubleClick(grid, Column("cSeikyu"), Stand.RowIndex(grid, "P001"));
            // Single also checks that exactly one detail form opened.
            var meisai = Application.OpenForms.OfType<MeisaiForm>().Single();
            form.Close();
            Assert.True(meisai.IsDisposed);
        }

        [Fact]
        public void Meisai_AddingEditingAndDeletingRowsUpdatesThisAndLaterMonths()
        {
            // July is chosen so the claim added below must carry into August and September.
            claimYM.Value = new DateTime(2026, 7, 1);
            int row = Stand.RowIndex(grid, "P002");
            Stand.DoubleClick(grid, Column("cSeikyu"), row);
            // A second double-click on the same row must not open another detail form, which
            // Single then checks.
            Stand.DoubleClick(grid, Column("cSeikyu"), row);
            var meisai = Application.OpenForms.OfType<MeisaiForm>().Single();
            var seikyuGrid = Stand.Field<DataGridView>(meisai, "dgvSeikyuList");
            Assert.True(seikyuGrid.Visible);

            // 新規：明細のない月は自事業所が初期値。金額は全角でも入力できる
            NewRow(meisai, seikyuGrid, "３，０００");
            // The added row is the only one, so P002 had no claim details in July.
            var added = ((DataTable)seikyuGrid.DataSource).Rows.Cast<DataRow>().Single();
            Assert.Equal("1310000001", added["provider_id"]);
            Assert.Empty(Save(meisai));

            // A save with no messages closes the detail form.
            Assert.True(meisai.IsDisposed);
            Assert.Equal("0/3000/0/3000", Stand.Amounts(Stand.Balance(List, "P002")));
            // August now carries 3000 in: 3000 + 8000 - 0 = 11000, and September 11000 + 7000 -
            // 5000 = 13000, against 8000 and 10000 before the save.
            Assert.Equal("3000/8000/0/11000", Stand.Amounts(Stand.Balance(Stand.ListOf(2026, 8), "P002")));
            Assert.Equal("11000/7000/5000/13000", Stand.Amounts(Stand.Balance(Stand.ListOf(2026, 9), "P002")));

            // 入金額の列からは入金明細が開く。削除して登録
            claimYM.Value = new DateTime(2026, 8, 1);
            Stand.DoubleClick(grid, Column("cNyukin"), Stand.RowIndex(grid, "P001"));
            meisai = Application.OpenForms.OfType<MeisaiForm>().Single();
            var nyukinGrid = Stand.Field<DataGridView>(meisai, "dgvNyukinList");
            Assert.True(nyukinGrid.Visible);
            Assert.False(Stand.Field<DataGridView>(meisai, "dgvSeikyuList").Visible);
            // Making a cell of the first payment row current selects the row that btnDelete
            // removes.
            nyukinGrid.CurrentCell = nyukinGrid[Stand.Field<DataGridViewColumn>(meisai, "cNyukinKingaku").Index, 0];
            Stand.Field<Button>(meisai, "btnDelete").PerformClick();
            // 最後の行を削除した後の新規は、自事業所が初期値
            NewRow(meisai, nyukinGrid, "4000");
            Assert.Empty(Save(meisai));

            // The 10000 payment is replaced by 4000, so 10000 + 12000 - 4000 = 18000, and
            // September carries it as 18000 + 9000 - 12000 = 15000.
            Assert.Equal("10000/12000/4000/18000", Stand.Amounts(Stand.Balance(List, "P001")));
            Assert.Equal("18000/9000/12000/15000", Stand.Amounts(Stand.Balance(Stand.ListOf(2026, 9), "P001")));
            // Single confirms that the delete and the new row leave exactly one payment for this
            // month.
            var saved = Stand.Query("SELECT * FROM nyukin WHERE patient_id = 1 AND claim_date = '2026-08-01'").Rows.Cast<DataRow>().Single();
            Assert.Equal("4000/1310000001", string.Format("{0}/{1}", saved["kingaku"], saved["provider_id"]));

            // 既存の行の金額を変更して登録
            Stand.DoubleClick(grid, Column("cSeikyu"), Stand.RowIndex(grid, "P002"));
            meisai = Application.OpenForms.OfType<MeisaiForm>().Single();
            Stand.Edit(Stand.Field<DataGridView>(meisai, "dgvSeikyuList"), Stand.Field<DataGridViewColumn>(meisai, "cSeikyuKingaku").Index, 0, "8500");
            Assert.Empty(Save(meisai));
            // Changing 8000 to 8500 raises August's net from 11000 to 11500, with the 3000 carried
            // from July unchanged.
            Assert.Equal("3000/8500/0/11500", Stand.Amounts(Stand.Balance(List, "P002")));
        }

        [Fact]
        public void Meisai_SaveCommitsNothingWhenARowChangedElsewhereOrTheChangeIsCanceled()
        {
            claimYM.Value = new DateTime(2026, 8, 1);
            Stand.DoubleClick(grid, Column("cNyukin"), Stand.RowIndex(grid, "P001"));
            var meisai = Application.OpenForms.OfType<MeisaiForm>().Single();
            var nyukinGrid = Stand.Field<DataGridView>(meisai, "dgvNyukinList");

            // 画面を開いた後に、ほかの利用者が同じ入金明細を削除した
            using (FBClient fb = DB.GetFB())
            {
                // The row is removed from the database after the detail form loaded it, so the
                // form's copy no longer matches.
                fb.ExecuteNonQuery("DELETE FROM nyukin WHERE patient_id = 1 AND claim_date = '2026-08-01'");
            }
            Stand.Edit(nyukinGrid, Stand.Field<DataGridViewColumn>(meisai, "cNyukinKingaku").Index, 0, "5000");
            Assert.Equal(new[] { "ほかの利用者が変更または削除した明細があるため、登録できませんでした。" }, Save(meisai));
            // The form stays open after the refused save.
            Assert.False(meisai.IsDisposed);
            // The edit is kept rather than rolled back, so the row is still Modified.
            Assert.Equal(DataRowState.Modified, ((DataTable)nyukinGrid.DataSource).Rows[0].RowState);
            // The balance is not recalculated, even though the payment row is gone from the
            // database.
            Assert.Equal("10000/12000/10000/12000", Stand.Amounts(Stand.Balance(Stand.ListOf(2026, 8), "P001")));
            meisai.Close();

            // 登録中の通知（MeisaiChanging）で取り消された
            Stand.DoubleClick(grid, Column("cSeikyu"), Stand.RowIndex(grid, "P002"));
            meisai = Application.OpenForms.OfType<MeisaiForm>().Single();
            // A MeisaiChanging handler can veto the save by setting Cancel.
            meisai.MeisaiChanging += (sender, e) => e.Cancel = true;
            var seikyuGrid = Stand.Field<DataGridView>(meisai, "dgvSeikyuList");
            NewRow(meisai, seikyuGrid, "3000");
            Assert.Equal(new[] { "残高を更新できなかったため、明細を登録しませんでした。" }, Save(meisai));
            Assert.False(meisai.IsDisposed);
            // The new row remains Added, so nothing was accepted.
            Assert.Equal(DataRowState.Added, ((DataTable)seikyuGrid.DataSource).Rows.Cast<DataRow>().Last().RowState);
            Assert.Equal("0/8000/0/8000", Stand.Amounts(Stand.Balance(Stand.ListOf(2026, 8), "P002")));
            // Neither August nor the carried September balance includes the canceled 3000.
            Assert.Equal("8000/7000/5000/10000", Stand.Amounts(Stand.Balance(Stand.ListOf(2026, 9), "P002")));
        }

        [Fact]
        public void Remarks_AreSavedWhenTheEditEndsAndSurviveAReload()
        {
            claimYM.Value = new DateTime(2026, 9, 1);

            // 残高の行がまだない利用者にも保存できる
            Stand.Edit(grid, Column("cRemarks"), Stand.RowIndex(grid, "P003"), "電話で確認済み");
            // Moving away and back reloads the list, so the checks below read the stored remark,
            // not the grid's edited cell.
            claimYM.DownButton();
            claimYM.UpButton();

            Assert.Equal("電話で確認済み", Stand.Balance(List, "P003")["remarks"]);
            // Saving the remark left P003 with all four amounts at zero.
            Assert.Equal("0/0/0/0", Stand.Amounts(Stand.Balance(List, "P003")));
        }

        [Fact]
        public void ExcelSave_WritesTheHeaderAndTheListsRows()
        {
            claimYM.Value = new DateTime(2026, 9, 1);
            var button = Stand.Field<ExcelSaveButton>(form, "btnExcelSave");
            string file = Stand.TempFile(".xlsx");

            // ボタンのクリックで最初に行われる、出力クラスの要求
            Stand.Field<EventHandler>(button, "FileSaveClassRequired")(button, EventArgs.Empty);
            Assert.IsType<ClosedXMLExcelSaveClass>(button.saver);
            // SaveFile is called with a path and relies on saver having been set by the handler
            // above.
            Stand.Call(button, typeof(ExcelSaveButton), "SaveFile", file);

            using (var book = new XLWorkbook(file))
            {
                var sheet = book.Worksheet(1);
                Assert.Equal(new[] { "利用者コード", "利用者氏名", "ふりがな", "性別", "生年月日", "前月残高", "請求額", "入金額", "差引残高", "備考" },
                    Enumerable.Range(1, 10).Select(c => sheet.Cell(1, c).GetString()));
                // One header row plus one row for each list row.
                Assert.Equal(1 + List.Rows.Count, sheet.LastRowUsed().RowNumber());
                var p001 = sheet.RowsUsed().Single(r => r.Cell(1).GetString() == "P001");
                Assert.Equal("山田太郎", p001.Cell(2).GetString());
                // The birth date is written as a date value, while the CSV writes it as Japanese
                // era text.
                Assert.Equal(new DateTime(1940, 5, 10), p001.Cell(5).GetDateTime());
                // Column 9 is the net balance, 9000 for P001 in September.
                Assert.Equal(9000m, p001.Cell(9).GetValue<decimal>());
            }
        }

        [Fact]
        public void CsvSave_WritesTheSameRowsInShiftJis()
        {
            claimYM.Value = new DateTime(2026, 9, 1);
            string file = Stand.TempFile(".csv");
            // The remark contains double quotes, to check how the CSV escapes them.
            Stand.Edit(grid, Column("cRemarks"), Stand.RowIndex(grid, "P001"), "至急\"再請求\"");

            Stand.Call(Stand.Field<CSVSaveButton>(form, "btnCSVSave"), typeof(CSVSaveButton), "SaveFile", file);

            // Code page 932 is Shift_JIS.
            var lines = File.ReadAllLines(file, Encoding.GetEncoding(932));
            Assert.Equal("\"利用者コード\",\"利用者氏名\",\"ふりがな\",\"性別\",\"生年月日\",\"前月残高\",\"請求額\",\"入金額\",\"差引残高\",\"備考\"", lines[0]);
            Assert.Equal(1 + List.Rows.Count, lines.Length);
            // Every field is quoted, amounts carry thousands separators, the birth date is in
            // Japanese era form, and embedded quotes are doubled.
            Assert.Contains("\"P001\",\"山田太郎\",\"やまだたろう\",\"男\",\"昭和15年 5月 10日\",\"12,000\",\"9,000\",\"12,000\",\"9,000\",\"至急\"\"再請求\"\"\"", lines);
        }
    }
}
