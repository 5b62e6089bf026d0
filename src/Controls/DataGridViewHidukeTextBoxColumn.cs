/*
 * Defines a DataGridView text column for dates. The constructor sets a 150-pixel width, a DateTime
 * value type and centred alignment. It also fills a pattern table keyed by EraMode, with one
 * Seireki pattern and one Wareki pattern, and installs DataGridViewHidukeTextBoxCell as the cell
 * template. EraMode starts as Wareki. Both EraMode and FormatStrings are hidden from the property
 * grid, and derived columns can swap in a different table through the protected setter.
 */
using System;
using System.Collections.Generic;

using TORVELIA.JALREMEX.QK8Seikyu4.common;
using static TORVELIA.JALREMEX.QK8Seikyu4.common.WarekiExtender;
using System.Windows.Forms;
using System.ComponentModel;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// 給管鳥請求ツール用TextColumn継承クラス。
    /// </summary>
    public class DataGridViewHidukeTextBoxColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// コンテナ。
        /// </summary>
        private IContainer components;
        /// <summary>
        /// 和暦フラグ。
        /// </summary>
        private EraMode eraMode = EraMode.Wareki;
        /// <summary>
        /// 和暦フラグ。
        /// </summary>
        [DefaultValue(EraMode.Wareki), Browsable(false)]
        public EraMode EraMode
        {
            get { return eraMode; }
            set { eraMode = value; }
        }
        /// <summary>
        /// 表示用文字列。
        /// </summary>
        private Dictionary<EraMode, string> formatStrings;
        /// <summary>
        /// 表示用文字列。
        /// </summary>
        [Browsable(false)]
        public Dictionary<EraMode, string> FormatStrings
        {
            get { return formatStrings; }
            protected set { formatStrings = value; }
        }

        /// <summary>
        /// 幅。
        /// </summary>
        [DefaultValue(150)]
        public new int Width
        {
            // Width is redeclared to attach DefaultValue(150), which lets the designer treat 150
            // as the default; get and set pass straight through to the base width.
            get { return base.Width; }
            set { base.Width = value; }
        }

        /// <summary>
        /// 初期化。
        /// </summary>
        public DataGridViewHidukeTextBoxColumn()
        {
            this.Width = 150;
            this.formatStrings = new Dictionary<EraMode, string>();
            // The Seireki pattern pads month and day to two digits and always prints a four-digit
            // year.
            this.formatStrings.Add(EraMode.Seireki, "yyyy/MM/dd");
            // The Wareki pattern uses g for the era name and unpadded y, M and d, so its output
            // depends on the calendar of the culture that does the formatting.
            this.formatStrings.Add(EraMode.Wareki, "gggy年 M月 d日");
            this.ValueType = typeof(DateTime);
            this.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // New rows clone this template, so each cell added to the column is a
            // DataGridViewHidukeTextBoxCell.
            this.CellTemplate = new DataGridViewHidukeTextBoxCell();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on the disposing path; base.Dispose runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
