/*
 * Reads and maintains per-patient monthly balance rows in the Firebird zandaka table. Each row
 * holds the carried-in balance (zenzan), the month's charges (seikyu), the payments (nyukin) and
 * the carried-out balance (kurikoshi). An instance wraps a select command that lists patients with
 * their balance as of a claim date. The static members share commands built once in the static
 * constructor; they recompute stored rows from the seikyu and nyukin tables and insert or update
 * as needed. Because each month starts from the previous month's kurikoshi,
 * UpdateZandakaRecordsContinuously recomputes a month and then every later month in date order.
 */
using FirebirdSql.Data.FirebirdClient;

using System.Collections.Generic;
using System.Data;
using TORVELIA.JALREMEX.QK8Seikyu4.common;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Data
{
    public class ZandakaDataAdapter
    {

        #region private members

        private static FbCommand delZandakaRecordCommand;

        private enum CommandType
        {
            GET,
            UPD,
            INS
        }

        /// <summary>
        /// Holds the read, insert and update commands keyed by CommandType. It is filled once in
        /// the static constructor, and each command already has its key and amount parameters. The
        /// same command objects serve every caller, and their parameter values are overwritten on
        /// each use.
        /// </summary>
        private static Dictionary<CommandType, FbCommand> calcZandakaRecordCommands;

        #endregion



        #region Public Fields

        /// <summary>
        /// Its SelectCommand is the patient balance query prepared in the constructor; GetDataTable
        /// fills in the parameters and runs it.
        /// </summary>
        public FbDataAdapter Adapter = new FbDataAdapter();
        #endregion

        #region [ Constructors ]

        public ZandakaDataAdapter()
        {
            //default ctor
            SetupCommands();
        }

        #endregion

        private void SetupCommands()
        {
            // For each patient the query joins the zandaka row with the latest claim_date that is
            // not after @claim_date. If that row is for the requested date, its stored amounts are
            // shown and zandaka is zenzan + seikyu - nyukin. Otherwise its kurikoshi becomes both
            // zenzan and zandaka, with seikyu and nyukin at 0; for example, an earlier row with
            // kurikoshi 5000 shows 5000, 0, 0, 5000. Hidden or deleted patients still appear when
            // that row has a non-zero amount.
            string sql = "SELECT " + 
                            "patient.patient_id, " +
                            "patient.patient_code, " +
                            "(COALESCE(patient.patient_family_name, '') || COALESCE(patient.patient_first_name, '')) AS patient_name, " + 
                            "(COALESCE(patient.patient_family_kana, '') || COALESCE(patient.patient_first_kana, '')) AS patient_kana, " +
                            "CASE WHEN patient.patient_sex = 1 THEN '男' " +
                            "      WHEN patient_sex= 2 THEN '女' " +
                            "      ELSE '？' END AS patient_sex, " +
                            "patient.patient_birthday, " +
                            "CASE WHEN zan.claim_date = @claim_date THEN COALESCE(zan.zenzan, 0) ELSE zan.kurikoshi END AS zenzan, " +
                            "CASE WHEN zan.claim_date = @claim_date THEN COALESCE(zan.seikyu, 0) ELSE 0 END AS seikyu, " +
                            "CASE WHEN zan.claim_date = @claim_date THEN COALESCE(zan.nyukin, 0) ELSE 0 END AS nyukin, " +
                            "CASE WHEN zan.claim_date = @claim_date " +
                            "  THEN (COALESCE(zan.zenzan, 0) + COALESCE(zan.seikyu, 0) - COALESCE(zan.nyukin, 0)) " +
                            "  ELSE COALESCE(zan.kurikoshi, 0) END AS zandaka, " +
                            "CAST(COALESCE(zan.remarks, '') AS VARCHAR(128)) AS remarks " +
                            "FROM patient " +
                            "LEFT JOIN (SELECT zanmain.patient_id, zanmain.claim_date, " +
                            "COALESCE(zanmain.zenzan, 0) AS zenzan, " +
                            "COALESCE(zanmain.seikyu, 0) AS seikyu, " +
                            "COALESCE(zanmain.nyukin, 0) AS nyukin, " +
                            "COALESCE(zanmain.kurikoshi, 0) AS kurikoshi, " +
                            "CAST(COALESCE(zanmain.remarks, '') AS VARCHAR(128)) AS remarks " +   // remarksを最大文字列長で取得するとパフォーマンスが非常に遅くなる
                            "FROM zandaka AS zanmain INNER JOIN (" +
                                "SELECT patient_id, MAX(claim_date) AS claim_date FROM zandaka WHERE claim_date <= @claim_date GROUP BY patient_id" +
                            ") AS zanlastkey ON zanmain.patient_id = zanlastkey.patient_id AND " +
                            "zanmain.claim_date = zanlastkey.claim_date) AS zan ON patient.patient_id = zan.patient_id " +
                            "WHERE ((patient.show_flag = 1 AND patient.delete_flag = 0) " +
                                "OR (zan.zenzan <> 0 OR zan.seikyu <> 0 OR zan.nyukin <> 0)) " +
                            "AND (patient.patient_id = @patient_id OR @patient_id < 0) " +
                            "ORDER BY patient.patient_family_kana, patient.patient_first_kana";

            // Debug.WriteLine is compiled only into debug builds.
            System.Diagnostics.Debug.WriteLine(sql);
            var fbcommand = new FbCommand(sql);

            // Only the parameter slots are created here; GetDataTable assigns their values before
            // each run.
            fbcommand.Parameters.Add("@claim_date", FbDbType.Date);
            fbcommand.Parameters.Add("@patient_id", FbDbType.Integer);

            this.Adapter.SelectCommand = fbcommand;
        }

        public DataTable GetDataTable(System.DateTime claimYM,int patientID = -1)
        {

            using (var fb = DB.GetFB())
            {

                fb.Open();

                Adapter.SelectCommand.Parameters["@claim_date"].Value = claimYM;
                // The default patientID of -1 meets the "@patient_id < 0" condition, so the query
                // returns every patient.
                Adapter.SelectCommand.Parameters["@patient_id"].Value = patientID;

                var dt = fb.GetDataTable(Adapter.SelectCommand);

                if (dt != null)
                {
                    // Keying the table by patient_id lets callers look up a patient's row with
                    // Rows.Find. A null result is returned unchanged.
                    dt.PrimaryKey = new DataColumn[] { dt.Columns["patient_id"] };
                }

                return dt;

            }
        }

        
        static ZandakaDataAdapter()
        {

            delZandakaRecordCommand = new FbCommand("DELETE FROM zandaka WHERE claim_date = @claim_date AND patient_id = @patient_id");

            // The union yields at most four name/amount rows. They are: kurikoshi from the most
            // recent earlier month (ROWS 1 after a descending sort), zenzan from this month's own
            // row if there is one, and the summed seikyu and nyukin for this month. The two SUM
            // queries have no GROUP BY, so each always returns one row, with 0 when nothing
            // matches.
            const string sqlGetZandakaRecords = "SELECT * FROM (SELECT 'kurikoshi' AS colname,kurikoshi AS kingaku FROM zandaka WHERE claim_date < @claim_date AND patient_id = @patient_id ORDER BY claim_date DESC ROWS 1) "+
                                                "UNION ALL SELECT 'zenzan' AS colname,zenzan AS kingaku FROM zandaka WHERE claim_date = @claim_date AND patient_id = @patient_id " +
                                                "UNION ALL SELECT 'seikyu' AS colname,COALESCE(SUM(kingaku), 0) AS kingaku FROM seikyu WHERE claim_date = @claim_date AND patient_id = @patient_id " +
                                                "UNION ALL SELECT 'nyukin' AS colname,COALESCE(SUM(kingaku), 0) AS kingaku FROM nyukin WHERE claim_date = @claim_date AND patient_id = @patient_id";

            // Insert and update both compute kurikoshi in SQL from the same three amounts, so the
            // stored carry-out equals zenzan + seikyu - nyukin for the values passed.
            const string sqlInsertZandakaRecord = "INSERT INTO zandaka (claim_date, patient_id, zenzan, seikyu, nyukin, kurikoshi) VALUES (@claim_date, @patient_id, @zenzan, @seikyu, @nyukin, (@zenzan + @seikyu - @nyukin));";
            const string sqlUpdateZandakaRecord = "UPDATE zandaka SET zenzan = @zenzan, seikyu = @seikyu, nyukin = @nyukin, kurikoshi = @zenzan + @seikyu - @nyukin WHERE claim_date = @claim_date AND patient_id = @patient_id";

            calcZandakaRecordCommands = new Dictionary<CommandType, FbCommand>();
            calcZandakaRecordCommands.Add(CommandType.GET, new FbCommand(sqlGetZandakaRecords));
            calcZandakaRecordCommands.Add(CommandType.INS, new FbCommand(sqlInsertZandakaRecord));
            calcZandakaRecordCommands.Add(CommandType.UPD, new FbCommand(sqlUpdateZandakaRecord));

            foreach (var cmd in calcZandakaRecordCommands.Values)
            {
                AddParameters(cmd);
            }

        }


        /// <summary>
        /// SetKeyParameterValues looks up these parameter names, so this must run on a command
        /// before its key values are set.
        /// </summary>
        public static void AddKeyParameters(FbCommand command)
        {

            var prmClaimDate = new FbParameter("@claim_date", FbDbType.Date);
            var prmPID = new FbParameter("@patient_id", FbDbType.Integer);

            command.Parameters.AddRange(new FbParameter[] { prmClaimDate, prmPID });

        }

        public static void AddParameters(FbCommand command)
        {

            AddKeyParameters(command);

            command.Parameters.AddRange(new FbParameter[] {
                new FbParameter("@zenzan", FbDbType.Decimal),
                new FbParameter("@seikyu", FbDbType.Decimal),
                new FbParameter("@nyukin", FbDbType.Decimal),
                new FbParameter("@kurikoshi", FbDbType.Decimal)
            });



        }

        public static void SetKeyParameterValues(FbCommand cmd, ZandakaRecordKey key)
        {
            cmd.Parameters["@claim_date"].Value = key.ClaimDate;
            cmd.Parameters["@patient_id"].Value = key.PatientID;
        }

        public static void SetKingakuParameterValues(FbCommand cmd, decimal zenzan, decimal seikyu, decimal nyukin)
        {
            cmd.Parameters["@zenzan"].Value = zenzan;
            cmd.Parameters["@seikyu"].Value = seikyu;
            cmd.Parameters["@nyukin"].Value = nyukin;
        }

        /// <summary>
        /// Each key is recomputed on its own with the shared GET command. A null result table ends
        /// the loop, and the remaining keys are not processed.
        /// </summary>
        public static void UpdateZandakaRecords(FBClient fb, params ZandakaRecordKey[] keys)
        {

            FbCommand cGet = calcZandakaRecordCommands[CommandType.GET];
            DataTable dt;
            DataRow[] rows;
            DataRow[] zenzanRows;

            decimal zenzan;
            decimal seikyu;
            decimal nyukin;

            foreach (var key in keys)
            {
                SetKeyParameterValues(cGet, key);
                dt = fb.GetDataTable(cGet);

                if (dt == null)
                {
                    break;
                }

                //処理すべき行は最大で2行
                //y/m以前に残高がなく当月に残高データを作成する->zenzanが取得できないので0と判断して挿入
                //y/m以前に残高がある->最終で「本日以降の」残高データを更新
                //そのy/m=>同月の残高データを更新

                bool zenzanExists = false;
                zenzan = 0;
                seikyu = 0;
                nyukin = 0;

                // A zenzan row means this month already has a zandaka row, and that later decides
                // between update and insert.
                zenzanRows = dt.Select("colname='zenzan'");
                if (zenzanRows.Length > 0)
                {
                    zenzanExists = true;
                }

                rows = dt.Select("colname='seikyu'");
                if (rows != null && rows.Length > 0)
                {
                    seikyu = (decimal)(rows[0]["kingaku"]);
                }

                rows = dt.Select("colname='nyukin'");
                if (rows != null && rows.Length > 0)
                {
                    nyukin = (decimal)(rows[0]["kingaku"]);
                }

                // zenzan comes from the previous month's kurikoshi when one exists, else from this
                // month's stored zenzan, else it stays 0. For example, a prior kurikoshi of 3000
                // with seikyu 2000 and nyukin 1500 writes zenzan 3000 and kurikoshi 3500.
                rows = dt.Select("colname='kurikoshi'");
                if (rows != null && rows.Length > 0)
                {
                    zenzan = (decimal)(rows[0]["kingaku"]);
                }
                else
                {
                    if (zenzanExists)
                    {
                        zenzan = (decimal)(zenzanRows[0]["kingaku"]);
                    }
                }


                var cmdType = zenzanExists ? CommandType.UPD : CommandType.INS;

                FbCommand cZdkUpd = calcZandakaRecordCommands[cmdType];
                SetKeyParameterValues(cZdkUpd, key);
                SetKingakuParameterValues(cZdkUpd, zenzan, seikyu, nyukin);


                fb.ExecuteNonQuery(cZdkUpd);

            }

        }

        /// <summary>
        /// Later months must be recomputed after this one because each takes its zenzan from its
        /// predecessor's kurikoshi. The later dates come back in ascending order, so a change to
        /// March with rows for April and June recomputes March, April, then June, and each month
        /// sees the freshly written predecessor.
        /// </summary>
        public static void UpdateZandakaRecordsContinuously(FBClient fb, ZandakaRecordKey key)
        {

            string sqlGetLast = "SELECT claim_date FROM zandaka WHERE claim_date > @claim_date AND patient_id = @patient_id ORDER BY claim_date";
            FbCommand cGetLast = new FbCommand(sqlGetLast);
            AddKeyParameters(cGetLast);
            SetKeyParameterValues(cGetLast, key);
            var dt = fb.GetDataTable(cGetLast);

            var lst = new List<ZandakaRecordKey>();

            //renew themselves
            lst.Add(key);

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    System.DateTime claimDate = (System.DateTime)(row["claim_date"]);
                    var succKey = new ZandakaRecordKey(claimDate, key.PatientID);
                    lst.Add(succKey);
                }
            }

            UpdateZandakaRecords(fb, lst.ToArray());

        }

        public static void UpdateZandakaRemarks(FBClient fb, ZandakaRecordKey key,string remarks)
        {

            // Recomputing first inserts the month's row if it is missing, so the remarks update
            // below has a row to change.
            UpdateZandakaRecords(fb, key);

            string sqlUpd = "UPDATE zandaka SET remarks = @remarks WHERE claim_date = @claim_date AND patient_id = @patient_id";
            var cUpd = fb.GetCommand(sqlUpd);

            AddKeyParameters(cUpd);
            cUpd.Parameters.Add("@remarks", FbDbType.Text);

            SetKeyParameterValues(cUpd, key);
            cUpd.Parameters["@remarks"].Value = remarks;

            fb.ExecuteNonQuery(cUpd);
        }

        
    }
}
