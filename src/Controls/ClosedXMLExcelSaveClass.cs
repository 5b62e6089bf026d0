/*
 * Exports the rows of a DataGridView to an .xlsx workbook with ClosedXML: one header row of
 * visible column captions, followed by the cell values. SaveFile drives the steps in order:
 * default border style, header row and per-column number formats, data cells, fixed column widths,
 * borders on the used range, landscape printing, then the save. SetupHeaderRows fills a map from
 * grid column index to sheet column number, and PutData reads that map, so the header must be
 * built before the data. The pos string records the current step so that any failure is rethrown
 * with that step's name.
 */
using System;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    public class ClosedXMLExcelSaveClass : ExcelSaveClassBase
    {

        public ClosedXMLExcelSaveClass(object dataSource)
            : base(dataSource)
        {

        }

        public ClosedXMLExcelSaveClass(object dataSource, string sheetName)
            : base(dataSource, sheetName)
        { }

        public override void SaveFile(string fileName)
        {

            // A data source that is not a DataGridView produces no file and no error.
            dgv = this.DataSource as DataGridView;

            if (dgv == null)
            {
                return;
            }

            XLWorkbook book = null;
            IXLWorksheet sheet = null;
            string pos = "";

            try
            {
                book = new XLWorkbook();

                pos = "シートを選択";
                sheet = book.Worksheets.Add(this.SheetName);

                pos = "標準スタイルに罫線を設定";
                // These borders go on the workbook's default style. The used range is restyled
                // later with medium outside and hair inside lines, which replace them on the cells
                // that hold data.
                this.SetupBorders(book.Style);

                //Key: DataGridView Column Index
                //Value: Worksheet Column Index (1始まり)
                var visibleCols = new System.Collections.Generic.Dictionary<int, int>();
                pos = "ヘッダを設定";
                // pos is passed by reference so that a failure while formatting a column reports
                // the narrower sub-step name.
                this.SetupHeaderRows(book, sheet, ref pos, visibleCols);

                pos = "データを設定";
                //detail
                this.PutData(sheet, visibleCols);

                //column width setup
                pos = "列幅の設定";
                this.SetupColumnWidth(sheet);

                //table outside border
                sheet.RangeUsed().Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                sheet.RangeUsed().Style.Border.InsideBorder = XLBorderStyleValues.Hair;

                //print setup
                sheet.PageSetup.PageOrientation = XLPageOrientation.Landscape;

                //file save
                pos = "ファイル保存";
                book.SaveAs(fileName);

                pos = "完了";

            }
            catch (Exception ex)
            {
                Exception exception;
                // A message containing "progId not found." is reported as Excel not being
                // installed. Every other error is wrapped with the step name, its message and any
                // inner message, and the original is kept as the inner exception.
                if (ex.Message.Contains("progId not found."))
                {
                    exception = new Exception("Excelがインストールされていません。");
                }
                else
                {

                    exception = new Exception(
                        string.Format("{0}中にエラーが発生しました。\r\n{1}\r\n{2}", pos, ex.Message, (ex.InnerException == null) ? "" : ex.InnerException.Message)
                        , ex);
                }

                throw exception;
            }
            finally
            {
                if (!(sheet is null))
                {
                    sheet = null;


                }
                if (!(book is null))
                {
                    // The workbook is disposed on both success and failure, after the replacement
                    // exception has been built.
                    book.Dispose();
                    book = null;
                }

            }


        }

        private void SetupColumnWidth(IXLWorksheet sheet)
        {
            // The widths go to consecutive sheet columns by position only, whatever the grid
            // column holds. The first width, 12, goes to column excelIndexBias and 15 to the next
            // one; columns past the tenth keep the default width.
            int[] widths = { 12, 15, 20, 5, 20, 10, 10, 10, 10, 20 };

            int c = excelIndexBias;
            foreach (var width in widths)
            {
                sheet.Column(c++).Width = width;
            }
        }

        private void PutData(IXLWorksheet sheet, System.Collections.Generic.Dictionary<int, int> visibleCols)
        {

            // Every grid row is written, but only for the columns recorded in visibleCols. Grid
            // row 0 lands on sheet row headerRows + excelIndexBias.
            for (int row = 0; row < dgv.Rows.Count; row++)
            {
                foreach (var item in visibleCols)
                {
                    sheet.Cell(row + headerRows + excelIndexBias, item.Value).Value = dgv[item.Key, row].Value;  // 1 base ＆ for heading
                }
            }

        }

        private void SetupHeaderRows(XLWorkbook book, IXLWorksheet sheet, ref string pos, System.Collections.Generic.Dictionary<int, int> visibleCols)
        {

            // Visible columns are numbered from 1 with no gaps, so hidden grid columns leave no
            // empty sheet columns. If grid columns 0 and 2 are visible and 1 is hidden, the map
            // becomes {0: 1, 2: 2}.
            int visibleColumnIndex = 0;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                var dgvc = dgv.Columns[i];
                if (dgvc.Visible)
                {
                    visibleColumnIndex++;
                    visibleCols.Add(i, visibleColumnIndex);

                    sheet.Cell(1, visibleColumnIndex).Value = dgvc.HeaderText;

                    var col = sheet.Column(visibleColumnIndex);

                    // The whole sheet column gets a format chosen by the grid column's value type.
                    // DateTime uses a Japanese era date format and is centred, string is forced to
                    // text with "@", and decimal gets thousands separators and no decimals; other
                    // types keep the default format.
                    if (dgvc.ValueType == typeof(DateTime))
                    {
                        pos = "ヘッダを設定/日付スタイル(和暦)設定";
                        col.Style.DateFormat.SetFormat("ggge\"年\"m\"月\"d\"日\"");
                        col.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                    }
                    else if (dgvc.ValueType == typeof(string))
                    {
                        pos = "ヘッダを設定/文字列スタイル設定";
                        col.Style.NumberFormat.Format = "@";
                    }
                    else if (dgvc.ValueType == typeof(decimal))
                    {
                        pos = "ヘッダを設定/金額スタイル設定";
                        col.Style.NumberFormat.Format = "#,##0";

                    }
                }
            }

            // The header row is shaded light grey and centred only after all captions are written.
            sheet.Row(1).Style.Fill.BackgroundColor = XLColor.LightGray;
            // heading text alignment
            sheet.Row(1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

        }

        private void SetupBorders(IXLStyle style)
        {
            style.Border.OutsideBorder = XLBorderStyleValues.Thick;
            style.Border.OutsideBorderColor = XLColor.Black;

            style.Border.InsideBorder = XLBorderStyleValues.Thick;
            style.Border.InsideBorderColor = XLColor.Black;
        }

        public override string GetFileFilter()
        {
            // The extension is returned without a leading dot.
            return "xlsx";
        }
    }
}
