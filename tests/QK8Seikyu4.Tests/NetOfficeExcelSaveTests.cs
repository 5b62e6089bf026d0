/*
 * Saves a DataGridViewEx with NetOfficeExcelSaveClass.SaveFile and reads the written file back as
 * text lines. The grid has one hidden column and three visible ones, including the custom date and
 * amount column types. The expected lines show a header made from HeaderText, then each row's
 * visible cells separated by tabs. The hidden ID column is left out, and the underlying values are
 * written rather than the era or comma text shown on screen.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TORVELIA.JALREMEX.QK8Seikyu4.Controls;
using Xunit;

namespace QK8Seikyu4.Tests
{
    /// <summary>
    /// NetOffice（Excel 自動操作）でのExcel保存。NetOffice は stubs/NetOffice の代替で、セルの値をタブ区切りで書き出す。
    /// </summary>
    public class NetOfficeExcelSaveTests
    {
        [Fact]
        public void SaveFile_WritesTheHeaderAndTheVisibleColumnsOfEachRow()
        {
            var table = new DataTable();
            table.Columns.Add("patient_id", typeof(int));
            table.Columns.Add("patient_name", typeof(string));
            table.Columns.Add("patient_birthday", typeof(DateTime));
            table.Columns.Add("zandaka", typeof(decimal));
            table.Rows.Add(1, "山田太郎", new DateTime(1940, 5, 10), 9000m);
            table.Rows.Add(2, "佐藤花子", new DateTime(1935, 11, 3), -500m);
            using (var form = new Form())
            {
                // With the new-row line switched off, only the two table rows are written.
                var grid = new DataGridViewEx { AllowUserToAddRows = false };
                grid.Columns.AddRange(
                    new DataGridViewTextBoxColumn { DataPropertyName = "patient_id", HeaderText = "ID", Visible = false },
                    new DataGridViewTextBoxColumn { DataPropertyName = "patient_name", HeaderText = "利用者氏名" },
                    new DataGridViewHidukeTextBoxColumn { DataPropertyName = "patient_birthday", HeaderText = "生年月日" },
                    new DataGridViewKingakuTextBoxColumn { DataPropertyName = "zandaka", HeaderText = "差引残高" });
                form.Controls.Add(grid);
                form.Show();
                grid.DataSource = table;
                // A new random file name per run keeps runs from reading each other's output.
                string file = Stand.TempFile(".xls");

                new NetOfficeExcelSaveClass(grid).SaveFile(file);

                // The date comes out as "05/10/1940 00:00:00" and the amount as 9000, not "昭和15年…"
                // or "9,000".
                Assert.Equal(new[] {
                    "利用者氏名\t生年月日\t差引残高",
                    "山田太郎\t05/10/1940 00:00:00\t9000",
                    "佐藤花子\t11/03/1935 00:00:00\t-500" }, File.ReadAllLines(file));
            }
        }
    }
}
