/*
 * Keeps a data source and a sheet name for a spreadsheet export and turns 1-based column numbers
 * into column letters such as A or AB. SaveFile and GetFileFilter are virtual so a derived class
 * can replace them.
 */
using System;
using System.Windows.Forms;


namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    public class ExcelSaveClassBase
    {
        protected const int headerRows = 1;  // ヘッダの行数
        protected const int excelIndexBias = 1; // Excelの行・列は1オリジン
        public object DataSource { get; set; }
        protected DataGridView dgv;
        public string SheetName { get; set; }

        public ExcelSaveClassBase(object dataSource)
        {
            DataSource = dataSource;
            SheetName = "給管鳥請求入金額一覧";
        }
        /// <summary>
        /// Runs the one-argument constructor first, then replaces its default sheet name with one
        /// that carries the year and month of nengetu.
        /// </summary>
        public ExcelSaveClassBase(object dataSource, DateTime nengetu):this(dataSource)
        {
            SheetName = String.Format("給管鳥請求給金額一覧 {0:yyyy年M月}", nengetu);
        }

        public ExcelSaveClassBase(object dataSource, string sheetName)
        {
            DataSource = dataSource;
            SheetName = sheetName;
        }

        public virtual void SaveFile(string fileName)
        {
        }

        /// <summary>
        /// Works in bijective base 26: the -1 after each division means no zero digit exists. For
        /// col 28, i is 27, 27%26=1 gives B, and i becomes 0; then 0 gives A, for AB. A col below 1
        /// makes the index negative, and the Substring lookup then throws.
        /// </summary>
        protected virtual string ColumnIndexAsString(int col)
        {
            int i = col - excelIndexBias;
            /* Excel の列名 例えば　A 、 B  ・・・、Z、 AA、 AB、 ・・・
            　→　列番号（0：A、 1：B ・・・ 25：Z、26：AA、27：ABなど） */

            String ret = "";
            do
            {
                ret = Int2Alphabet(i % 26) + ret;
                i = i / 26 - 1;
            } while (i >= 0);
            return ret;
        }

        protected virtual string Int2Alphabet(int i)
        {
            return "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Substring(i, 1);
        }
        public virtual string GetFileFilter()
        {
            return "xls";
        }
    }
}
