/*
 * Drives ImportJALREMEXDataForm by picking a claim month, searching, checking rows in its grid and
 * importing them into the seikyu table. It then checks the stored rows and the balances. Every
 * test starts from Stand.Fresh, so the tool tables hold only the re-imported old-tool data. Search
 * must run before Check or Import, because it sets the form and grid fields they use. The form's
 * Imported event appends each reported claim date to a list, and Dialogs answers the confirmation
 * boxes in the order given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TORVELIA.JALREMEX.QK8Seikyu4;
using Xunit;

namespace QK8Seikyu4.Tests
{
    /// <summary>
    /// 給管鳥データ取り込み：両データベースの請求の検索と、請求明細としての取り込み
    /// </summary>
    public class ImportJALREMEXDataTests : IDisposable
    {
        private ImportJALREMEXDataForm form;
        private DataGridView grid;
        /// <summary>
        /// Claim dates reported by the form's Imported event, one per event raised across all
        /// searches in a test.
        /// </summary>
        private readonly List<DateTime> imported = new List<DateTime>();

        public ImportJALREMEXDataTests()
        {
            Stand.Fresh();
        }

        public void Dispose()
        {
            Stand.CloseForms();
        }

        private DataView Search(int year, int month)
        {
            form = new ImportJALREMEXDataForm();
            // Claim months are kept as the first day of the month, matching the claim_date values
            // queried in SeikyuRows.
            form.TargetClaimYM = new DateTime(year, month, 1);
            form.Imported += (s, e) => imported.Add(e.ClaimDate);
            form.Show();
            Stand.Field<Button>(form, "btnSearch").PerformClick();
            grid = Stand.Field<DataGridView>(form, "dgvList");
            // The grid's source is a DataView. Later filter text changes this same view, so the
            // returned object reflects those filters without another search.
            return (DataView)grid.DataSource;
        }

        /// <summary>行の「選択」をチェックする（取り込みボタンへ移ると、編集中の行は確定される）</summary>
        private void Check(string patientCode)
        {
            // The column is found through the form's cSelected field so that column order does not
            // matter. The row is found by patient code because the rows are sorted by date and
            // kana.
            var cell = grid[Stand.Field<DataGridViewColumn>(form, "cSelected").Index, Stand.RowIndex(grid, patientCode)];
            grid.CurrentCell = cell;
            cell.Value = 1;
            // Commits the pending row edit to the bound DataRow, as leaving the grid for the
            // import button would, so the import sees the check.
            grid.BindingContext[grid.DataSource].EndCurrentEdit();
        }

        private List<string> Import(params DialogResult[] answers)
        {
            // Returns the text of each modal box shown during the click, in the order the boxes
            // appeared.
            return Dialogs.Answer(() => Stand.Field<Button>(form, "btnImport").PerformClick(), answers);
        }

        private static IEnumerable<string> SeikyuRows(string claimDate)
        {
            // Each row becomes "patient_id target-month claim_type provider_id kingaku remarks".
            // Ordering by patient and then claim type keeps the comparison stable. The claim date
            // is pasted into the SQL as a quoted literal.
            return Stand.Query("SELECT patient_id, target_date, claim_type, provider_id, kingaku, remarks FROM seikyu WHERE claim_date = '" + claimDate + "' ORDER BY patient_id, claim_type")
                .Rows.Cast<DataRow>().Select(r => string.Format("{0} {1:yyyy-MM} {2} {3} {4} {5}", r.ItemArray));
        }

        [Fact]
        public void Search_ListsTheMonthsClaimsFromBothDatabasesAndFilters()
        {
            var rows = Search(2026, 11);

            // Four claims for the month are listed, with the Ver.7 database's claim among those
            // from the current database.
            Assert.Equal(4, rows.Count);
            // 両データベースの請求を、対象年月・ふりがなの順に表示する
            Assert.Equal(new[] { "P003", "P004", "P002", "P001" }, rows.Cast<DataRowView>().Select(r => (string)r["patient_code"]));
            var p001 = rows.Cast<DataRowView>().Single(r => (string)r["patient_code"] == "P001");
            // goukei is seikyu plus jihi: 12000 + 3000 = 15000.
            Assert.Equal(12000m, Convert.ToDecimal(p001["seikyu"]));
            Assert.Equal(3000m, Convert.ToDecimal(p001["jihi"]));
            Assert.Equal(15000m, Convert.ToDecimal(p001["goukei"]));
            // Ver.7 のデータベースの請求
            var p004 = rows.Cast<DataRowView>().Single(r => (string)r["patient_code"] == "P004");
            // The claim month is November, but this Ver.7 claim covers September, so target_date
            // differs from the claim month.
            Assert.Equal(new DateTime(2026, 9, 1), p004["target_date"]);
            Assert.Equal(5700m, Convert.ToDecimal(p004["goukei"]));

            // Typing kana filters the same view at once. Clearing it and typing a patient code
            // filters by code instead, and clearing both brings back all four rows.
            Stand.Field<TextBox>(form, "txtPatKana").Text = "さとう";
            Assert.Equal(new[] { "P002" }, rows.Cast<DataRowView>().Select(r => (string)r["patient_code"]));
            Stand.Field<TextBox>(form, "txtPatKana").Text = "";
            Stand.Field<TextBox>(form, "txtPatCd").Text = "P003";
            Assert.Equal(new[] { "P003" }, rows.Cast<DataRowView>().Select(r => (string)r["patient_code"]));
            Stand.Field<TextBox>(form, "txtPatCd").Text = "";
            Assert.Equal(4, rows.Count);

            Check("P002");
            // A checked row's background turns yellow.
            Assert.Equal(Color.Yellow, grid.Rows[Stand.RowIndex(grid, "P002")].DefaultCellStyle.BackColor);
        }

        [Fact]
        public void Import_WithNoneCheckedOffersToCheckAll()
        {
            Search(2026, 11);

            // With nothing checked, the form offers to check all rows. Answering No writes no rows
            // and raises no Imported event.
            var messages = Import(DialogResult.No);

            Assert.Single(messages);
            Assert.StartsWith("1つも選択されていません。", messages[0]);
            Assert.Empty(SeikyuRows("2026-11-01"));
            Assert.Empty(imported);
        }

        [Fact]
        public void Import_WritesTheCheckedClaimsAndUpdatesBalances()
        {
            var rows = Search(2026, 11);
            Check("P001");
            Check("P004");

            // Yes confirms the two-row import, and OK closes the completion message.
            var messages = Import(DialogResult.Yes, DialogResult.OK);

            Assert.Equal(new[] { "2件のデータを登録します。よろしいですか？", "2件のデータを取り込みました。" }, messages);
            // Each checked claim gives a type 1 row holding seikyu and a type 2 row holding jihi.
            // The remarks are built from the target month in era form: for P004, 5000 + 700 makes
            // up the 5700 total.
            Assert.Equal(new[] {
                "1 2026-10 1 1310000001 12000 令和8年10月提供分",
                "1 2026-10 2 1310000001 3000 令和8年10月自費分",
                "4 2026-09 1 1310000002 5000 令和8年9月提供分",
                "4 2026-09 2 1310000002 700 令和8年9月自費分" }, SeikyuRows("2026-11-01"));
            // After the import, every selected flag is cleared, including those of rows that were
            // never checked.
            Assert.All(rows.Table.Rows.Cast<DataRow>(), r => Assert.Equal(0, Convert.ToInt32(r["selected"])));
            Assert.Equal(new[] { new DateTime(2026, 11, 1) }, imported);

            var list = Stand.ListOf(2026, 11);
            // Amounts are zenzan/seikyu/nyukin/zandaka. For P001 the two rows give seikyu 15000,
            // and zandaka = 9000 + 15000 - 0 = 24000.
            Assert.Equal("9000/15000/0/24000", Stand.Amounts(Stand.Balance(list, "P001")));
            Assert.Equal("0/5700/0/5700", Stand.Amounts(Stand.Balance(list, "P004")));
        }

        [Fact]
        public void Import_ACancelledPastClaimAndAnEarlierMonthCarriedIntoLaterBalances()
        {
            // 過去請求分の取消（マイナス）で、自費分のない請求
            Search(2026, 12);
            Check("P002");
            Import(DialogResult.Yes, DialogResult.OK);
            // The cancelled past claim is stored as a negative amount with a cancellation note in
            // its remarks. No type 2 row is written because this claim has no self-paid part.
            Assert.Equal(new[] { "2 2026-09 1 1310000001 -3000 令和8年9月提供分(過去請求分取消)" }, SeikyuRows("2026-12-01"));
            // 10000 + (-3000) - 0 = 7000.
            Assert.Equal("10000/-3000/0/7000", Stand.Amounts(Stand.Balance(Stand.ListOf(2026, 12), "P002")));

            // 前の月を後から取り込むと、以降の月の残高も更新される
            form.Close();
            Search(2026, 11);
            Check("P002");
            Import(DialogResult.Yes, DialogResult.OK);
            // Importing November afterwards raises December's zenzan from 10000 to 18500, so the
            // new November balance is carried forward: 18500 - 3000 = 15500.
            Assert.Equal("18500/-3000/0/15500", Stand.Amounts(Stand.Balance(Stand.ListOf(2026, 12), "P002")));
        }
    }
}
