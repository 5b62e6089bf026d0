/*
 * Wraps one Firebird connection and at most one current transaction. Nothing connects at
 * construction; every call that runs SQL opens the connection if needed and ties the command to
 * the connection and to the current transaction, which may be null. Between BeginTransaction and
 * Commit or Rollback, all commands share that transaction. Outside one, ExecuteNonQuery wraps each
 * command in its own transaction and commits it. Close drops the transaction reference and closes
 * the connection.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace TORVELIA.JALREMEX.QK8Seikyu4
{
    /// <summary>
    /// Firebird データベースクライアント。
    /// 1つの接続と、その接続上で開始したトランザクションを保持する。
    /// </summary>
    public class FBClient : IDisposable
    {
        /// <summary>
        /// 接続。
        /// </summary>
        private FbConnection connection;

        /// <summary>
        /// 実行中のトランザクション。ない場合は null。
        /// </summary>
        private FbTransaction transaction;

        /// <summary>
        /// トランザクションの設定。Firebird クライアントの既定とは違い、ロックの解放を待つ。
        /// （サーバのガベージコレクションが使用中の表も、削除・再作成できるようにする）
        /// </summary>
        private static readonly FbTransactionOptions transactionOptions = new FbTransactionOptions
        {
            TransactionBehavior = FbTransactionBehavior.Write | FbTransactionBehavior.Wait
                | FbTransactionBehavior.ReadCommitted | FbTransactionBehavior.RecVersion
        };

        /// <summary>
        /// 接続文字列から作成する。
        /// </summary>
        /// <param name="connectionString">接続文字列。</param>
        public FBClient(string connectionString)
        {
            // Only the connection object is made here; the first Open or the first command call
            // connects.
            this.connection = new FbConnection(connectionString);
        }

        /// <summary>
        /// 接続を開く。すでに開いている場合は何もしない。
        /// </summary>
        public void Open()
        {
            // Checks only the Open state, so repeated calls cost nothing.
            if (this.connection.State != ConnectionState.Open)
            {
                this.connection.Open();
            }
        }

        /// <summary>
        /// 接続を閉じる。コミットされていないトランザクションはロールバックされる。
        /// </summary>
        public void Close()
        {
            // The reference is cleared so Commit and Rollback do nothing on the closed connection.
            this.transaction = null;
            this.connection.Close();
        }

        /// <summary>
        /// トランザクションを開始する。
        /// </summary>
        /// <returns>開始したトランザクション。</returns>
        public FbTransaction BeginTransaction()
        {
            // Opens first, since a transaction can only start on an open connection.
            this.Open();
            this.transaction = this.connection.BeginTransaction(transactionOptions);
            return this.transaction;
        }

        /// <summary>
        /// トランザクションをコミットする。
        /// </summary>
        public void Commit()
        {
            // If Commit throws, the reference stays set, so a Rollback in the caller's catch block
            // still reaches the transaction; with no transaction, both methods do nothing.
            if (this.transaction != null)
            {
                this.transaction.Commit();
                this.transaction = null;
            }
        }

        /// <summary>
        /// トランザクションをロールバックする。
        /// </summary>
        public void Rollback()
        {
            if (this.transaction != null)
            {
                this.transaction.Rollback();
                this.transaction = null;
            }
        }

        /// <summary>
        /// この接続で実行するコマンドを作成する。
        /// </summary>
        /// <param name="sql">SQL文。</param>
        /// <returns>コマンド。</returns>
        public FbCommand GetCommand(string sql)
        {
            // The command takes the transaction current at this moment. Passing it later to
            // GetDataTable or ExecuteNonQuery binds it again to whatever is current then.
            return this.Attach(new FbCommand(sql));
        }

        /// <summary>
        /// SQL文を実行して結果をテーブルで返す。
        /// </summary>
        /// <param name="sql">SQL文。</param>
        /// <returns>結果のテーブル。</returns>
        public DataTable GetDataTable(string sql)
        {
            return this.GetDataTable(new FbCommand(sql));
        }

        /// <summary>
        /// コマンドをこの接続で実行して結果をテーブルで返す。
        /// </summary>
        /// <param name="command">コマンド。</param>
        /// <returns>結果のテーブル。</returns>
        public DataTable GetDataTable(FbCommand command)
        {
            var dt = new DataTable();
            // Only the adapter is disposed; the command stays usable.
            using (var adapter = new FbDataAdapter(this.Attach(command)))
            {
                adapter.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 結果を返さないSQL文を実行する。
        /// </summary>
        /// <param name="sql">SQL文。</param>
        /// <returns>影響を受けた行数。</returns>
        public int ExecuteNonQuery(string sql)
        {
            return this.ExecuteNonQuery(new FbCommand(sql));
        }

        /// <summary>
        /// 結果を返さないコマンドをこの接続で実行する。
        /// トランザクションを開始していない場合は、このコマンドだけのトランザクションで実行してコミットする。
        /// </summary>
        /// <param name="command">コマンド。</param>
        /// <returns>影響を受けた行数。</returns>
        public int ExecuteNonQuery(FbCommand command)
        {
            // Inside a caller's transaction there is no commit here; the caller decides.
            if (this.transaction != null)
            {
                return this.Attach(command).ExecuteNonQuery();
            }

            // Auto-commit path: for example, ExecuteNonQuery("DELETE ...") with no transaction
            // open starts one, runs, commits and returns the row count.
            this.BeginTransaction();
            try
            {
                int count = this.Attach(command).ExecuteNonQuery();
                this.Commit();
                return count;
            }
            catch (Exception)
            {
                // After the rollback the reference is null, so the next call starts clean before
                // the exception goes up.
                this.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 他で作成されたコマンドも、この接続と実行中のトランザクションで実行されるようにする。
        /// </summary>
        /// <param name="command">コマンド。</param>
        /// <returns>引数のコマンド。</returns>
        private FbCommand Attach(FbCommand command)
        {
            // Sets the connection and current transaction on every call, so commands built
            // elsewhere, such as an adapter's InsertCommand, run here.
            this.Open();
            command.Connection = this.connection;
            command.Transaction = this.transaction;
            return command;
        }

        /// <summary>
        /// 接続を閉じて破棄する。
        /// </summary>
        public void Dispose()
        {
            // Close comes first so the transaction reference is cleared before the connection is
            // disposed.
            this.Close();
            this.connection.Dispose();
        }
    }
}
