/*
 * Shows DateTime cell values as text chosen by the owning column's EraMode: Wareki values go
 * through WarekiExtender.ToWareki, and every other mode uses DateTime.ToString. Both use the
 * matching entry of the column's FormatStrings. Non-DateTime values get the base formatting.
 * Edited text is parsed back by the base cell after "元年" is rewritten as "1年".
 */
#region 使用する外部ネームスペース
using System;
using System.Windows.Forms;
using System.ComponentModel;
#endregion


#region 使用する独自ネームスペース
using TORVELIA.JALREMEX.QK8Seikyu4.common;
#endregion


namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// 和暦西暦選択ＤａｔａＧｒｉｄＶｉｅｗＴｅｘｔＢｏｘＣｅｌｌ
    /// </summary>
    public class DataGridViewHidukeTextBoxCell : DataGridViewTextBoxCell
    {
        protected override object GetFormattedValue(
            Object value,
            int rowIndex,
            ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            try
            {
                // The check is for exact type, so only boxed DateTime values take the era path.
                if (value != null && value.GetType() == typeof(DateTime))
                {
                    var owningColumn = this.OwningColumn as DataGridViewHidukeTextBoxColumn;
                    return GetFormattedValue(owningColumn, (DateTime)value);
                }
            }
            catch (Exception)
            {
                // Any exception from formatting, including one from the static overload's Seireki
                // branch, shows the cell as DBNull.Value.
                return DBNull.Value;
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        /// <summary>
        /// ＤａｔｅＴｉｍｅが取得できない場合は初期値で返却する
        /// </summary>
        private static String GetFormattedValue(DataGridViewHidukeTextBoxColumn owningColumn, DateTime value)
        {
            var formatStrings = owningColumn.FormatStrings;
            try
            {
                if (owningColumn != null && owningColumn.EraMode == WarekiExtender.EraMode.Wareki)
                {
                    return WarekiExtender.ToWareki(value, formatStrings[WarekiExtender.EraMode.Wareki]);
                }
            }
            catch (Exception)
            {
                // Only a ToWareki failure lands here and yields an empty string.
                return "";
            }
            return value.ToString(formatStrings[WarekiExtender.EraMode.Seireki]);
        }

        public override object ParseFormattedValue(
            Object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            try
            {
                var checkString = formattedValue as String;
                // For example, "令和元年5月1日" becomes "令和1年5月1日" before parsing. A non-string value
                // makes checkString null, so Replace throws and the catch below runs.
                checkString = checkString.Replace("元年", "1年");
                return base.ParseFormattedValue(checkString, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
            catch (Exception)
            {
                try
                {
                    // This retries with the untouched value. If that also fails, the cell gets
                    // DBNull.Value.
                    return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
                }
                catch (Exception)
                {
                    return DBNull.Value;
                }
            }
        }
    }
}
