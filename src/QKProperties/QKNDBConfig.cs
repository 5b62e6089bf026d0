/*
 * Holds the nine Firebird connection settings as strings in a ValueDictionary and keeps them in
 * step with a named group inside a property container. The constructor seeds built-in values, with
 * a null server or path falling back to the class defaults. It then subscribes to ValueSet so
 * later assignments are written to the container, and finally loads the group. During that load,
 * keys the container lacks are filled with the dictionary's default values, and keys it has
 * overwrite the dictionary.
 */
using System;

namespace TORVELIA.JALREMEX.QK8Seikyu4.QKProperties {
    /// <summary>
    /// データベース接続情報を取得・保持する。
    /// </summary>
    public class QKNDBConfig
    {
        /// <summary>
        /// デフォルトのデータベースサーバ情報。
        /// </summary>
        private const string defaultServer = "127.0.0.1";
        /// <summary>
        /// デフォルトのデータベースファイルのパス。
        /// </summary>
        private const string defaultPath = @"C:\qkan6\data\QKAN.FDB";

        /// <summary>
        /// プロパティコンテナ。
        /// </summary>
        private PropertiesBase PropertiesContainer;
        /// <summary>
        /// プロパティグループ名。
        /// </summary>
        private string PropertiesGroupName;

        /// <summary>
        /// パスワード。
        /// </summary>
        public String Password {
            get {
                // Every property reads and writes the dictionary by a fixed key; a setter passes
                // through ValueSet when the dictionary raises that event.
                return this.values["Password"];
            }
            set {
                this.values["Password"] = value;
            }
        }
        /// <summary>
        /// 文字コード。
        /// </summary>
        public String CharSet {
            get {
                return this.values["CharSet"];
            }
            set {
                this.values["CharSet"] = value;
            }
        }
        /// <summary>
        /// エンコーディング。
        /// </summary>
        public String Encoding {
            get {
                return this.values["Encoding"];
            }
            set {
                this.values["Encoding"] = value;
            }
        }
        /// <summary>
        /// データベースが置かれているパス。
        /// </summary>
        public String Path {
            get {
                return this.values["Path"];
            }
            set {
                this.values["Path"] = value;
            }
        }
        /// <summary>
        /// サーバ情報。
        /// </summary>
        public String Server {
            get {
                return this.values["Server"];
            }
            set {
                this.values["Server"] = value;
            }
        }
        /// <summary>
        /// タイムアウト時間。
        /// </summary>
        public String LoginTimeOut {
            get {
                return this.values["LoginTimeOut"];
            }
            set {
                this.values["LoginTimeOut"] = value;
            }
        }
        /// <summary>
        /// 最大接続プール数。
        /// </summary>
        public String MaxPoolSize {
            get {
                return this.values["MaxPoolSize"];
            }
            set {
                this.values["MaxPoolSize"] = value;
            }
        }
        /// <summary>
        /// ポート。
        /// </summary>
        public String Port {
            get {
                return this.values["Port"];
            }
            set {
                this.values["Port"] = value;
            }
        }
        /// <summary>
        /// ユーザ名。
        /// </summary>
        public String UserName {
            get {
                return this.values["UserName"];
            }
            set {
                this.values["UserName"] = value;
            }
        }

        /// <summary>
        /// 値を取得する。
        /// </summary>
        /// <param name="key">キー。</param>
        /// <returns>値。</returns>
        private string GetValue(string key) {
            return this.values[key];
        }

        /// <summary>
        /// 値。
        /// </summary>
        protected ValueDictionary values = new ValueDictionary();

        /// <summary>
        /// 初期化。
        /// </summary>
        /// <param name="properties">プロパティコンテナ。</param>
        /// <param name="groupName">プロパティグループ名。</param>
        /// <param name="server">サーバ名。</param>
        /// <param name="path">パス。</param>
        public QKNDBConfig(PropertiesBase properties, string groupName, string server, string path) {
            // Only a null argument selects the default; an empty string is kept as given.
            string svrHost = (server == null) ? defaultServer : server;
            string pathTo = (path == null) ? defaultPath : path;

            // The seed values are added before the ValueSet handler is subscribed, while
            // PropertiesContainer is still unset.
            this.InitProperties(svrHost, pathTo);
            this.values.ValueSet += new System.EventHandler<ValueSetEventArgs>(values_ValueSet);
            // This must come after the subscription, because reading assigns values, and those
            // assignments are meant to reach the container through values_ValueSet.
            this.SetupContainer(properties, groupName);
        }

        /// <summary>
        /// 値を保持した時に値をプロパティコンテナにセットするイベント。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">新たな値に関する情報。</param>
        private void values_ValueSet(object sender, ValueSetEventArgs e) {
            // This relies on PropertiesContainer and PropertiesGroupName being set, which
            // SetupContainer does before its first read.
            this.PropertiesContainer.SetValue(this.PropertiesGroupName, e.Key, e.Value);
        }

        /// <summary>
        /// プロパティの初期化を行う。
        /// </summary>
        /// <param name="server">サーバ名。</param>
        /// <param name="path">パス。</param>
        private void InitProperties(string server, string path) {
            // These nine keys must stay in step with the key array in the static
            // ReadFromProperties; a key added here but not there is never loaded from the
            // container.
            this.values.Add("Password", "masterkey");
            this.values.Add("CharSet", "MS932");
            this.values.Add("Encoding", "SJIS_0208");
            this.values.Add("Path", path);
            this.values.Add("Server", server);
            this.values.Add("LoginTimeOut", "1");
            this.values.Add("MaxPoolSize", "500");
            this.values.Add("Port", "3050");
            this.values.Add("UserName", "sysdba");
        }

        /// <summary>
        /// セットアップする。
        /// </summary>
        /// <param name="container">プロパティコンテナ。</param>
        /// <param name="groupName">プロパティグループ名。</param>
        private void SetupContainer(PropertiesBase container, string groupName) {
            // The container and group are stored before reading, because values_ValueSet uses both
            // as soon as a read assigns a value.
            this.PropertiesContainer = container;
            this.PropertiesGroupName = groupName;
            this.ReadFromProperties(container, groupName);
        }

        /// <summary>
        /// すでに登録されているプロパティコンテナからデータベース接続情報を取得する。
        /// </summary>
        public void ReadFromProperties() {
            // Re-reads from the container and group stored at construction, picking up changes
            // made there since.
            this.ReadFromProperties(this.PropertiesContainer, this.PropertiesGroupName);
        }

        /// <summary>
        /// 指定したプロパティコンテナからデータベース接続情報を取得する。
        /// </summary>
        /// <param name="properties">プロパティコンテナ。</param>
        /// <param name="group">プロパティグループ名。</param>
        public void ReadFromProperties(PropertiesBase properties, string group) {
            // Delegates to the static overload with this instance as the target.
            ReadFromProperties(this, properties, group);
        }

        /// <summary>
        /// 配下のデータベース接続情報を取得する。
        /// </summary>
        /// <param name="dbConfig">データベース接続情報。</param>
        /// <param name="properties">プロパティコンテナ。</param>
        /// <param name="group">プロパティグループ名。</param>
        public static void ReadFromProperties(QKNDBConfig dbConfig, PropertiesBase properties, string group) {
            // The keys are read one at a time in this order; see the four-argument overload for
            // how each one is resolved.
            string[] keys = { "Password", "CharSet", "Encoding", "Path", "Server", "LoginTimeOut", "MaxPoolSize", "Port", "UserName" };
            foreach (string key in keys)
            {
                ReadFromProperties(dbConfig, properties, group, key);
            }
        }

        /// <summary>
        /// データベース接続情報を取得する。
        /// </summary>
        /// <param name="dbConfig">データベース接続情報。</param>
        /// <param name="properties">プロパティコンテナ。</param>
        /// <param name="group">プロパティグループ名。</param>
        /// <param name="key">キー。</param>
        private static void ReadFromProperties(QKNDBConfig dbConfig, PropertiesBase properties, string group, string key) {
            // A null result means the group has no entry for this key.
            string value = properties.GetValue(group, key);
            if (value == null) {
                // The value taken in Default mode is written to the given container, and dbConfig
                // is left unchanged. For example, a group without Port gets that default stored
                // under Port.
                string defValue = dbConfig.values[key, ValueDictionary.ValueMode.Default];
                properties.SetValue(group, key, defValue);
            }
            else {
                // A stored value, including an empty string, replaces the dictionary entry. If the
                // stored Port is "3051", for example, the Port property then returns "3051".
                dbConfig.values[key] = value;
            }
        }
    }
}
