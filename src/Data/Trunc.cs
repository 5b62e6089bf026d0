/*
 * Cuts strings to a column's maximum character count before they are sent to the database, and by
 * default turns null into DBNull.Value for parameters.
 */
using System;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Data
{
    // DBのvarchar, nvarchar型は文字数で長さが決まるが
    // firebirdSQL.dllを使ったiBATISでは長すぎる文字列をトランケートしない。
    // 仕方がないので、ここでトランケートしている。


    public class Trunc
    {
        // 備考 remarks の最大文字数
        public const int Remarks_Size = 128;

        // ProviderID 事業所ID の最大文字数
        public const int ProviderID_Size = 10;

        /// <summary>
        /// maxSizeでstringの文字数をトランケート(指定文字数以下の文字数にする)する
        /// </summary>
        /// <param name="value"></param>
        /// <param name="maxSize"></param>
        /// <param name="nullAsDBNull">nullをDBNullに変換する</param>
        /// <returns></returns>
        public static object GetTruncatedStringValue(string value, int maxSize, bool nullAsDBNull = true)
        {
            // Longer strings keep their first maxSize characters: "abcdef" with maxSize 4 gives
            // "abcd". Empty and short strings come back unchanged; only null reaches the DBNull
            // branch.
            if (!String.IsNullOrEmpty(value) && value.Length > maxSize)
            {
                return value.Substring(0, maxSize);
            }
            else if (value == null)
            {
                if (nullAsDBNull)
                {
                    return DBNull.Value;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return value;
            }
        }
        /// <summary>
        /// ProviderIDを10文字にtrimする
        /// </summary>
        /// <param name="providerID"></param>
        /// <returns></returns>
        public static object GetTruncatedProviderID(string providerID, bool nullAsDBNull = true)
        {
            // A 12-character ID keeps its first 10 characters.
            return GetTruncatedStringValue(providerID, ProviderID_Size, nullAsDBNull);
        }
    }
}
