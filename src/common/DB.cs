/*
 * Keeps Firebird connection settings for the current and previous databases in two static builders
 * and creates clients from them. ReadXMLConfig fills both builders from the application
 * properties, and GetFB or GetFBPrev runs that load lazily while its builder is still null. The
 * ImportPropertyXML overloads read a DBConfig properties block from an XML file, either into an
 * existing builder or into a new one preset with defaults. Load errors are swallowed or shown in a
 * message box, and a failure to create a client becomes a null return.
 */
using System;
using System.Text;

using FirebirdSql.Data.FirebirdClient;

using System.Xml;

using System.Windows.Forms;

using TORVELIA.JALREMEX.QK8Seikyu4.QKProperties;


namespace TORVELIA.JALREMEX.QK8Seikyu4.common
{
    /// <summary>
    /// DB総合管理クラス
    /// </summary>
    public static class DB
    {
        /// <summary>
        /// Both stay null until ReadXMLConfig assigns them; GetFB and GetFBPrev test for that.
        /// </summary>
        public static FbConnectionStringBuilder DBCurrConInf;
        public static FbConnectionStringBuilder DBPrevConInf;


        /// <summary>
        /// コネクション情報をDBセクションから読み込む
        /// </summary>
        public static void InitConnectionInfos()
        {
            //config xmlからDBの接続情報を初期化
            try
            {
                // Any exception is discarded, leaving the builders as they were, possibly still
                // null.
                ReadXMLConfig(QKSeikyuProperties.Default);
            }
            catch (Exception)
            {
            }
        }

        public static FBClient GetFB(FbConnectionStringBuilder builder)
        {
            string fbcs = builder.ToString();
            try
            {
                FBClient fb = new FBClient(fbcs);
                return fb;
            }
            catch (Exception)
            {
                // A constructor failure is returned as null, so callers must check the result.
                return null;
            }
        }

        public static FBClient GetFB()
        {
            if (DBCurrConInf == null)
            {
                InitConnectionInfos();
            }
            return GetFB(DBCurrConInf);
        }

        public static FBClient GetFBPrev()
        {
            if (DBPrevConInf == null)
            {
                InitConnectionInfos();
            }
            return GetFB(DBPrevConInf);
        }

        public static void ReadXMLConfig(QKSeikyuProperties p)
        {
            DBCurrConInf = ReadXMLConfig(p.CurrDBConfig);
            DBPrevConInf = ReadXMLConfig(p.PrevDBConfig);
        }

        public static FbConnectionStringBuilder ReadXMLConfig(QKNDBConfig dbConfig)
        {
            FbConnectionStringBuilder builder = new FbConnectionStringBuilder();
            try
            {
                builder.Password = dbConfig.Password;
                builder.Charset = dbConfig.Encoding;
                builder.Database = dbConfig.Path;
                builder.DataSource = dbConfig.Server;
                // Non-numeric values fall back to the given default, e.g. MaxPoolSize "abc" gives
                // 500, while Port "3051" gives 3051.
                builder.MaxPoolSize = GetIntValue(500, dbConfig.MaxPoolSize);
                builder.Port = GetIntValue(3050, dbConfig.Port);
                builder.UserID = dbConfig.UserName;
            }
            catch (FbException ex)
            {
                // After a rejected value the builder is still returned, holding the properties
                // assigned before the failing one.
                MessageBoxEx.ShowError("設定値に問題があります。\r\n" + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError("設定値の読み込み中にエラーが発生しました。\r\n" + ex.Message);
            }
            return builder;
        }

        private static int GetIntValue(int property, string value)
        {
            int i;
            // TryParse also fails on null, empty or out-of-range text, so those cases yield the
            // fallback too.
            return int.TryParse(value, out i) ? i : property;
        }

        /// <summary>
        /// Config XMLにあるDBConfig情報をインポートして接続設定に反映
        /// </summary>
        /// <param name="builder">反映先の接続設定</param>
        /// <param name="filename">Config XMLファイル名</param>
        public static void ImportPropertyXML(FbConnectionStringBuilder builder, string filename)
        {
            XmlDocument xd = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs.
            xd.XmlResolver = null;
            try
            {
                xd.Load(filename);
            }
            catch (Exception)
            {
                // A missing or unreadable file leaves the builder untouched and raises no error.
                return;
            }

            // Only the first matching element is used; each child maps its id attribute to one
            // builder field, and CharSet and unknown ids are ignored.
            XmlNodeList node_list = xd.SelectNodes("//doc/properties[@id=\"DBConfig\"]");

            if (node_list != null && node_list.Count > 0)
            {
                XmlNode node = node_list[0];
                foreach (XmlNode prop_node in node.ChildNodes)
                {
                    string idStr = prop_node.Attributes["id"].Value;
                    string propStr = prop_node.InnerText;

                    switch (idStr)
                    {
                        case "Password":
                            builder.Password = propStr;
                            break;
                        case "CharSet":
                            break;
                        case "Encoding":
                            builder.Charset = propStr;
                            break;
                        case "Path":
                            builder.Database = propStr;
                            break;
                        case "Server":
                            builder.DataSource = propStr;
                            break;
                        case "LoginTimeOut":
                            // Convert.ToInt32 throws on non-numeric text rather than falling back.
                            builder.ConnectionTimeout = Convert.ToInt32(propStr);
                            break;
                        case "MaxPoolSize":
                            builder.MaxPoolSize = Convert.ToInt32(propStr);
                            break;
                        case "Port":
                            builder.Port = Convert.ToInt32(propStr);
                            break;
                        case "UserName":
                            builder.UserID = propStr;
                            break;
                    }

                }
            }
        }

        public static FbConnectionStringBuilder ImportPropertyXML(string filename)
        {
            FbConnectionStringBuilder ret = new FbConnectionStringBuilder();
            // Defaults are set before the import, so any entry absent from the file keeps its
            // value here.
            ret.Dialect = 3;
            ret.DataSource = "";
            ret.ServerType = FbServerType.Default;
            ret.UserID = "SYSDBA";
            ret.Password = "masterkey";

            ImportPropertyXML(ret, filename);

            return ret;
        }
    }

}
