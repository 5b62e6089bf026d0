using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// DataGridViewCheckBoxExColumn 用のセル
    /// </summary>
    public class DataGridViewCheckBoxExCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// 特殊処理付きコンストラクタ
        /// </summary>
        public DataGridViewCheckBoxExCell()
        {
        }
    }
}
