/*
 * Checks the three custom grid column types while they are bound to a DataTable. The date and
 * year-month columns show era-style text, and typed text is parsed back to values. The amount
 * column shows thousands separators and accepts full-width digits and signs. The constructor
 * builds a one-row table, adds only the three custom columns, and binds the table after the form
 * is shown, so every test reads row 0 of a live grid. Dispose closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TORVELIA.JALREMEX.QK8Seikyu4.Controls;
using TORVELIA.JALREMEX.QK8Seikyu4.common;
using Xunit;

namespace QK8Seikyu4.Tests
{
    /// <summary>
    /// 和暦の日付・年月の列と、金額の列の表示と入力
    /// </summary>
    public class CellTests : IDisposable
    {
        private readonly Form form = new Form();
        private readonly DataGridViewEx grid = new DataGridViewEx();

        public CellTests()
        {
            // The table has four columns but the grid is given three, so the "other" column has no
            // column of its own.
            var table = new DataTable();
            table.Columns.Add("hiduke", typeof(DateTime));
            table.Columns.Add("nengetu", typeof(DateTime));
            table.Columns.Add("kingaku", typeof(decimal));
            table.Columns.Add("other", typeof(string));
            table.Rows.Add(new DateTime(1940, 5, 10), new DateTime(2026, 11, 1), 1234567m, "x");
            grid.Columns.AddRange(
                new DataGridViewHidukeTextBoxColumn { DataPropertyName = "hiduke" },
                new DataGridViewNengetuTextBoxColumn { DataPropertyName = "nengetu" },
                new DataGridViewKingakuTextBoxColumn { DataPropertyName = "kingaku" });
            form.Controls.Add(grid);
            form.Show();
            grid.DataSource = table;
        }

        public void Dispose()
        {
            form.Close();
        }

        [Fact]
        public void DateCells_ShowWarekiAndReadTypedDates()
        {
            // The count of 3 shows that the unmatched "other" column of the table does not add a
            // grid column.
            Assert.Equal(3, grid.Columns.Count);
            // 1940-05-10 shows as Showa 15. The year-month column drops the day, so 2026-11-01
            // shows as Reiwa 8, month 11 only.
            Assert.Equal("昭和15年 5月 10日", grid[0, 0].FormattedValue);
            Assert.Equal("令和8年 11月", grid[1, 0].FormattedValue);

            var cell = grid[0, 0];
            // A Western slash date parses to the same DateTime. Text that is not a date gives
            // DBNull instead of throwing, which leaves the cell empty.
            Assert.Equal(new DateTime(2019, 5, 1), cell.ParseFormattedValue("2019/05/01", cell.InheritedStyle, null, null));
            Assert.Equal(DBNull.Value, cell.ParseFormattedValue("あした", cell.InheritedStyle, null, null));
            // 表示と同じ和暦の文字列から日付に戻す
            Assert.Equal(new DateTime(1940, 5, 10), "昭和15年 5月 10日".FromWareki());
        }

        [Fact]
        public void AmountCells_ShowSeparatorsAndReadFullWidthDigits()
        {
            var cell = grid[2, 0];
            Assert.Equal("1,234,567", cell.FormattedValue);
            // Full-width digits and the full-width comma are read as 12345, and the full-width
            // minus sign gives -500. Text with no digits gives DBNull.
            Assert.Equal(12345m, cell.ParseFormattedValue("１２，３４５", cell.InheritedStyle, null, null));
            Assert.Equal(-500m, cell.ParseFormattedValue("－５００", cell.InheritedStyle, null, null));
            Assert.Equal(DBNull.Value, cell.ParseFormattedValue("千円", cell.InheritedStyle, null, null));
        }
    }
}
