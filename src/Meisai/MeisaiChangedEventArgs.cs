/*
 * Event argument types for statement changes. The changed form carries the source FBClient and the
 * affected record key. The changing form adds a writable Cancel flag.
 */
using System;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Meisai
{
    /// <summary>
    /// 明細書情報変更時発生イベントの引数
    /// </summary>
    public class MeisaiChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// 呼出元DB
        /// </summary>
        public FBClient FB;

        /// <summary>
        /// 変更のあったデータキー情報
        /// 存在しない場合は全てのデータに影響を及ぼすと判断されるため、再読み込み処理を行う必要があります。
        /// </summary>
        public Data.ZandakaRecordKey Key;

        /// <summary>
        /// Leaves FB null and Key at its default value: the minimum date and patient ID zero.
        /// </summary>
        public MeisaiChangedEventArgs()
        {

        }

        /// <summary>
        /// キー指定をして作成
        /// </summary>
        /// <param name="key"></param>
        public MeisaiChangedEventArgs(Data.ZandakaRecordKey key)
        {
            this.FB=null;
            this.Key=key;
        }
    }

    public class MeisaiChangingEventArgs:MeisaiChangedEventArgs
    {
        /// <summary>
        /// False after either constructor: the parameterless one relies on the field default, and
        /// the keyed one sets it explicitly.
        /// </summary>
        public bool Cancel;

        public MeisaiChangingEventArgs():base()
        {
            this.FB=null;
        }

        /// <summary>
        /// イベント呼出元DB、及びキー指定を行い、イベント作成
        /// </summary>
        /// <param name="fb"></param>
        /// <param name="key"></param>
        public MeisaiChangingEventArgs(FBClient fb, Data.ZandakaRecordKey key):base(key)
        {
            this.FB=fb;
            this.Cancel = false;
        }
    }
}
