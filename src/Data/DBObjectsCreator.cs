/*
 * Builds the claim database schema through an FBClient from a fixed list of three tables and one
 * sequence. CreateTables walks the list in order, optionally drops each table its check query
 * finds, then runs each create statement. The instance wrappers turn each outcome into an
 * OnDeleted, OnCreated or OnError event, while the static helpers run the SQL and wrap any
 * exception in a DBObjectInfoWithError instead of throwing. CheckTablesExistance lets a caller ask
 * first whether any table is already there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TORVELIA.JALREMEX.QK8Seikyu4.common;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Data
{
    /// <summary>
    /// List order is creation order. The sequence entry has empty check and drop SQL and ignores
    /// creation errors, so it is never checked or dropped and gets CREATE every run without ending
    /// it. The check queries compare rdb$relation_name with upper-case names because Firebird
    /// stores unquoted identifiers in upper case.
    /// </summary>
    public class DBObjectsCreator
    {
        /// <summary>作成するテーブルリスト</summary>
        private static List<DBObjectInfo> dbObjectInfoList = new List<DBObjectInfo>()
        {
            new DBObjectInfo(
                "残高管理テーブル"
                , "SELECT COUNT(*) FROM rdb$relations WHERE rdb$view_source IS NULL AND rdb$system_flag = 0 AND rdb$relation_name = 'ZANDAKA'"
                , "DROP TABLE zandaka"
                , "CREATE TABLE zandaka (claim_date DATE NOT NULL,patient_id integer NOT NULL,zenzan DECIMAL(12,0),seikyu DECIMAL(12,0),nyukin DECIMAL(12,0),kurikoshi DECIMAL(12,0),remarks VARCHAR(128), CONSTRAINT pk_zandaka PRIMARY KEY (claim_date, patient_id));")
            ,new DBObjectInfo(
                "請求明細テーブル"
                , "SELECT COUNT(*) FROM rdb$relations WHERE rdb$view_source IS NULL AND rdb$system_flag = 0 AND rdb$relation_name = 'SEIKYU'"
                , "DROP TABLE seikyu"
                , "CREATE TABLE seikyu (seikyu_id INTEGER NOT NULL,patient_id INTEGER NOT NULL,claim_date DATE NOT NULL,target_date DATE,claim_type INTEGER NOT NULL,provider_id VARCHAR(10),kingaku NUMERIC(12,0),remarks VARCHAR(128),CONSTRAINT pk_seikyu PRIMARY KEY (seikyu_id));")
            ,new DBObjectInfo(
                "入金明細テーブル"
                , "SELECT COUNT(*) FROM rdb$relations WHERE rdb$view_source IS NULL AND rdb$system_flag = 0 AND rdb$relation_name = 'NYUKIN'"
                , "DROP TABLE nyukin"
                , "CREATE TABLE nyukin (nyukin_id INTEGER NOT NULL,patient_id INTEGER NOT NULL,claim_date DATE NOT NULL,nyukin_date DATE,nyukin_type INTEGER NOT NULL,provider_id VARCHAR(10),kingaku NUMERIC(12,0),remarks VARCHAR(128),CONSTRAINT pk_nyukin PRIMARY KEY (nyukin_id));")
            ,new DBObjectInfo(
                "行IDシーケンス"
                , ""
                , ""
                , "CREATE SEQUENCE seikyu_nyukin_id;"
                , true)
        };

        /// <summary>オブジェクトが削除されたときに発行されるイベント</summary>
        public event EventHandler<DBObjectEventArgs<DBObjectInfo>> OnDeleted;

        /// <summary>オブジェクトが作成されたときに発行されるイベント</summary>
        public event EventHandler<DBObjectEventArgs<DBObjectInfo>> OnCreated;

        /// <summary>削除/作成過程でエラーが発生したときに発行されるイベント</summary>
        public event EventHandler<DBObjectEventArgs<DBObjectInfoWithError>> OnError;

        /// <summary>Firebird DB クライアント</summary>
        private FBClient fb;

        public DBObjectsCreator(FBClient db)
        {
            this.fb = db;
        }

        /// <summary>
        /// テーブルが存在するか判定する
        /// </summary>
        public bool CheckTablesExistance()
        {
            // Returns true as soon as any one object with a check query exists, not only when all
            // do, and skips entries without CheckSQL. Example: if only SEIKYU exists, the ZANDAKA
            // check gives false and the SEIKYU check gives true.
            foreach (DBObjectInfo oi in dbObjectInfoList)
            {
                if (!string.IsNullOrEmpty(oi.CheckSQL) && CheckExistance(this.fb, oi.CheckSQL))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false at the first failed create on an entry without IgnoreCreationError;
        /// earlier objects stay as handled and later ones are not touched. Returns true when every
        /// failure met was on an ignored entry.
        /// </summary>
        public bool CreateTables(bool recreate)
        {
            foreach (DBObjectInfo oi in dbObjectInfoList)
            {
                // Without recreate nothing is dropped, and the create statement is sent whether or
                // not the table exists.
                if (recreate && !string.IsNullOrEmpty(oi.CheckSQL) && CheckExistance(this.fb, oi.CheckSQL))
                {
                    // The drop result is not checked; a failed drop is only reported through
                    // OnError, and the following create decides whether the run goes on.
                    this.DeleteObject(oi);
                }

                DBObjectInfoWithError result = this.CreateObject(oi);
                if (!oi.IgnoreCreationError && result.Exception != null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// DBオブジェクトを削除する
        /// </summary>
        /// <param name="oi"></param>
        /// <returns></returns>
        private DBObjectInfoWithError DeleteObject(DBObjectInfo oi)
        {
            // A failed drop raises OnError and returns early, so OnDeleted fires only on success;
            // either event is raised only when it has subscribers.
            DBObjectInfoWithError ret = DeleteObject(fb, oi);
            if (ret.Exception != null)
            {
                if (this.OnError != null)
                {
                    this.OnError(this, new DBObjectEventArgs<DBObjectInfoWithError>(ret));
                }
                return ret;
            }

            if (this.OnDeleted != null)
            {
                this.OnDeleted(this, new DBObjectEventArgs<DBObjectInfo>(oi));
            }
            return ret;
        }

        /// <summary>
        /// DBオブジェクトを作成する
        /// </summary>
        /// <param name="oi"></param>
        /// <returns></returns>
        private DBObjectInfoWithError CreateObject(DBObjectInfo oi)
        {
            DBObjectInfoWithError ret = CreateObject(fb, oi);
            // For an entry with IgnoreCreationError a failure raises no OnError and OnCreated is
            // still raised, though the returned object keeps the exception.
            if (!oi.IgnoreCreationError && ret.Exception != null)
            {
                if (this.OnError != null)
                {
                    this.OnError(this, new DBObjectEventArgs<DBObjectInfoWithError>(ret));
                }
                return ret;
            }

            if (this.OnCreated != null)
            {
                this.OnCreated(this, new DBObjectEventArgs<DBObjectInfo>(oi));
            }
            return ret;
        }

        /// <summary>
        /// テーブルが存在するかを判定（staticメソッド）
        /// </summary>
        /// <param name="db"></param>
        /// <param name="checkSQL"></param>
        /// <returns></returns>
        private static bool CheckExistance(FBClient db, string checkSQL)
        {
            // Expects a count in the first column of the first row: a null table, no rows or a
            // count of 0 give false, and a count of 1 gives true. Exceptions from GetDataTable or
            // Convert.ToInt32 are not caught here and reach the caller.
            DataTable existTable = db.GetDataTable(checkSQL);
            if (existTable == null || existTable.Rows.Count == 0)
            {
                return false;
            }

            int existCnt = Convert.ToInt32(existTable.Rows[0][0]);
            if (existCnt == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// DBオブジェクトを削除する（staticメソッド）
        /// </summary>
        /// <param name="db"></param>
        /// <param name="oi"></param>
        /// <returns></returns>
        private static DBObjectInfoWithError DeleteObject(FBClient db, DBObjectInfo oi)
        {
            // Any exception from the drop is captured in the result rather than thrown, so callers
            // test Exception for null to learn whether it worked.
            try
            {
                db.ExecuteNonQuery(oi.DropSQL);
                return new DBObjectInfoWithError(oi);
            }
            catch (Exception ex)
            {
                return new DBObjectInfoWithError(oi, ex);
            }
        }

        /// <summary>
        /// DBオブジェクトを作成する（staticメソッド）
        /// </summary>
        /// <param name="db"></param>
        /// <param name="oi"></param>
        /// <returns></returns>
        private static DBObjectInfoWithError CreateObject(FBClient db, DBObjectInfo oi)
        {
            // As with the drop helper, a failure comes back inside the result rather than as a
            // thrown exception.
            try
            {
                db.ExecuteNonQuery(oi.CreateSQL);
                return new DBObjectInfoWithError(oi);
            }
            catch (Exception ex)
            {
                return new DBObjectInfoWithError(oi, ex);
            }
        }

        /// <summary>
        /// DBビルダー用のイベントに渡すオブジェクト情報を運ぶクラス
        /// </summary>
        /// <typeparam name="T">オブジェクト情報の型</typeparam>
        public class DBObjectEventArgs<T> : EventArgs
        {
            /// <summary>DB Objectオブジェクト</summary>
            public T dbObjectInfo;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="oi"></param>
            public DBObjectEventArgs(T oi)
            {
                this.dbObjectInfo = oi;
            }
        }
    }
}
