/*
 * Carries the SQL for one database object: a label, a query that counts it, a drop statement and a
 * create statement, plus whether a failed create may be passed over.
 */
namespace TORVELIA.JALREMEX.QK8Seikyu4.Data
{
    public class DBObjectInfo
    {
        public string TableName;
        public string CheckSQL;
        public string DropSQL;
        public string CreateSQL;
        /// <summary>
        /// When true, a failing CreateSQL neither stops DBObjectsCreator.CreateTables nor raises
        /// its OnError.
        /// </summary>
        public bool IgnoreCreationError;

        public bool Created = false;

        public DBObjectInfo()
        {

        }

        public DBObjectInfo(string tableName, string checkSQL, string dropSQL, string createSQL)
            : this(tableName, checkSQL, dropSQL, createSQL, false)
        {

        }

        public DBObjectInfo(string tableName, string checkSQL, string dropSQL, string createSQL, bool ignoreCreationError)
        {
            this.TableName = tableName;
            this.CheckSQL = checkSQL;
            this.DropSQL = dropSQL;
            this.CreateSQL = createSQL;
            this.IgnoreCreationError = ignoreCreationError;
            this.Created = false;
        }
    }
}
