/*
 * Writes the rows of a DataGridView to a CSV file when the button saves. SaveFile passes the
 * inherited DataSource to SaveToCSV with a header row, visible columns only, commas, CRLF rows and
 * a double-quote string. SaveToCSV opens the file and hands a DataGridView source to
 * SaveDataGridView. SaveDataGridView fixes the column set once and builds each row as a list of
 * strings. WriteRow quotes, escapes and joins each row, drawing quote strings from one Quoter
 * whose position carries across the whole file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// 指定した対象のデータをCSVファイルに保存する機能を持ったボタンです。
    /// </summary>
    public class CSVSaveButton : FileSaveButton
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CSVSaveButton()
        {
            // Creates the components container that Dispose releases, before the inherited
            // file-dialog properties are set below.
            InitializeComponent();

            DefaultExt = ".csv";
            Filter = "CSVファイル (*.csv)|*.csv|すべてのファイル (*.*)|*.*";
            FilterIndex = 0;
            Title = "CSVファイル保存";
        }

        /// <summary>
        /// ファイルを保存するメソッドを呼び出します。
        /// </summary>
        /// <param name="fileName">保存するファイル名</param>
        protected override void SaveFile(string fileName)
        {
            // Passing one double-quote string wraps every field in double quotes and doubles any
            // embedded ones, e.g. ab"c is written as "ab""c".
            SaveToCSV(DataSource, fileName, false, true, ",", "\r\n", "\"");
        }

        #region CSVファイル保存
        /// <summary>
        /// テーブルのデータをCSVファイルに保存する
        /// </summary>
        /// <param name="csvSource">ファイルに保存するデータのソース。現在はDataGridViewのみが対象</param>
        /// <param name="fileName">保存先のファイル名</param>
        /// <param name="putHiddenColumn">DataGridViewソースのときに、非表示の列も保存する場合は true</param>
        /// <param name="headerRow">ヘッダ行を出力する場合は true</param>
        /// <param name="columnSeparator">列セパレータ。デフォルトはカンマ</param>
        /// <param name="rowSeparator">行セパレータ。デフォルトは CRLF</param>
        /// <param name="quoteChars">文字列をクオーテーションする場合は、クオーチする文字を指定。null の場合はクオートしない</param>
        public static void SaveToCSV(object csvSource, string fileName, bool putHiddenColumn = false, bool headerRow = true, string columnSeparator = ",", string rowSeparator = "\r\n", params string[] quoteChars)
        {
            // A null source is rejected before the file is opened, so an existing file is not
            // truncated in that case.
            if (csvSource == null)
            {
                throw new Exception("保存するデータがありません。");
            }

            // Append false overwrites any existing file, and the using block disposes the writer
            // even if writing throws. Only a DataGridView source writes anything; any other type
            // leaves the file created but empty.
            using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding(932)))
            {
                if (csvSource is DataGridView)
                {
                    SaveDataGridView((DataGridView)csvSource, sw, putHiddenColumn, headerRow, columnSeparator, rowSeparator, quoteChars);
                }
            }
        }

        /// <summary>
        /// 指定したDataGridViewをCSVファイルに保存します。
        /// </summary>
        /// <param name="source"></param>
        /// <param name="sw"></param>
        /// <param name="putHiddenColumn"></param>
        /// <param name="headerRow"></param>
        /// <param name="columnSeparator"></param>
        /// <param name="rowSeparator"></param>
        /// <param name="quoteChars"></param>
        private static void SaveDataGridView(DataGridView source, StreamWriter sw,
            bool putHiddenColumn, bool headerRow, string columnSeparator, string rowSeparator, string[] quoteChars)
        {
            if (source == null)
            {
                return;
            }
            List<int> visibleColumnIndex = new List<int>();
            // Column indexes are gathered once, in Columns order rather than display order, so the
            // header and every data row share the same column set.
            for (int hCol = 0; hCol < source.Columns.Count; hCol++)
            {
                if (putHiddenColumn || source.Columns[hCol].Visible)
                {
                    visibleColumnIndex.Add(hCol);
                }
            }
            Quoter quoter = new Quoter(quoteChars);
            List<string> parts = new List<string>();
            if (headerRow)
            {
                foreach (int hCol in visibleColumnIndex)
                {
                    parts.Add(source.Columns[hCol].HeaderText);
                }
                WriteRow(sw, parts, quoter, columnSeparator, rowSeparator);
            }

            for (int r = 0; r < source.Rows.Count; r++)
            {
                // The grid's placeholder row for entering a new record holds no data and is
                // skipped.
                if (source.Rows[r].IsNewRow) continue;
                // parts is reused across rows, including the header, so it is emptied before each
                // row.
                parts.Clear();
                foreach (int hCol in visibleColumnIndex)
                {
                    //VALUE_MEMBERが使えないのでFormattedValueをダメモトで使用
                    var value = source.Rows[r].Cells[hCol].FormattedValue;
                    if (value == null || value is DBNull)
                    {
                        parts.Add(string.Empty);
                    }
                    else
                    {
                        // The cast keeps only string formatted values; any other type yields null,
                        // which WriteRow appends as nothing, so the field comes out empty.
                        parts.Add(value as String);
                    }
                }
                WriteRow(sw, parts, quoter, columnSeparator, rowSeparator);
            }
        }

        /// <summary>
        /// StreamWriterに指定されたデータを書き込む
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="parts"></param>
        /// <param name="q"></param>
        /// <param name="columnSeparator"></param>
        /// <param name="rowSeparator"></param>
        private static void WriteRow(StreamWriter sw, List<string> parts, Quoter q, string columnSeparator, string rowSeparator)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < parts.Count; i++)
            {
                // Each field consumes two quote strings: one for the opening mark and the next for
                // the closing mark and escaping. With a single quote string both are the same.
                sb.Append(q.GetQuoteChar());
                // 閉じるクオート文字が値の中にあれば、二重にする
                string quote = q.GetQuoteChar();
                // Escaping is skipped when there is no quote string or the value is null;
                // appending null adds nothing, so the field is just its quote marks.
                sb.Append(quote.Length == 0 || parts[i] == null ? parts[i] : parts[i].Replace(quote, quote + quote));
                sb.Append(quote);
                // The separator goes only between fields, so a row with no columns writes only the
                // row separator.
                if (i < parts.Count - 1)
                {
                    sb.Append(columnSeparator);
                }
            }
            sb.Append(rowSeparator);
            // 最後の改行付きで書き込まれる
            sw.Write(sb.ToString());
        }

        /// <summary>
        /// クオーテーション文字を文字列の最初と最後に出力するためのクラス
        /// </summary>
        private class Quoter
        {

            /// <summary>
            /// Index of the next quote string to hand out; it is never reset between rows.
            /// </summary>
            int pointer = 0;

            string[] quoters = null;

            public Quoter(params string[] quoteChars)
            {
                this.quoters = quoteChars;
                pointer = 0;
            }

            /// <summary>
            /// 次に出力すべきクオートキャラクター
            /// </summary>
            /// <returns></returns>
            public string GetQuoteChar()
            {
                // 空の配列のときは空文字
                if (this.quoters == null || this.quoters.Length == 0)
                {
                    return string.Empty;
                }

                // Wraps to the start after the last entry, e.g. with two entries successive calls
                // return entries 0, 1, 0, 1.
                if (this.pointer >= this.quoters.Length)
                {
                    this.pointer = 0;
                }
                return this.quoters[this.pointer++];
            }

            /// <summary>
            /// 最初から
            /// </summary>
            public void Reset()
            {
                this.pointer = 0;
            }
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード


        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when disposing is true, then lets the base
            // class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
    }
}
