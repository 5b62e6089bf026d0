/*
 * Wraps MessageBox.Show so every dialog uses the same caption and a fixed icon for each kind of
 * message, returning the DialogResult of the button the user chose. The confirm helpers build on
 * ShowConfirm with preset button sets and the first button as default.
 */
using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4.common
{
    /// <summary>
    /// The caption is read from Application.ProductName once, when the class is first used, and is
    /// shared by all dialogs.
    /// </summary>
    public class MessageBoxEx
    {
        /// <summary>タイトル</summary>
        private static string caption = Application.ProductName;

        /// <summary>
        /// メッセージを表示します。
        /// </summary>
        /// <param name="message">表示するメッセージ</param>
        public static DialogResult ShowInfo(string message)
        {
            return MessageBox.Show(message, caption,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// エラー メッセージを表示します。
        /// </summary>
        /// <param name="message">表示するメッセージ</param>
        public static DialogResult ShowError(string message)
        {
            return MessageBox.Show(message, caption,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        /// <summary>
        /// 疑問符付きのメッセージを表示します。
        /// </summary>
        /// <param name="message">表示するメッセージ</param>
        /// <param name="buttons">表示するボタン</param>
        public static DialogResult ShowQuestion(string message, MessageBoxButtons buttons)
        {
            // Uses the question icon with the caller's buttons and leaves the default to
            // MessageBox.Show, which makes the first button the default.
            return MessageBox.Show(message, caption,
                buttons,
                MessageBoxIcon.Question);
        }

        /// <summary>
        /// 疑問符と規定のボタンが付いたメッセージを表示します。
        /// </summary>
        /// <param name="message">表示するメッセージ</param>
        /// <param name="buttons">表示するボタン</param>
        /// <param name="defaultButton">規定のボタン</param>
        public static DialogResult ShowQuestion(string message, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(message, caption,
                buttons,
                MessageBoxIcon.Question, defaultButton);
        }

        /// <summary>
        /// 確認用のメッセージを表示します。
        /// </summary>
        /// <param name="message">表示するメッセージ</param>
        /// <param name="buttons">表示するボタン</param>
        /// <param name="defaultButton">規定のボタン</param>
        public static DialogResult ShowConfirm(string message,
            MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            // Uses the information icon rather than the question icon, so confirmations look like
            // notices that offer a choice of buttons.
            return MessageBox.Show(message, caption,
                buttons,
                MessageBoxIcon.Information, defaultButton);
        }

        /// <summary>
        /// 「はい」と「いいえ」ボタンが付いた確認用のメッセージを表示します。
        /// （「はい」ボタンが規定）
        /// </summary>
        /// <param name="message">表示するメッセージ</param>
        public static DialogResult ShowConfirmYesNo(string message)
        {
            // Button1 is the first button, so Yes is preselected and pressing Enter answers yes.
            return ShowConfirm(message,
                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 「OK」と「取消」ボタンが付いた確認用のメッセージを表示します。
        /// （「OK」ボタンが規定）
        /// </summary>
        /// <param name="message">表示するメッセージ</param>
        public static DialogResult ShowConfirmOKCancel(string message)
        {
            // Button1 is OK here, so Enter confirms, while choosing Cancel gives
            // DialogResult.Cancel.
            return ShowConfirm(message,
                MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1);
        }
    }
}
