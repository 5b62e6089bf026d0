/*
 * Runs DBStatus.CheckDB against the two prepared database files, each time pointing a copy of the
 * current connection string at a given path and checking it for a given schema version. The
 * results tell apart four cases: a good database, one that cannot be connected to, one lacking
 * that version's tables, and an empty path.
 */
using FirebirdSql.Data.FirebirdClient;
using TORVELIA.JALREMEX.QK8Seikyu4.common;
using Xunit;

namespace QK8Seikyu4.Tests
{
    public class DBStatusTests
    {
        private static DBStatus Check(string path, DBStatus.QKNDBVersion version)
        {
            // Only Database is replaced, so the server, port and credentials come from
            // DB.DBCurrConInf, which Stand.Fresh has just set.
            var builder = new FbConnectionStringBuilder(DB.DBCurrConInf.ConnectionString) { Database = path };
            var status = new DBStatus();
            status.CheckDB(builder, version);
            return status;
        }

        [Fact]
        public void CheckDB_TellsOkMissingDatabaseMissingTablesAndNoSetting()
        {
            Stand.Fresh();

            var ok = Check(Stand.DatabasePath(8), DBStatus.QKNDBVersion.JALREMEXCurrDB);
            Assert.Equal(DBStatus.CheckingStatusEnum.OK, ok.CheckingStatus);

            var wrongPath = Check(Stand.DataFolder + "/none/QKAN.FDB", DBStatus.QKNDBVersion.JALREMEXCurrDB);
            Assert.Equal(DBStatus.CheckingStatusEnum.NG, wrongPath.CheckingStatus);
            Assert.False(wrongPath.ConnectionAvailable);
            Assert.Equal("接続設定に問題があります。", wrongPath.ErrorMessage);

            // Ver.7 のデータベースには、Ver.8 で確認する入金テーブルと残高の備考がない
            var noTables = Check(Stand.DatabasePath(7), DBStatus.QKNDBVersion.JALREMEXCurrDB);
            Assert.Equal(DBStatus.CheckingStatusEnum.NG, noTables.CheckingStatus);
            // Here the connection succeeds but the table check fails, so the two flags are set
            // separately.
            Assert.True(noTables.ConnectionAvailable);
            Assert.False(noTables.TableAvailable);
            Assert.Equal("テーブルが存在しません。", noTables.ErrorMessage);

            // The same Ver.7 file passes when checked as the old version, which shows that the
            // table check depends on the version asked for.
            var oldTool = Check(Stand.DatabasePath(7), DBStatus.QKNDBVersion.JALREMEXOldDB);
            Assert.Equal(DBStatus.CheckingStatusEnum.OK, oldTool.CheckingStatus);

            // An empty path gives Disabled rather than NG, with no attempt to connect being
            // reported as a failure.
            var empty = Check("", DBStatus.QKNDBVersion.JALREMEXOldDB);
            Assert.Equal(DBStatus.CheckingStatusEnum.Disabled, empty.CheckingStatus);
        }
    }
}
