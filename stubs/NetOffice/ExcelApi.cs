// NetOffice（Excel 自動操作ライブラリ）の代替（スタブ）。
// NetOffice はパッケージ配布元から入手できず、この環境では Excel も動かないため、
// NetOfficeExcelSaveClass が呼び出すメンバだけを、同じ名前空間に用意している。
// セルに設定された値を保持し、Workbook.SaveAs はその値を行ごとにタブ区切りでファイルへ書き出す。
// 罫線・書式・列幅などの見た目の設定は受け取るだけで、ファイルには反映しない。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using NetOffice.ExcelApi.Enums;

namespace NetOffice.ExcelApi.Enums
{
    public enum XlHAlign { xlHAlignCenter = -4108 }

    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }

    public enum XlLineStyle { xlContinuous = 1 }

    public enum XlBorderWeight { xlHairline = 1 }

    public enum XlColorIndex { xlColorIndexNone = -4142 }
}

namespace NetOffice.ExcelApi
{
    /// <summary>COM オブジェクトの代替の基底クラス。解放するものはない。</summary>
    public class COMObject : IDisposable
    {
        public void Dispose() { }

        public void DisposeChildInstances() { }
    }

    /// <summary>Excel アプリケーションの代替。</summary>
    public class Application : COMObject
    {
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
        public Names Names { get; } = new Names();

        public void Quit() { }
    }

    public class Workbooks
    {
        /// <summary>シートを3枚持つ新しいブックを追加する。</summary>
        public Workbook Add()
        {
            return new Workbook(3);
        }
    }

    public class Workbook : COMObject
    {
        public Sheets Worksheets { get; } = new Sheets();
        public Styles Styles { get; } = new Styles();

        internal Workbook(int sheetCount)
        {
            for (int i = 0; i < sheetCount; i++)
            {
                Worksheets.Items.Add(new Worksheet(Worksheets));
            }
        }

        /// <summary>各シートのセルの値を、行ごとにタブ区切りで書き出す。</summary>
        public void SaveAs(object filename)
        {
            var text = new StringBuilder();
            foreach (var sheet in Worksheets.Items)
            {
                int rows = sheet.Values.Keys.Select(k => k.Item1).DefaultIfEmpty(0).Max();
                int cols = sheet.Values.Keys.Select(k => k.Item2).DefaultIfEmpty(0).Max();
                for (int r = 1; r <= rows; r++)
                {
                    var values = Enumerable.Range(1, cols).Select(c => sheet.Cells[r, c].Value);
                    text.Append(string.Join("\t", values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)))).Append("\r\n");
                }
            }
            File.WriteAllText((string)filename, text.ToString(), Encoding.UTF8);
        }

        public void Close() { }
    }

    public class Sheets : IEnumerable<object>
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();

        public int Count { get { return Items.Count; } }

        public IEnumerator<object> GetEnumerator() { return Items.Cast<object>().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Worksheet : COMObject
    {
        private readonly Sheets owner;

        internal Worksheet(Sheets owner)
        {
            this.owner = owner;
            Cells = new Range(this, 0, 0);
        }

        /// <summary>シートの全セル。[行, 列]（1始まり）で1つのセルを表す。</summary>
        public Range Cells { get; }

        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();

        /// <summary>"A:A" や "1:1" などで指定した範囲。</summary>
        public Range Range(string address)
        {
            // The address is ignored and the range always points at row 0, column 0, unlike Excel,
            // where it covers the given columns or rows; values set through it land at (0,0),
            // which SaveAs never writes because its loops start at 1.
            return new Range(this, 0, 0);
        }

        public void Delete()
        {
            // Removes the sheet with no check or prompt, even the last one, which Excel refuses to
            // delete.
            owner.Items.Remove(this);
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row;
        private readonly int column;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        public Range this[int row, int column]
        {
            get { return new Range(sheet, row, column); }
        }

        /// <summary>セルの値。</summary>
        public object Value
        {
            get
            {
                object v;
                return sheet.Values.TryGetValue(Tuple.Create(row, column), out v) ? v : null;
            }
            set { sheet.Values[Tuple.Create(row, column)] = value; }
        }

        public object ColumnWidth { get; set; }
        public Style Style { get; set; }
    }

    public class Styles
    {
        private readonly Dictionary<string, Style> styles = new Dictionary<string, Style>();

        public Style this[string name]
        {
            // An unknown style name creates a new style here, whereas Excel raises an error.
            get { return styles.ContainsKey(name) ? styles[name] : Add(name); }
        }

        public Style Add(string name)
        {
            return styles[name] = new Style();
        }
    }

    public class Style
    {
        public Borders Borders { get; } = new Borders();
        public string NumberFormatLocal { get; set; }
        public Interior Interior { get; } = new Interior();
        public Font Font { get; } = new Font();
        public object HorizontalAlignment { get; set; }
    }

    public class Borders
    {
        private readonly Dictionary<XlBordersIndex, Border> borders = new Dictionary<XlBordersIndex, Border>();

        public Border this[XlBordersIndex index]
        {
            get { return borders.ContainsKey(index) ? borders[index] : (borders[index] = new Border()); }
        }
    }

    public class Border
    {
        public object LineStyle { get; set; }
        public object Weight { get; set; }
        public object ColorIndex { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }

    public class Font
    {
        public object Color { get; set; }
    }

    public class Names
    {
        public Name Add(string name, object refersTo)
        {
            // Nothing is stored, so unlike Excel the name is not added to the workbook; refersTo
            // is kept only when it is a Range, and anything else gives null.
            return new Name { RefersToRange = refersTo as Range };
        }
    }

    public class Name
    {
        public Range RefersToRange { get; set; }
    }
}
