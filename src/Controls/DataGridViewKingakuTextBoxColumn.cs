/*
 * A money column whose template is DataGridViewKingakuTextBoxCell. Cells are right-aligned, hold
 * decimal values and are displayed with the "#,0" pattern. The default width of 80 is declared so
 * the designer can recognise it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// 金額のテキストボックス。
    /// </summary>
    public class DataGridViewKingakuTextBoxColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// 初期化。
        /// </summary>
        public DataGridViewKingakuTextBoxColumn()
        {
            this.CellTemplate = new DataGridViewKingakuTextBoxCell();
            // "#,0" adds group separators and drops decimals, so 1234567 displays as "1,234,567".
            this.CellTemplate.Style.Format = "#,0";
            this.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.CellTemplate.ValueType = typeof(decimal);
            this.Width = 80;
        }

        /// <summary>
        /// 幅。
        /// </summary>
        [DefaultValue(80)]
        public new int Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }
    }
}
