/*
 * A form whose close button caption is set through CloseButtonText, and which can take its owner's
 * place on screen and bring the owner back when it closes.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// 左上に「閉じる」ボタンを持つフォーム。
    /// </summary>
    public partial class FormWithCloseButton : Form
    {
        /// <summary>
        /// 初期化。
        /// </summary>
        public FormWithCloseButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 閉じるボタンの表示文字列。
        /// </summary>
        [DefaultValue("閉じる")]
        public string CloseButtonText
        {
            get { return this.CloseButton.Text; }
            set { this.CloseButton.Text = value; }
        }

        /// <summary>
        /// このフォームを表示し、閉じられるまで呼出元のフォームを隠す。
        /// </summary>
        /// <param name="owner">呼出元のフォーム。</param>
        public void ShowAndHideOwner(Form owner)
        {
            // The handler is attached before showing, so the owner reappears however this form is
            // closed. Each call adds one more handler.
            this.FormClosed += delegate { owner.Show(); };
            this.Show();
            owner.Hide();
        }
    }
}
