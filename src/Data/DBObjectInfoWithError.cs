/*
 * Holds a database object's info together with the exception raised while dropping or creating it;
 * a null Exception means success.
 */
using System;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Data
{
    /// <summary>
    /// DBオブジェクトの削除/作成結果（発生したエラーを含む）
    /// </summary>
    public class DBObjectInfoWithError
    {
        /// <summary>対象のDBオブジェクト情報</summary>
        public DBObjectInfo Info;

        /// <summary>発生したエラー。成功した場合は null</summary>
        public Exception Exception;

        /// <summary>
        /// This form records a success by passing null as the exception.
        /// </summary>
        public DBObjectInfoWithError(DBObjectInfo oi)
            : this(oi, null)
        {

        }

        public DBObjectInfoWithError(DBObjectInfo oi, Exception ex)
        {
            this.Info = oi;
            this.Exception = ex;
        }
    }
}
