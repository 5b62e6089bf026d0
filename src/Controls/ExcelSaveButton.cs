/*
 * Save button for Excel output: before the base FileSaveButton handling runs, it raises
 * FileSaveClassRequired so the owner can assign the saver, and it rebuilds the file filter from
 * that saver's extension. The actual writing is handed to saver.SaveFile with a wait cursor shown.
 * If no saver is set after the event, the click does nothing more.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// Excel用のSaveFileDialogをセットにしたボタンクラス
    /// </summary>
    public partial class ExcelSaveButton : FileSaveButton
    {
        #region private

        /// <summary>
        /// Excel出力クラスのインスタンスにアクセスする
        /// </summary>
        public ExcelSaveClassBase saver { get; set; }

        /// <summary>
        /// 「Excel保存」ボタンの既定の表示文字列
        /// </summary>
        private const string defaultText = "Excel保存(&X)";

        /// <summary>
        /// 活性状態の初期値
        /// </summary>
        private const bool defaultEnabled = true;

        /// <summary>
        /// 表示状態の初期値
        /// </summary>
        private const bool defaultVisible = true;

        #endregion
        
        #region プロパティ
        /// <summary>
        /// excel出力時の、シート名を指定して出力したい場合に、この関数を使用して設定する。
        /// ここからだと、補完されない。
        /// </summary>
        public virtual string SheetName { get; set; }
        /// <summary>
        /// 「Excel保存」ボタンの既定の表示文字列
        /// </summary>
        [DefaultValue(defaultText)]
        public override string Text
        {
            // Overridden only to carry DefaultValue, so the designer skips serializing the default
            // caption; "&X" makes Alt+X the button's access key.
            get { return base.Text; }
            set { base.Text = value; }
        }
        #endregion

        #region インスタンス化

        /// <summary>
        /// クラスのインスタンス化
        /// </summary>
        public ExcelSaveButton()
        {
            InitializeComponent();
            InitProperties();
        }

        /// <summary>
        /// クラスのインスタンス化
        /// </summary>
        public ExcelSaveButton(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            InitProperties();
        }

        /// <summary>
        /// プロパティを初期化する
        /// </summary>
        private void InitProperties()
        {
            DefaultExt = ".xlsx";
            Filter = "Excelファイル (*.xlsx)|*.xlsx|すべてのファイル (*.*)|*.*";
            FilterIndex = 0;
            Title = "Excelファイル保存";

            // Applied after InitializeComponent, so every new button starts with the default
            // caption.
            if (Text != defaultText)
            {
                Text = defaultText;
            }
        }
        #endregion

        #region 継承メソッド
        /// <summary>
        /// The wait cursor is restored in finally, so it does not stay on when the saver throws.
        /// </summary>
        protected override void SaveFile(string fileName)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                saver.SaveFile(fileName);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Subscribers get the chance to set saver before it is checked.
            if (FileSaveClassRequired != null)
            {
                FileSaveClassRequired(this, new EventArgs());
            }
            // Without a saver the base click handling is never reached.
            if (saver == null)
            {
                return;
            }
            // For example, GetFileFilter returning "xls" yields the filter "Excelファイル
            // (*.xls)|*.xls|すべてのファイル (*.*)|*.*".
            Filter = String.Format(@"Excelファイル (*.{0})|*.{0}|すべてのファイル (*.*)|*.*", saver.GetFileFilter());
            FilterIndex = 0;

            base.OnClick(e);
        }

        #endregion

        #region Event

        public event EventHandler FileSaveClassRequired;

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
