/*
 * Writes billing rows from a DataView into the billing-detail table and then updates balances, all
 * in one transaction on the connection taken in the constructor. For each row, the service amount
 * and the self-pay amount each become one detail record unless that amount is zero. Each (claim
 * month, patient) pair is gathered, and its balances are updated after all inserts. RowImported
 * fires after each row, before the commit. Any exception rolls everything back and is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using TORVELIA.JALREMEX.QK8Seikyu4.common;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Data
{
    /// <summary>
    /// 給管鳥の請求情報を請求明細として取り込み、残高を更新する
    /// </summary>
    public class ImportJALREMEXData : IDisposable
    {
        /// <summary>
        /// 1行取り込んだ時に発生するイベントの引数
        /// </summary>
        public class RowImportedEventArgs : EventArgs
        {
            /// <summary>取り込んだ行</summary>
            public DataRowView ImportedRow { get; private set; }

            public RowImportedEventArgs(DataRowView importedRow)
            {
                this.ImportedRow = importedRow;
            }
        }

        /// <summary>
        /// 1行取り込んだ時に発生するイベント
        /// </summary>
        public event EventHandler<RowImportedEventArgs> RowImported;

        /// <summary>取り込み先の請求年月</summary>
        private DateTime claimDate;

        /// <summary>取り込み先DB（給管鳥Ver.8）</summary>
        private FBClient fb;

        /// <summary>
        /// 請求年月を指定して作成
        /// </summary>
        /// <param name="claimDate">請求年月</param>
        public ImportJALREMEXData(DateTime claimDate)
        {
            this.claimDate = claimDate;
            // This object owns the client; Dispose releases it.
            this.fb = DB.GetFB();
        }

        /// <summary>
        /// 行の請求額（提供分・自費分）を請求明細に登録し、利用者の残高を更新する。
        /// 1つのトランザクションで行い、エラー時はロールバックして呼出元に通知する。
        /// </summary>
        /// <param name="rows">取り込む行</param>
        public void Import(DataView rows)
        {
            // 取り込んだ行はイベント先でビューから外れることがあるため、先に控えておく
            var rowList = new List<DataRowView>();
            foreach (DataRowView row in rows)
            {
                rowList.Add(row);
            }

            // With a transaction open, each fb.ExecuteNonQuery below joins it instead of
            // committing on its own.
            this.fb.BeginTransaction();
            try
            {
                // One insert command is reused, and every parameter is overwritten before each
                // run.
                FbCommand inserter = new SeikyuMeisaiDataAdapter().Adapter.InsertCommand;
                var keys = new List<ZandakaRecordKey>();
                foreach (DataRowView row in rowList)
                {
                    var targetDate = (DateTime)row["target_date"];
                    // A row gives at most two records; for example, service 12000 and self-pay 0
                    // gives one service record.
                    foreach (var type in new[] { ClaimType.ClaimTypeEnum.Service, ClaimType.ClaimTypeEnum.Jihi })
                    {
                        decimal kingaku = Convert.ToDecimal(row[ClaimType.GetTypeName(type)]);
                        // Only zero is skipped. A negative amount is still inserted, and kingaku <
                        // 0 marks it in the remarks.
                        if (kingaku == 0)
                            continue;

                        inserter.Parameters["@patient_id"].Value = row["patient_id"];
                        inserter.Parameters["@claim_date"].Value = this.claimDate;
                        inserter.Parameters["@target_date"].Value = targetDate;
                        inserter.Parameters["@claim_type"].Value = (int)type;
                        inserter.Parameters["@provider_id"].Value = Trunc.GetTruncatedProviderID(row["provider_id"] as string);
                        inserter.Parameters["@kingaku"].Value = kingaku;
                        inserter.Parameters["@remarks"].Value = ClaimType.GetRemarksString(targetDate, type, kingaku < 0);
                        this.fb.ExecuteNonQuery(inserter);
                    }

                    // A key already in the list, by ZandakaRecordKey's equality, is skipped, so
                    // each pair's balances are updated once even when several rows share a
                    // patient.
                    var key = new ZandakaRecordKey(this.claimDate, (int)row["patient_id"]);
                    if (!keys.Contains(key))
                        keys.Add(key);

                    // Handlers run inside the open transaction, so a row they are told about can
                    // still be rolled back.
                    if (this.RowImported != null)
                        this.RowImported(this, new RowImportedEventArgs(row));
                }

                // Balances are updated only after every insert, so they include all the new detail
                // records.
                foreach (var key in keys)
                {
                    ZandakaDataAdapter.UpdateZandakaRecordsContinuously(this.fb, key);
                }
                this.fb.Commit();
            }
            catch (Exception)
            {
                // The whole batch, balances included, is undone; throw keeps the original stack
                // trace.
                this.fb.Rollback();
                throw;
            }
        }

        /// <summary>
        /// DB接続を閉じる
        /// </summary>
        public void Dispose()
        {
            this.fb.Dispose();
        }
    }
}
