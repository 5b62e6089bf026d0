/*
 * Sets up the Firebird commands that read and write billing detail rows of one patient. The
 * constructor builds one FbCommand for each of SELECT, INSERT, UPDATE and DELETE and attaches them
 * to Adapter. Each command gets the same eight parameters, each bound to the DataRow column of the
 * same name without "@". Only the SELECT command unbinds @seikyu_id. Before a fill, the caller has
 * to set @patient_id and @claim_date on the select command.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Data {
    /// <summary>
    /// 請求の明細を取得する SeikyuMeisaiDataAdapter のデータアダプタ。
    /// </summary>
    public class SeikyuMeisaiDataAdapter : IMeisaiDataAdapter {
        /// <summary>
        /// データ取得用のSELECT文。
        /// </summary>
        private static String selectSQL = "SELECT s.seikyu_id, s.target_date, s.claim_date, s.claim_type, s.provider_id, s.kingaku, s.remarks, 0 AS flg, p.provider_name, s.patient_id FROM seikyu AS s LEFT JOIN provider AS p ON s.provider_id = p.provider_id WHERE patient_id = @patient_id AND claim_date = @claim_date ORDER BY seikyu_id";
        /// <summary>
        /// データ登録用のINSERT文。
        /// </summary>
        private static String insertSQL = "INSERT INTO seikyu (seikyu_id,patient_id,claim_date,target_date,claim_type,provider_id,kingaku,remarks) VALUES (NEXT VALUE FOR seikyu_nyukin_id,@patient_id,@claim_date,@target_date,@claim_type,@provider_id,@kingaku,@remarks)";
        /// <summary>
        /// データ削除用のDELETE文。
        /// </summary>
        private static String deleteSQL = "DELETE FROM seikyu WHERE seikyu_id = @seikyu_id";
        /// <summary>
        /// データ更新用のUPDATE文。
        /// </summary>
        private static String updateSQL = "UPDATE seikyu SET patient_id = @patient_id,claim_date = @claim_date,target_date = @target_date,claim_type = @claim_type,provider_id = @provider_id,kingaku = @kingaku,remarks = @remarks WHERE seikyu_id = @seikyu_id";

        /// <summary>
        /// データ取得用のSELECT文。
        /// </summary>
        public static String SelectSQL {
            // The SELECT uses a LEFT JOIN, so rows without a matching provider still come back,
            // with provider_name null. It also adds a constant flg column of 0 and sorts by
            // seikyu_id.
            get { return SeikyuMeisaiDataAdapter.selectSQL; }
        }

        /// <summary>
        /// データ登録用のINSERT文。
        /// </summary>
        public static String InsertSQL {
            get { return SeikyuMeisaiDataAdapter.insertSQL; }
        }

        /// <summary>
        /// データ削除用のDELETE文。
        /// </summary>
        public static String DeleteSQL {
            get { return SeikyuMeisaiDataAdapter.deleteSQL; }
        }

        /// <summary>
        /// データ更新用のUPDATE文。
        /// </summary>
        public static String UpdateSQL {
            get { return SeikyuMeisaiDataAdapter.updateSQL; }
        }

        /// <summary>
        /// FbCommand に FbParameter を追加する。
        /// </summary>
        /// <param name="cmd">パラメータを追加するコマンド。</param>
        /// <param name="ignoreSeikyuID">請求IDを列に対応付けない場合 true。</param>
        private static void AddParameters(FbCommand cmd, bool ignoreSeikyuID) {
            // Every command receives all eight parameters, even when its SQL uses fewer. DELETE,
            // for example, only references @seikyu_id.
            cmd.Parameters.AddRange(new FbParameter[] {
                 new FbParameter("@patient_id"  , FbDbType.Integer)      //患者ID
                ,new FbParameter("@claim_date"  , FbDbType.Date)         //請求年月
                ,new FbParameter("@target_date" , FbDbType.Date)         //対象年月
                ,new FbParameter("@claim_type"  , FbDbType.Integer)      //請求入金区分
                ,new FbParameter("@provider_id" , FbDbType.Text)         //事業所ID
                ,new FbParameter("@kingaku"     , FbDbType.Decimal)      //金額
                ,new FbParameter("@remarks"     , FbDbType.Text)         //備考
                ,new FbParameter("@seikyu_id"   , FbDbType.Integer)      //請求ID
            });
            foreach (FbParameter p in cmd.Parameters) {
                // With ignoreSeikyuID true, @seikyu_id gets no SourceColumn, so row updates never
                // fill it from a DataRow.
                if (p.ParameterName.Equals("@seikyu_id") && ignoreSeikyuID == true) {
                    p.SourceColumn = null;
                    p.SourceVersion = DataRowVersion.Original;
                }
                else {
                    // For example, "@kingaku" binds to the "kingaku" column, taking the row's
                    // current version. For UPDATE and DELETE, the key therefore comes from the
                    // current seikyu_id value. INSERT ignores this parameter and draws the id from
                    // the seikyu_nyukin_id sequence.
                    p.SourceColumn = p.ParameterName.Replace("@", "");
                    p.SourceVersion = DataRowVersion.Current;
                }
            }
        }

        /// <summary>
        /// SQL文を含んだFbCommandを生成する。
        /// </summary>
        /// <param name="sql">SQL。</param>
        /// <returns>FbCommand。</returns>
        private static FbCommand CreateCommandWithParameters(String sql) {
            // This overload maps @seikyu_id like every other column; the constructor uses it for
            // INSERT, UPDATE and DELETE.
            return CreateCommandWithParameters(sql, false);
        }

        /// <summary>
        /// SQL文を含んだFbCommandを生成する。
        /// </summary>
        /// <param name="sql">SQL。</param>
        /// <param name="ignoreSeikyuID">ignoreSeikyuID。</param>
        /// <returns>FbCommand。</returns>
        private static FbCommand CreateCommandWithParameters(String sql, bool ignoreSeikyuID) {
            // The command is built without a connection, so one has to be assigned before it runs.
            FbCommand cmd = new FbCommand(sql);
            AddParameters(cmd, ignoreSeikyuID);
            return cmd;
        }

        /// <summary>
        /// 各種コマンドの初期化。
        /// </summary>
        public SeikyuMeisaiDataAdapter() {
            // SELECT
            this.Adapter.SelectCommand = CreateCommandWithParameters(SeikyuMeisaiDataAdapter.SelectSQL, true);
            // INSERT
            this.Adapter.InsertCommand = CreateCommandWithParameters(SeikyuMeisaiDataAdapter.InsertSQL);
            // UPDATE
            this.Adapter.UpdateCommand = CreateCommandWithParameters(SeikyuMeisaiDataAdapter.UpdateSQL);
            // DELETE
            this.Adapter.DeleteCommand = CreateCommandWithParameters(SeikyuMeisaiDataAdapter.DeleteSQL);
        }
    }
}
