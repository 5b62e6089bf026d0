using System;
using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// 機能拡張 CheckBox
    /// </summary>
    public partial class CheckBoxEx : CheckBox
    {
        #region コンストラクタ

        /// <summary>
        /// 機能拡張 CheckBox クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CheckBoxEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 機能拡張 CheckBox クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="container">
        //  Windows フォーム デザイナのサポートに必要です。
        /// </param>
        public CheckBoxEx(System.ComponentModel.IContainer container)
        {
            // Registers this control with the designer's container, so the container disposes it
            // along with the form.
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region IDisposable 実装

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases components; the finalizer path passes false and
            // must not touch other managed objects.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last so the control is torn down after its own components.
            base.Dispose(disposing);
        }
        #endregion
    }
}
