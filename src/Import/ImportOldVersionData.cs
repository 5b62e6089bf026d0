/*
 * Copies billing data from an older Firebird database into the current one. ClearAllAndImportAll
 * is the entry point: it empties the destination zandaka, seikyu and nyukin tables, copies balance
 * rows (adding a payment row for each balance with a nonzero payment) and billing detail rows, and
 * then recomputes balances through ZandakaDataAdapter for every claim date and patient pair it
 * saw. All destination writes share one transaction, and both connections are closed at the end
 * whether or not the import succeeds. Progress is reported through ProgressChanged at 20, 30, 40,
 * 60, 80 and 100 percent, and errors appear in message boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.ComponentModel;
using FirebirdSql.Data.FirebirdClient;
using TORVELIA.JALREMEX.QK8Seikyu4.Data;
using TORVELIA.JALREMEX.QK8Seikyu4.common;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Import
{
	public class ImportOldVersionData
	{
		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

		/// <summary>
		/// Raises the event synchronously on the calling thread; when no handler is attached,
		/// nothing happens.
		/// </summary>
		public void OnProgressChanged(ProgressChangedEventArgs e)
		{
			if (this.ProgressChanged != null)
				this.ProgressChanged(this, e);
		}

		/// <summary>
		/// In this class, userState always carries the status text that goes with the percent.
		/// </summary>
		public void OnProgressChanged(int percent, object userState = null)
		{
			var e = new ProgressChangedEventArgs(percent, userState);
			this.OnProgressChanged(e);
		}




		/// <summary>
		/// fbSrc is only read and fbDst is only written; ClearAllAndImportAll opens both and Close
		/// releases them.
		/// </summary>
		FBClient fbSrc;
		FBClient fbDst;

		public ImportOldVersionData(FBClient fbSrc, FBClient fbDst)
		{
			this.fbSrc = fbSrc;
			this.fbDst = fbDst;
		}

		/// <summary>
		/// Each connection is closed in its own try block, so a failure while closing the source
		/// still lets the destination close; any exception is dropped.
		/// </summary>
		public void Close()
		{
			try
			{
				if (this.fbSrc != null)
					this.fbSrc.Close();
			}
			catch(Exception){}

			try
			{
				if(this.fbDst != null)
					this.fbDst.Close();
			}
			catch(Exception){}
		}

		public void ClearAllAndImportAll()
		{
			this.fbSrc.Open();
			this.fbDst.Open();

			// One transaction covers the deletes and every insert, so nothing becomes permanent
			// before Commit.
			this.fbDst.BeginTransaction();
			try
			{
				this.OnProgressChanged(20, "既存のデータを削除中です。");
				DeleteExistingData();
				this.OnProgressChanged(30, "既存のデータを削除しました。");


				this.ImportAll();

				this.fbDst.Commit();

				this.OnProgressChanged(100, "取り込みを完了しました。");
				MessageBoxEx.ShowInfo("取り込みを完了しました。");
			}
			catch (Exception e)
			{
				MessageBoxEx.ShowError(e.Message);
				// The exception is shown and then rethrown to the caller, and finally still closes
				// both connections.
				throw e;
			}
			finally
			{
				Close();
			}
		}

		private void DeleteExistingData()
		{
			// The keys are table names used only in the error message.
			var deleteQueries = new Dictionary<string, string>()
			{
				{"残高テーブル", "DELETE FROM zandaka"},
				{"請求明細テーブル", "DELETE FROM seikyu"},
				{"入金明細テーブル", "DELETE FROM nyukin"}
			};

			// Remembers which delete was running, so the catch can name the table that failed.
			var currentDeleteQuery = new KeyValuePair<string, string>("", "");
			try
			{
				foreach (var deleteQuery in deleteQueries)
				{
					currentDeleteQuery = deleteQuery;
					fbDst.ExecuteNonQuery(deleteQuery.Value);
				}
			}
			catch (FbException e)
			{
				// A Firebird "table unknown" error becomes a message that names the table and asks
				// for it to be created; other Firebird errors pass on unchanged.
				if(e.Message.ToLower().Contains("table unknown"))
					throw new Exception(string.Format("{0} が存在しません。\r\nテーブルの作成を行ってください。", currentDeleteQuery.Key));
				throw e;
			}
			catch(Exception e){
				throw e;
			}
		}


		private void ImportAll()
		{
			// The key list is filled by both import steps and then drives the balance
			// recalculation, so balances are recomputed only for claim date and patient pairs that
			// occur in the source.
			try
			{
				// 残高レコードのキー（請求年月と患者IDの組み合わせ）を格納しておくリスト
				var zandakaRecordKeyList = new List<ZandakaRecordKey>();

				this.OnProgressChanged(40, "残高データ取り込みと、入金データ作成を行っています。");

				this.ImportAllZandakaTable(zandakaRecordKeyList);

				this.OnProgressChanged(60, "請求明細データの取り込み中です。");
				this.ImportAllSeikyuMeisaiTable(zandakaRecordKeyList);

				this.OnProgressChanged(80, "残高情報の更新中です。");
				// Sorting uses ZandakaRecordKey's own comparison, so recalculation follows that
				// order rather than the order in which keys were collected.
				zandakaRecordKeyList.Sort();
				foreach (var key in zandakaRecordKeyList)
				{
					ZandakaDataAdapter.UpdateZandakaRecords(fbDst, key);
				}

			}
			catch (Exception e)
			{
				MessageBoxEx.ShowError(e.Message);
				// Rolls back the destination transaction before the exception continues to
				// ClearAllAndImportAll.
				if (fbDst != null)
					fbDst.Rollback();
				throw e;
			}
		}

		/// <summary>
		/// Uses a linear Contains that relies on ZandakaRecordKey's Equals; duplicates are common
		/// because both tables yield the same pair many times.
		/// </summary>
		private void AddKey(List<ZandakaRecordKey> keys, ZandakaRecordKey newKey)
		{
			if (!keys.Contains(newKey))
				keys.Add(newKey);
		}

		private void ImportAllZandakaTable(List<ZandakaRecordKey>keys)
		{
			#region テーブル読み込み

			string zandakaSQL = "SELECT claim_date, patient_id, zenzan, seikyu, nyukin, kurikoshi FROM zandaka ORDER BY claim_date, patient_id";
			DataTable zandakaTable = fbSrc.GetDataTable(zandakaSQL);

			// Picks the lowest provider_id of type '1' that is not deleted, to use as the provider
			// for generated payment rows.
			string providerGetSQL = "SELECT provider_id FROM provider WHERE provider_jijigyousho_type = '1' AND delete_flag = '0' ORDER BY provider_id ROWS 1";
			var providerTable = fbSrc.GetDataTable(providerGetSQL);
			// If the query returns no row, the fixed id in the else branch is used instead.
			string providerID = (providerTable != null && providerTable.Rows.Count > 0) ? (string)providerTable.Rows[0]["provider_id"] : "0000000000";

			#endregion

			#region insert系SQLの作成とパラメータの設定
			string zandakaInsertSQL = "INSERT INTO zandaka (claim_date, patient_id, zenzan, seikyu, nyukin, kurikoshi)"
				+ " VALUES (@claim_date, @patient_id, @zenzan, @seikyu, @nyukin, @kurikoshi)";
			var zandakaInserter = fbDst.GetCommand(zandakaInsertSQL);
			
			zandakaInserter.Parameters.AddRange(new FbParameter[]{
				new FbParameter("@claim_date", FbDbType.Date),
				new FbParameter("@patient_id", FbDbType.Integer),
				new FbParameter("@zenzan", FbDbType.Decimal),
				new FbParameter("@seikyu", FbDbType.Decimal),
				new FbParameter("@nyukin", FbDbType.Decimal),
				new FbParameter("@kurikoshi", FbDbType.Decimal)
			});

			// Payment rows draw from the seikyu_nyukin_id sequence, as billing rows do, and the
			// claim date fills both claim_date and nyukin_date.
			string nyukinDataInsertSQL = "INSERT INTO nyukin (nyukin_id, patient_id, claim_date, nyukin_date, nyukin_type, provider_id, kingaku, remarks) "+
				"VALUES (NEXT VALUE FOR seikyu_nyukin_id, @patient_id, @claim_date, @claim_date, @nyukin_type, @provider_id, @nyukin, @remarks)";
			var nyukinDataInserter = fbDst.GetCommand(nyukinDataInsertSQL);
			nyukinDataInserter.Parameters.AddRange(new FbParameter[]{
				new FbParameter("@patient_id", FbDbType.Integer),
				new FbParameter("@claim_date", FbDbType.Date),
				new FbParameter("@nyukin_type", FbDbType.Integer),
				new FbParameter("@provider_id", FbDbType.Text),
				new FbParameter("@nyukin", FbDbType.Decimal),
				new FbParameter("@remarks", FbDbType.Text)
			});
			// Type, remarks and provider are the same for every generated payment, so they are set
			// once here; only patient, date and amount change per row.
			nyukinDataInserter.Parameters["@nyukin_type"].Value = 0;
			nyukinDataInserter.Parameters["@remarks"].Value = "(旧バージョンのデータより自動生成)";
			nyukinDataInserter.Parameters["@provider_id"].Value = providerID;

			#endregion

			#region 残高情報のDestDBへの挿入と、残高キーの取得

			// Maps each parameter to its source column by dropping the '@', so '@zenzan' maps to
			// 'zenzan'; any parameter added later needs a column of the same name in the SELECT.
			var zandakaDBKeyToSrcTableKeyDict = new Dictionary<string, string>();
			foreach (FbParameter param in zandakaInserter.Parameters)
			{
				var paramName = param.ParameterName;
				zandakaDBKeyToSrcTableKeyDict.Add(paramName, paramName.Replace("@", ""));
			}

			foreach (DataRow zandakaRow in zandakaTable.Rows)
			{
				foreach (var param in zandakaDBKeyToSrcTableKeyDict)
				{
					var val = zandakaRow[param.Value];

					switch (param.Value.ToLower())
					{
						case "provider_id":
							val = Trunc.GetTruncatedProviderID(val as string, true);
							break;
						case "remarks":
							val = Trunc.GetTruncatedStringValue(val as string, Trunc.Remarks_Size, true);
							break;
						default:
							break;
					}
					zandakaInserter.Parameters[param.Key].Value = val;
				}
				// A failed insert is only reported: the loop continues and the row's key is still
				// recorded, so one bad row does not stop the import.
				try
				{
					fbDst.ExecuteNonQuery(zandakaInserter);
				}
				catch (FbException e)
				{
					MessageBoxEx.ShowError(string.Format("残高挿入({0})\r\n{1}", e.GetType().ToString(), e.Message));
				}
				catch (Exception e)
				{
					MessageBoxEx.ShowError(string.Format("残高挿入({0})\r\n{1}", e.GetType().ToString(), e.Message));
				}

				//入金のデータがあったら、入金データを新規作成して挿入する
				var zandaka_nyukin = zandakaRow["nyukin"];
				// A null or DBNull payment counts as 0; any nonzero amount, including a negative
				// one, produces a payment row.
				var nyukingaku = (zandaka_nyukin == null || zandaka_nyukin is DBNull) ? 0 : (decimal)zandaka_nyukin;
				if(nyukingaku != 0)
				{
					foreach (var columnName in new string[] { "patient_id", "claim_date", "nyukin" })
					{
						// Parameter names are '@' plus the source column name, so the balance's
						// nyukin amount fills @nyukin.
						nyukinDataInserter.Parameters["@" + columnName].Value = zandakaRow[columnName];
					}

					try
					{
						fbDst.ExecuteNonQuery(nyukinDataInserter);
					}
					catch (FbException e)
					{
						MessageBoxEx.ShowError(string.Format("入金挿入({0})\r\n{1}", e.GetType().ToString(), e.Message));
					}
					catch (Exception e)
					{
						MessageBoxEx.ShowError(string.Format("入金挿入({0})\r\n{1}", e.GetType().ToString(), e.Message));
					}
				}

				// The casts require claim_date and patient_id to be non-null; a DBNull here
				// throws, and ImportAll then rolls back.
				AddKey(keys, new ZandakaRecordKey((DateTime)zandakaRow["claim_date"], (int)zandakaRow["patient_id"]));
			}
			#endregion
		}


		private void ImportAllSeikyuMeisaiTable(List<ZandakaRecordKey> keys)
		{
			#region Fetch用SQL発行

			string seikyuSQL = "SELECT patient_id, claim_date, target_date, claim_type,provider_id, kingaku, remarks "
				+ " FROM seikyu ORDER BY claim_date, patient_id";
			DataTable seikyuTable = fbSrc.GetDataTable(seikyuSQL);

			#endregion

			#region insert系SQLの作成とパラメータの設定

			string seikyuInsertSQL = "INSERT INTO seikyu (seikyu_id, patient_id, claim_date, target_date, claim_type,provider_id, kingaku, remarks)"
				+ " VALUES (NEXT VALUE FOR seikyu_nyukin_id, @patient_id, @claim_date, @target_date, @claim_type,@provider_id, @kingaku, @remarks)";
			var seikyuInserter = fbDst.GetCommand(seikyuInsertSQL);
			seikyuInserter.Parameters.AddRange(new FbParameter[]{
				new FbParameter("@claim_date", FbDbType.Date),
				new FbParameter("@target_date", FbDbType.Date),
				new FbParameter("@patient_id", FbDbType.Integer),
				new FbParameter("@claim_type", FbDbType.Integer),
				new FbParameter("@provider_id", FbDbType.Text),
				new FbParameter("@kingaku", FbDbType.Decimal),
				new FbParameter("@remarks", FbDbType.Text)
			});

			#endregion

			#region 表データからDB挿入処理

			var seikyuDBKeyToSrcTableKeyDict = new Dictionary<string, string>();
			foreach (FbParameter param in seikyuInserter.Parameters)
			{
				var paramName = param.ParameterName;
				seikyuDBKeyToSrcTableKeyDict.Add(paramName, paramName.Replace("@", ""));
			}

			// Each row binds every parameter, inserts once, and records its key even if the insert
			// failed.
			foreach (DataRow seikyuRow in seikyuTable.Rows)
			{
				// Builds a tab-separated trace of each parameter's source value and the value
				// actually bound; it is shown only when the insert fails, e.g. "@remarks<TAB>long
				// text<TAB>-><TAB>shortened text".
				var paramListStr = new StringBuilder();
				foreach(var param in seikyuDBKeyToSrcTableKeyDict)
				{
					var val = seikyuRow[param.Value];

					switch (param.Value.ToLower())
					{
						// Provider ids and remarks are shortened through Trunc before binding,
						// which is why the trace shows both the source value and the bound value.
						case "provider_id":
							val = Trunc.GetTruncatedProviderID(val as string, true);
							break;
						case "remarks":
							val = Trunc.GetTruncatedStringValue(val as string, Trunc.Remarks_Size, true);
							break;
						default:
							break;
					}

					seikyuInserter.Parameters[param.Key].Value = val;
					paramListStr.Append(param.Key);
					paramListStr.Append("\t");

					var baseVal = seikyuRow[param.Value];
					paramListStr.Append(baseVal == null || baseVal is DBNull ? "<NULL>" : seikyuRow[param.Value].ToString());
					paramListStr.Append("\t->\t");
					var destVal = seikyuInserter.Parameters[param.Key].Value;
					paramListStr.Append(destVal == null || destVal is DBNull ? "<NULL>" : destVal.ToString());
					paramListStr.Append("\r\n");

				}
				try
				{
					fbDst.ExecuteNonQuery(seikyuInserter);
				}
				catch (FbException e)
				{
					MessageBoxEx.ShowError(string.Format("請求明細挿入({0})\r\n{1}\r\n{2}", e.GetType().ToString(), e.Message, paramListStr.ToString()));
				}
				catch (Exception e)
				{
					MessageBoxEx.ShowError(string.Format("請求明細挿入({0})\r\n{1}\r\n{2}", e.GetType().ToString(), e.Message, paramListStr.ToString()));
				}
				// Recorded even when the insert failed, as with the balance rows, so the pair
				// still has its balance recomputed.
				AddKey(keys, new ZandakaRecordKey((DateTime)seikyuRow["claim_date"], (int)seikyuRow["patient_id"]));
			}
			#endregion
		}
	}
}
