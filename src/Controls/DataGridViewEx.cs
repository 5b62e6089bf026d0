using System.ComponentModel;
using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// 機能拡張 DataGridView
    /// データソースの列から列を自動生成せず、デザイナで定義した列だけを表示します。
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        #region コンストラクタ

        /// <summary>
        /// 機能拡張 DataGridView クラスの新しいインスタンスを初期化します。
        /// </summary>
        public DataGridViewEx()
        {
            // Binding a DataSource therefore adds no columns; only columns defined in the designer
            // appear.
            this.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 機能拡張 DataGridView クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="container">
        ///  Windows フォーム デザイナのサポートに必要です。
        /// </param>
        public DataGridViewEx(IContainer container)
            : this()
        {
            // Registers the grid with the container so it is disposed along with it.
            container.Add(this);
        }

        #endregion
    }
}
