/*
 * A money cell that converts the typed text into a decimal. It first maps full-width digits and
 * punctuation to their ASCII forms, then parses the result; any failure yields DBNull instead of
 * an exception.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// 給管鳥請求Tool用の金額用のTextBoxCell。
    /// </summary>
    public class DataGridViewKingakuTextBoxCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// 初期化。
        /// </summary>
        public DataGridViewKingakuTextBoxCell()
        {
        }

        /// <summary>
        /// 表示されている値を変換する。
        /// </summary>
        /// <param name="formattedValue">表示されている値。</param>
        /// <param name="cellStyle">書式設定情報。</param>
        /// <param name="formattedValueTypeConverter">表示されている値の型への中間コンバータ。</param>
        /// <param name="valueTypeConverter">値の型への中間コンバータ。</param>
        /// <returns>変換後の金額。変換できない場合は DBNull。</returns>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // A non-string formattedValue leaves ret null, which skips the mapping;
            // Convert.ToDecimal(null) then returns 0.
            object ret = formattedValue as string;
            if (ret != null)
            {
                string zen = "０１２３４５６７８９．。、，－ー";
                string han = "0123456789..,,--";
                // The two strings pair by position, and each is 16 characters long. Full-width
                // digits, period and ideographic full stop map to '.', the ideographic comma and
                // full-width comma map to ',', and the full-width minus and long vowel mark map to
                // '-'.
                for (int i = 0; i < Math.Min(zen.Length, han.Length); i++)
                {
                    string strZen = zen.Substring(i, 1);
                    string strHan = han.Substring(i, 1);
                    ret = ((string)ret).Replace(strZen, strHan);
                }
            }
            try {
                // For example, "１，２３４" becomes "1,234", which parses as 1234 under a culture whose
                // group separator is a comma, and "－５" becomes -5.
                return Convert.ToDecimal(ret);
            }
            catch {
                // Empty, non-numeric or out-of-range text ends up here, and the cell value is
                // cleared to DBNull.
                return System.DBNull.Value;
            }
        }
    }
}
