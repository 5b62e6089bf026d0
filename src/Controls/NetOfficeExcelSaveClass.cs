/*
 * Writes the visible columns of a DataGridView data source into a new workbook through NetOffice
 * Excel automation. SaveFile runs a fixed order: start a hidden Excel, keep one sheet, put borders
 * on the Normal style, write the header row while building the column map, write data, set widths,
 * then SaveAs. The helpers share the dgv field set at the start, and the pos text tracks the
 * current step so that a failure reports where it happened. The Excel objects are released in
 * finally whether or not the save succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using NetOffice.ExcelApi;
using NetOffice.ExcelApi.Enums;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    public class NetOfficeExcelSaveClass : ExcelSaveClassBase
    {
        public NetOfficeExcelSaveClass(object dataSource)
            : base(dataSource)
        {
        }

        /// <summary>
        /// Returns without writing anything when DataSource is not a DataGridView; the helpers read
        /// the grid only through dgv, so they depend on this assignment.
        /// </summary>
        public override void SaveFile(string fileName)
        {
            dgv = DataSource as DataGridView;
            if (dgv == null) return;

            NetOffice.ExcelApi.Application excel = null;
            Workbook book = null;
            Worksheet sheet = null;

            // Overwritten before each step and refined by SetupHeaderRows through ref, so the
            // error message names the step that failed.
            string pos = "";

            try
            {
                // 新規にExcelオブジェクトを生成する。
                excel = new NetOffice.ExcelApi.Application() { Visible = false, DisplayAlerts = false};
                
                // ブックを追加する。
                book = excel.Workbooks.Add();

                // Sheets are deleted from the end until one remains; DisplayAlerts is off so Excel
                // shows no prompts while this runs.
                pos = "不要なシートを削除";

                #region 不要なシートを削除

                // 不要なシートを削除
                while (book.Worksheets.Count > 1)
                {
                    ((Worksheet)book.Worksheets.Last<object>()).Delete();
                }
                #endregion

                pos = "対象となるシートを選択";

                #region 対象となるシートを選択

                // 残ったシートを選択する
                sheet = book.Worksheets.First<object>() as Worksheet;

                #endregion

                // Borders set on the built-in Normal style, looked up by its Japanese name, reach
                // every cell that has no other style.
                pos = "標準スタイルに罫線を設定";

                #region 標準スタイルに罫線を設定

                // 「標準」スタイルを取得する
                Style standardStyle = book.Styles[@"標準"];
                // 全てのセルに罫線をつける
                SetupBorders(standardStyle);

                #endregion

                // 該当データのある列を記憶する Key=列位置（0オリジン） Value=列位置（1オリジン）
                Dictionary<int, int> visibleCols = new Dictionary<int, int>();

                // SetupHeaderRows fills visibleCols, which PutData reads, so this step must come
                // first.
                pos = "ヘッダを設定";

                #region ヘッダを設定

                // ヘッダを設定する
                SetupHeaderRows(excel, book, sheet, ref pos, visibleCols);

                #endregion

                pos = "データを設定";

                #region データを設定

                // データを設定する
                PutData(sheet, visibleCols);

                #endregion

                pos = "列幅の設定";

                #region 列幅の設定

                // 列幅の設定
                SetupColumnWidth(sheet);
                
                #endregion

                pos = "ファイル保存";

                #region ファイル保存

                // ファイルを保存する
                book.SaveAs(fileName);

                #endregion

                pos = "完了";
            }
            catch (Exception e)
            {
                Exception newException;
                // This message text is reported as Excel being missing; any other failure is
                // wrapped with the step, its message and the inner message, and the original
                // exception is kept as InnerException.
                if (e.Message.Contains("progId not found."))
                {
                    newException = new Exception("Excelがインストールされていません。");
                }
                else
                {
                    newException = new Exception(String.Format("{0}中にエラーが発生しました。\r\n{1}\r\n{2}",
                        pos,
                        e.Message,
                        e.InnerException == null ? "" : e.InnerException.Message),
                        e);
                }
                throw newException;
            }
            finally
            {
                // Released innermost first: sheet, then workbook, then Excel; each is skipped when
                // the try block stopped before creating it.
                if (sheet != null)
                {
                    sheet.Dispose();
                    sheet.DisposeChildInstances();
                    sheet = null;
                }
                if (book != null)
                {
                    book.Close();
                    book.DisposeChildInstances();
                    book = null;
                }
                if (excel != null)
                {
                    excel.Visible = false;
                    excel.Quit();
                    excel.Dispose();
                    excel.DisposeChildInstances();
                }
            }
        }

        /// <summary>
        /// Ten fixed widths go to consecutive sheet columns starting at excelIndexBias, whichever
        /// grid columns are visible; columns past the tenth keep Excel's default width.
        /// </summary>
        private void SetupColumnWidth(Worksheet sheet)
        {
            int colPos = excelIndexBias;
            int[] widths = { 12, 15, 20, 5, 20, 10, 10, 10, 10, 20 };
            foreach (int width in widths)
            {
                sheet.Range(String.Format("{0}:{0}", ColumnIndexAsString(colPos++))).ColumnWidth = width;
            }
        }

        /// <summary>
        /// Sheet row is row + headerRows + excelIndexBias and sheet column is the visible position;
        /// with grid columns 0 and 2 visible and 1 hidden, visibleCols is {0→1, 2→2}, so grid
        /// column 2 lands in sheet column 2. Raw cell values are copied, not formatted text.
        /// </summary>
        private void PutData(Worksheet sheet, Dictionary<int, int> visibleCols)
        {
            for (int row = 0; row < dgv.Rows.Count; row++)
            {
                foreach (KeyValuePair<int, int> colPair in visibleCols)
                {
                    sheet.Cells[row + headerRows + excelIndexBias, colPair.Value].Value = dgv[colPair.Key, row].Value;
                }
            }
        }

        /// <summary>
        /// Numbers visible columns from 1 in grid order, records them in visibleCols and writes
        /// each HeaderText into row 1. A DateTime column also gets a date style with borders,
        /// applied to its whole column through a workbook name. Row 1 finally gets a gray,
        /// white-text, centered header style.
        /// </summary>
        private void SetupHeaderRows(NetOffice.ExcelApi.Application excel, Workbook book, Worksheet sheet, ref string pos, Dictionary<int, int> visibleCols)
        {
            int colPos = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                DataGridViewColumn col = dgv.Columns[i];
                // Hidden columns do not advance colPos, so sheet columns stay contiguous.
                if (!col.Visible) continue;

                colPos++;

                visibleCols.Add(i, colPos);

                // 1行目
                sheet.Cells[1, colPos].Value = col.HeaderText;

                if (col.ValueType == typeof(DateTime))
                {
                    pos = "ヘッダを設定/日付スタイル設定";

                    // 日付　スタイル
                    Style hidukeStyle = book.Styles.Add(@"日付");

                    pos = "ヘッダを設定/日付スタイル(和暦)設定";

                    // 表示書式に日付　を設定（和暦）
                    hidukeStyle.NumberFormatLocal = @"ggge\""年\""m\""月\""d\""日\""";

                    // 全てのセルに罫線をつける
                    SetupBorders(hidukeStyle);

                    // 列位置をアルファベット文字列に変換する
                    string rangeName = ColumnIndexAsString(colPos);

                    // 列に「日付」スタイルを設定する。
                    NetOffice.ExcelApi.Name cName = excel.Names.Add("hidukeColumn", sheet.Range(String.Format("{0}:{0}", rangeName)));
                    cName.RefersToRange.Style = hidukeStyle;
                }
            }

            pos = "ヘッダスタイルを設定";

            #region 1行目のヘッダスタイルを設定

            // 1行目（ヘッダ行）のスタイルを追加する
            Style headerStyle = book.Styles.Add(@"ヘッダ行");

            // 1行目（ヘッダ行）全てのセルに罫線をつける
            SetupBorders(headerStyle);

            pos = "ヘッダスタイル(背景色)を設定";

            // 1行目（ヘッダ行）の背景色を灰色にする
            headerStyle.Interior.Color = ColorTranslator.ToOle(Color.Gray);
            // 文字色を白にする
            headerStyle.Font.Color = ColorTranslator.ToOle(Color.White);
            // 文字列を中央に
            headerStyle.HorizontalAlignment = XlHAlign.xlHAlignCenter;

            pos = "ヘッダスタイルを設定";

            // 1行目（ヘッダ行）にスタイルを設定する。
            NetOffice.ExcelApi.Name headerStyleName = excel.Names.Add("headerRange", sheet.Range("1:1"));
            // The name is created only to reach the range; it stays defined in the saved workbook.
            headerStyleName.RefersToRange.Style = headerStyle;
            #endregion
        }

        /// <summary>
        /// styleの全てのセルに罫線をつける
        /// </summary>
        /// <param name="style">罫線を設定するスタイル</param>
        private void SetupBorders(NetOffice.ExcelApi.Style style)
        {
            // Only the four outer edges are set, each to a continuous hairline.
            foreach (XlBordersIndex borderIndex in new[] { XlBordersIndex.xlEdgeBottom,
                        XlBordersIndex.xlEdgeTop,
                        XlBordersIndex.xlEdgeLeft,
                        XlBordersIndex.xlEdgeRight})
            {
                style.Borders[borderIndex].LineStyle = XlLineStyle.xlContinuous;
                style.Borders[borderIndex].Weight = (int)XlBorderWeight.xlHairline;
                style.Borders[borderIndex].ColorIndex = (int)XlColorIndex.xlColorIndexNone;
            }
        }

        public override string GetFileFilter()
        {
            return "xls";
        }
    }
}
