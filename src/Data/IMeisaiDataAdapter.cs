/*
 * Base type for detail adapters; subclasses load commands into the shared Adapter.
 */
using FirebirdSql.Data.FirebirdClient;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Data
{
    /// <summary>
    /// 明細データアダプタのインタフェース
    /// </summary>
    public class IMeisaiDataAdapter
    {
        public FbDataAdapter Adapter  = new FbDataAdapter();
    }
}
