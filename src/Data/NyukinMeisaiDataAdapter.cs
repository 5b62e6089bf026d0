/*
 * Sets up a Firebird data adapter for the nyukin table with select, insert, update and delete
 * commands. The constructor passes each SQL string through CreateCommandWithParameters, and
 * AddParameters ties each command's parameters to DataTable columns of the same name. Because of
 * this, DataAdapter.Update can take values straight from edited rows. No connection is attached to
 * the commands here, so the caller must set one before Fill or Update is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using TORVELIA.JALREMEX.QK8Seikyu4.Controls;
using TORVELIA.JALREMEX.QK8Seikyu4.common;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Data
{
    /// <summary>
    /// 入金明細を取得するアダプタ
    /// </summary>
    public class NyukinMeisaiDataAdapter: IMeisaiDataAdapter
    {
        /// <summary>
        /// 患者IDと請求日でレコードを取得する
        /// </summary>
        /// <param name="claim_date">請求日</param>
        /// <param name="patient_id">患者ID</param>
        static String selectSQL   = "SELECT d.nyukin_id, d.nyukin_date, d.claim_date, d.nyukin_type, d.provider_id, d.kingaku, d.remarks, 0 AS flg, p.provider_name, d.patient_id " +
                                "FROM nyukin AS d LEFT JOIN provider AS p ON d.provider_id = p.provider_id " +
                                "WHERE patient_id = @patient_id AND claim_date = @claim_date " +
                                "ORDER BY nyukin_id";
        static String insertSQL   =
			"INSERT INTO nyukin (nyukin_id,patient_id,claim_date,nyukin_date,nyukin_type,provider_id,kingaku,remarks)" +
			" VALUES (NEXT VALUE FOR seikyu_nyukin_id,@patient_id,@claim_date,@nyukin_date,@nyukin_type,@provider_id,@kingaku,@remarks)" ;
        static String deleteSQL   = "DELETE FROM nyukin WHERE nyukin_id = @nyukin_id";
        /// <summary>
        /// Rewrites every column except the key, and finds the row by the nyukin_id read from the
        /// row being saved.
        /// </summary>
        static String updateSQL   = 
			"UPDATE nyukin SET patient_id = @patient_id,claim_date = @claim_date,nyukin_date = @nyukin_date,nyukin_type = @nyukin_type," +
			"provider_id = @provider_id,kingaku = @kingaku,remarks = @remarks" +
			" WHERE nyukin_id = @nyukin_id" ;


        public NyukinMeisaiDataAdapter(): base()
        {   // データアダプタ作成
            // Only the select command passes ignoreRecordID as true. Its @patient_id and
            // @claim_date values must be set before Fill runs.
            Adapter.SelectCommand = CreateCommandWithParameters(SelectSQL, true);
            Adapter.InsertCommand = CreateCommandWithParameters(InsertSQL);
            Adapter.UpdateCommand = CreateCommandWithParameters(UpdateSQL);
            Adapter.DeleteCommand = CreateCommandWithParameters(DeleteSQL);
        }
        static public String SelectSQL
        {
            get { return selectSQL; }
        }

        static public String InsertSQL
        {
            get { return insertSQL; }
        }

        static public String DeleteSQL
        {
            get { return deleteSQL; }
        }

        static public String UpdateSQL
        {
            get { return updateSQL; }
        }

        static void AddParameters(FbCommand cmd, Boolean ignoreRecordID)
        {   // パラメータと対応するカラム名を設定する（カラム名が同じである前提）
            cmd.Parameters.AddRange(new FbParameter[]{new FbParameter("@patient_id",FbDbType.Integer),
													  new FbParameter("@claim_date",FbDbType.Date),
                                                      new FbParameter("@nyukin_date",FbDbType.Date),
                                                      new FbParameter("@nyukin_type",FbDbType.Integer),
                                                      new FbParameter("@provider_id",FbDbType.Text),
													  new FbParameter("@kingaku",FbDbType.Decimal),
													  new FbParameter("@remarks",FbDbType.Text),
                                                      new FbParameter("@nyukin_id",FbDbType.Integer)});
			foreach (FbParameter p1 in cmd.Parameters)
            {
                if (p1.ParameterName.Equals("@nyukin_id") && ignoreRecordID)
                {   // ignoreRecordID指定時の@nyukin_idはカラムに対応させない
                    p1.SourceColumn = null;
                    p1.SourceVersion = DataRowVersion.Original;
                }
                else
                {
					p1.SourceColumn = p1.ParameterName.Replace("@", "");
					p1.SourceVersion = DataRowVersion.Current;
                }
            }
        }
        static FbCommand CreateCommandWithParameters(String sql, bool ignoreRecordID=false)
        {   // 引数のSQL文に、パラメータを設定して、戻す
            var ret = new FbCommand(sql);
            AddParameters(ret, ignoreRecordID);
            return ret;
        }
    }
}
