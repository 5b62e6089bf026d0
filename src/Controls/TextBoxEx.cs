using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// 機能拡張 TextBox
    /// </summary>
    public partial class TextBoxEx : TextBox
    {
        #region プロパティ

        /// <summary>
        /// フォーカス取得時に、文字列を全選択するかどうかを設定/取得します。
        /// </summary>
        [Description("フォーカス取得時に、文字列を全選択するかどうかを設定/取得します。")]
        [DefaultValue(true)]
        public bool SelectAllOnEnter
        {
            // Keep the field initializer in step with DefaultValue(true); the designer writes the
            // property into generated code only when it differs from that value.
            get { return selectAllOnEnter; }
            set { selectAllOnEnter = value; }
        }
        /// <summary>
        /// フォーカス取得時に、文字列を全選択するかどうかを設定/取得します。
        /// </summary>
        private bool selectAllOnEnter = true;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 機能拡張 TextBox クラスの新しいインスタンスを初期化します。
        /// </summary>
        public TextBoxEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 機能拡張 TextBox クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="container">
        //  Windows フォーム デザイナのサポートに必要です。
        /// </param>
        public TextBoxEx(IContainer container)
        {
            // Registers this control with the designer's container, so the container disposes it
            // along with the form.
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// 【オーバーライド】フォーカス取得時のイベントハンドラです。
        /// プロパティ SelectAllOnEnter で、文字列の全選択モードに設定されている場合、全選択状態にします。
        /// </summary>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        protected override void OnEnter(EventArgs e)
        {
            // Selecting before base.OnEnter means Enter event handlers already see the full
            // selection and can still change it.
            if (selectAllOnEnter)
            {
                this.SelectAll();
            }
            base.OnEnter(e);
        }
        #endregion

        #region IDisposable 実装
       
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
