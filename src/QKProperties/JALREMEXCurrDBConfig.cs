namespace TORVELIA.JALREMEX.QK8Seikyu4.QKProperties {
    /// <summary>
    /// 本線データベース接続情報を取得・保持する。
    /// </summary>
    public class JALREMEXCurrDBConfig : QKNDBConfig
    {
        /// <summary>
        /// プロパティグループ名。
        /// </summary>
        private const string defaultGroupName = "V8DBConfig";
        /// <summary>
        /// データベースファイルパス。
        /// </summary>
        private const string defaultPath = @"C:\qkan8\data\QKAN.fdb";
        /// <summary>
        /// データベースサーバ名。
        /// </summary>
        private const string defaultServer = "127.0.0.1";
        
        /// <summary>
        /// 初期化。
        /// </summary>
        /// <param name="properties">プロパティコンテナ。</param>
        public JALREMEXCurrDBConfig(QKSeikyuProperties properties) : base(properties, defaultGroupName, defaultServer, defaultPath){
        }
    }
}
