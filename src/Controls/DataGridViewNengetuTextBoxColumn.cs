/*
 * A year-month column built on the date column. After the base constructor has filled its
 * day-level table, this constructor replaces it with a new table holding month-only patterns for
 * both era modes, and sets the width default to 120.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// 年月用コントロール。
    /// </summary>
    public class DataGridViewNengetuTextBoxColumn : DataGridViewHidukeTextBoxColumn
    {
        /// <summary>
        /// 幅。
        /// </summary>
        [System.ComponentModel.DefaultValue(120)]
        public new int Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }
        /// <summary>
        /// 初期化。
        /// </summary>
        public DataGridViewNengetuTextBoxColumn()
        {
            this.EraMode = common.WarekiExtender.EraMode.Wareki;
            // A fresh dictionary is assigned rather than editing the base one, because the base
            // already holds both keys and Add would throw on a duplicate.
            this.FormatStrings = new Dictionary<common.WarekiExtender.EraMode, string>();
            this.FormatStrings.Add(common.WarekiExtender.EraMode.Seireki, "yyyy/MM");
            this.FormatStrings.Add(common.WarekiExtender.EraMode.Wareki, "gggy年 M月");
            this.Width = 120;
        }
    }
}
