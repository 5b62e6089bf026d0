/*
 * Settings object that passes its file name to PropertiesBase and holds a QKNDBConfig built over
 * this instance for the "Database" section.
 */
namespace TORVELIA.JALREMEX.QK8Seikyu4.QKProperties
{
    public class JALREMEXProperties : PropertiesBase
    {

        #region Properties class for JALREMEX5

        private QKNDBConfig dbConfig;

        #endregion

        /// <summary>
        /// アプリケーション用のデフォルト設定を読み込むコンストラクタ
        /// </summary>
        public JALREMEXProperties(string fileName) : base(fileName)
        {
            dbConfig = new QKNDBConfig(this, "Database", null, null);
        }
    }
}
