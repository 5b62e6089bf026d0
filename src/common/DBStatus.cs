/*
 * Records the outcome of probing each of the two Firebird databases, with one shared instance per
 * database. CheckDB opens a short-lived unpooled connection from a builder and runs SELECTs naming
 * the tables and columns the program reads. It records the outcome in CheckingStatus,
 * ConnectionAvailable and TableAvailable, and ErrorMessage turns these into a user-facing message.
 * The static check methods pass the builders held by DB, so DB must have loaded its connection
 * settings before they run.
 */
using System;
using System.Collections.Generic;

using FirebirdSql.Data.FirebirdClient;

namespace TORVELIA.JALREMEX.QK8Seikyu4.common
{
    public class DBStatus
    {
        /// <summary>
        /// データベースチェック状態
        /// </summary>
        public enum CheckingStatusEnum
        {
            NoInfo,       //チェック未実施
            NowChecking,  //チェック中
            OK,           //データベースOK
            NG,           //データベースNG
            Disabled,     //DB設定に不備（メッセージ不要）
        }

        /// <summary>
        /// データベース版数
        /// </summary>
        public enum QKNDBVersion
        {
            /// <summary>
            /// QKAN8.5 新DB
            /// </summary>
            JALREMEXCurrDB,

            /// <summary>
            /// QKAN7 旧DB
            /// </summary>
            JALREMEXOldDB,
        }

        /// <summary>データベースチェック：旧DB(QKAN7)</summary>
        public static DBStatus DBPrevStatus = new DBStatus();

        /// <summary>データベースチェック：新DB(QKAN８.5)</summary>
        public static DBStatus DBCurrStatus = new DBStatus();

        /// <summary>
        /// データベースチェック状態
        /// </summary>
        public CheckingStatusEnum CheckingStatus;

        /// <summary>コネクションOK</summary>
        public bool ConnectionAvailable;

        /// <summary>テーブル有効
        /// 　※　確認するテーブルは下の為とする</summary>
        public bool TableAvailable;

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                switch (CheckingStatus)
                {
                    case CheckingStatusEnum.NoInfo:
                        return "チェックが行われていません。";
                    case CheckingStatusEnum.NowChecking:
                        return "チェック中です...";
                    case CheckingStatusEnum.OK:
                        return "";
                    case CheckingStatusEnum.NG:
                        if (!ConnectionAvailable)
                        {
                            return "接続設定に問題があります。";
                        }
                        else if (!TableAvailable)
                        {
                            return "テーブルが存在しません。";
                        }
                        // NG with both flags true has no specific message and falls through to the
                        // generic text below, as does any unlisted status value.
                        break;
                    case CheckingStatusEnum.Disabled:
                        return "接続設定に不備があります。";
                }
                return ("不明なエラーが存在します。");
            }
        }

        /// <summary>
        /// データベース設定チェック
        /// </summary>
        public static void CheckDBSettings()
        {
            CheckDBCurrSetting();
            CheckDBPrevSetting();
        }

        /// <summary>
        /// データベース設定チェック：新DB
        /// </summary>
        public static void CheckDBCurrSetting()
        {
            // DB.DBCurrConInf is passed as it stands; it is null until DB has loaded its settings.
            DBCurrStatus.CheckDB(DB.DBCurrConInf, QKNDBVersion.JALREMEXCurrDB);
        }

        /// <summary>
        /// データベース設定チェック：旧DB
        /// </summary>
        public static void CheckDBPrevSetting()
        {
            DBPrevStatus.CheckDB(DB.DBPrevConInf, QKNDBVersion.JALREMEXOldDB);
        }

        /// <summary>
        /// データベースチェック
        /// </summary>
        /// <param name="builder">DB接続設定</param>
        public void CheckDB(FirebirdSql.Data.FirebirdClient.FbConnectionStringBuilder builder, QKNDBVersion dbVersion)
        {
            try
            {
                // Locking the instance makes concurrent checks of the same database run one after
                // another, so two checks never update the fields together.
                lock (this)
                {
                    // Flags are cleared first so that an early return reports only what this run
                    // established.
                    CheckingStatus = CheckingStatusEnum.NowChecking;
                    ConnectionAvailable = false;
                    TableAvailable = false;

                    //データベース未設定であればNG
                    if (string.IsNullOrEmpty(builder.Database))
                    {
                        // An empty database path counts as incomplete settings, and no connection
                        // is attempted.
                        CheckingStatus = CheckingStatusEnum.Disabled;
                        return;
                    }

                    //プーリングをオフ・タイムアウトを短く
                    var csb = new FirebirdSql.Data.FirebirdClient.FbConnectionStringBuilder(builder.ConnectionString);
                    // A one-second timeout makes an unreachable server fail quickly, and with
                    // pooling off the probe connection is not kept in a pool after disposal.
                    csb.ConnectionTimeout = 1;
                    csb.Pooling = false;

                    using (FBClient fb = new FBClient(csb.ConnectionString))
                    {
                        try
                        {
                            fb.Open();
                            ConnectionAvailable = true;
                        }
                        catch (Exception)
                        {
                            ConnectionAvailable = false;
                            // A failed connection ends the check as NG with TableAvailable still
                            // false, so ErrorMessage reports the connection settings.
                            CheckingStatus = CheckingStatusEnum.NG;
                            return;
                        }

                        // Each query names the columns the program relies on, so a missing table
                        // or column surfaces as an exception; the current database also needs the
                        // nyukin table and a remarks column on zandaka.
                        List<String> sqls = new List<String>(new String[] {
                        "SELECT claim_date,patient_id,zenzan,seikyu,nyukin,kurikoshi FROM zandaka"
                        , "SELECT seikyu_id,patient_id,claim_date,target_date,claim_type,provider_id,kingaku,remarks FROM seikyu" });
                        if( dbVersion == QKNDBVersion.JALREMEXCurrDB){
                            //新DBでは入金テーブルと残高テーブルのRemarksフィールドも確認する
                            sqls.AddRange(new String[] {
                            "SELECT nyukin_id,patient_id,claim_date,nyukin_date,nyukin_type,provider_id,kingaku,remarks FROM nyukin"
                            , "SELECT claim_date,patient_id,zenzan,seikyu,nyukin,kurikoshi,remarks FROM zandaka" });
                        }
                        try
                        {
                            //SQL文を実行して存在チェック
                            foreach (var sql in sqls)
                            {
                                fb.GetDataTable(sql);
                            }
                            TableAvailable = true;
                        }
                        catch (Exception)
                        {
                            // The first failing query marks the tables unavailable and stops the
                            // remaining queries.
                            TableAvailable = false;
                            CheckingStatus = CheckingStatusEnum.NG;
                            return;
                        }
                        CheckingStatus = CheckingStatusEnum.OK;
                    }
                }
            }
            catch (Exception)
            {
            }
            return;
        }
    }
}
