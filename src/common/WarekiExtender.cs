using System;
using System.Globalization;

namespace TORVELIA.JALREMEX.QK8Seikyu4.common
{
    public static class WarekiExtender
    {

        static WarekiExtender()
        {
            // With JapaneseCalendar, years are counted within the era. For example, 1940-05-10
            // becomes 昭和15年 in the grid test.
            cultureInfo = new System.Globalization.CultureInfo("ja-JP", true);
            cultureInfo.DateTimeFormat.Calendar = new JapaneseCalendar();
        }

        /// <summary>
        /// どういう形式で年号を表示するか
        /// </summary>
        public enum EraMode
        {
            Seireki,
            Wareki
        }


        /// <summary>
        /// 和暦カレンダーを設定したカルチャ
        /// </summary>
       public static CultureInfo cultureInfo;


        /// <summary>
        /// フォーマット
        /// yyyy	年		4文字以上不足する時は 0 で埋める	
        /// y		年		1文字の時は先頭の"0"は付かない
        /// MM		月		2文字以上足りない場合は 0 で埋める	
        /// M		月		1文字の時は先頭の"0"は付かない
        /// dd		日		2文字以上足りない場合は 0 で埋める
        /// d		日		1文字の時は先頭の"0"は付かない
        /// ggg		元号		元号の全文字を表示
        /// gg		元号		元号の略称を表示
        /// g		元号		元号の頭文字を表示
        ///
        /// ddd		曜日		曜日の略称を表示
        /// dd		日		2文字以上足りない場合は 0 で埋める
        /// d		日		1文字の時は先頭の"0"は付かない
        /// </summary>
        /// <param name="hiduke">日付</param>
        /// <param name="format">フォーマット</param>
        /// <returns>日付文字列</returns>
        /// <remarks></remarks>
        public static string ToWareki(this DateTime hiduke, string format)
        {
            string retVal = hiduke.ToString(format, cultureInfo);
            return retVal;
        }


        /// <summary>
        /// 日付文字列を日付型に戻すもの
        /// 変換できない時はDateTime.MinValueを返す。
        /// </summary>
        /// <param name="hiduke"></param>
        /// <returns>日付型</returns>
        /// <remarks></remarks>
        public static DateTime FromWareki(this String hiduke)
        {
            DateTime var;
            // The return value of TryParse is ignored. On failure, including null or empty input,
            // the out value is DateTime.MinValue. Parsing uses the Japanese calendar, so era
            // strings like the formatted ones read back.
            DateTime.TryParse(hiduke, cultureInfo, DateTimeStyles.None, out var);
            return var;
        }

    }
}
