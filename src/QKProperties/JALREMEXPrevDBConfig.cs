/*
 * Supplies the settings for the previous database by handing the shared base configuration class
 * its own section name, a local default server address and a default database file path.
 */
namespace TORVELIA.JALREMEX.QK8Seikyu4.QKProperties
{
    public class JALREMEXPrevDBConfig : QKNDBConfig
    {
        /// <summary>
        /// QKAN7セクション名
        /// </summary>
        private const string defaultGroupName = "V7DBConfig";

        /// <summary>
        /// QKAN7データベースフォルダ（デフォルト）
        /// </summary>
        private const string defaultPath = @"C:\qkan7\data\QKAN.fdb";

        /// <summary>
        /// QKAN7サーバ名（デフォルト）
        /// </summary>
        private const string defaultServer = @"127.0.0.1";


        public JALREMEXPrevDBConfig(QKSeikyuProperties properties)
            : base(properties, defaultGroupName, defaultServer, defaultPath)
        {
        }

    }
}
