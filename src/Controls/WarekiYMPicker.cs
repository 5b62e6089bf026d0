/*
 * A spin-box control that holds a year and month, always as the first day of that month, and shows
 * it as an era-calendar date. The up and down buttons move one month. Typed text is parsed back
 * with the same format, and the display reverts if it can't be read. Every change goes through the
 * Value setter, which redraws the text and raises ValueChanged only when the month really differs.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using TORVELIA.JALREMEX.QK8Seikyu4.common;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// 年月を和暦で表示し、上下ボタンや入力で変更する年月選択コントロール。
    /// </summary>
    public class WarekiYMPicker : UpDownBase
    {
        /// <summary>
        /// 表示形式（和暦）。
        /// </summary>
        private const string format = "ggg y年 M月";

        /// <summary>
        /// 選択中の年月（月初日）。
        /// </summary>
        private DateTime value = DateTime.Today.AddDays(1 - DateTime.Today.Day);

        /// <summary>
        /// 選択中の年月が変更された時に発生するイベント。
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// 初期化。
        /// </summary>
        public WarekiYMPicker()
        {
            // Draws the starting month at once, so the box shows it before Value is ever set.
            this.UpdateEditText();
        }

        /// <summary>
        /// 初期化。
        /// </summary>
        /// <param name="container">Windows フォーム デザイナのサポートに必要です。</param>
        public WarekiYMPicker(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// 選択中の年月（月初日）。設定した日付はその月の1日になる。
        /// </summary>
        public DateTime Value
        {
            get { return this.value; }
            set
            {
                // Day and time are dropped; for example, the 15th at 10:30 becomes the 1st at
                // 00:00 of the same month.
                var first = new DateTime(value.Year, value.Month, 1);
                // The check runs after normalising, so setting another day in the same month
                // raises no event.
                bool changed = (first != this.value);
                this.value = first;
                this.UpdateEditText();
                if (changed && this.ValueChanged != null)
                {
                    this.ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 翌月にする。
        /// </summary>
        public override void UpButton()
        {
            // Typed text that hasn't been taken in yet is applied first, so the step starts from
            // what the user typed.
            if (this.UserEdit) this.ValidateEditText();
            this.Value = this.value.AddMonths(1);
        }

        /// <summary>
        /// 前月にする。
        /// </summary>
        public override void DownButton()
        {
            if (this.UserEdit) this.ValidateEditText();
            this.Value = this.value.AddMonths(-1);
        }

        /// <summary>
        /// 選択中の年月を和暦で表示する。
        /// </summary>
        protected override void UpdateEditText()
        {
            // Marks the text change as coming from code, so it does not count as user editing.
            this.ChangingText = true;
            this.Text = this.value.ToWareki(format);
            this.ChangingText = false;
        }

        /// <summary>
        /// 入力された和暦の年月を取り込む。読み取れない場合は選択中の年月の表示に戻す。
        /// </summary>
        protected override void ValidateEditText()
        {
            DateTime parsed;
            // An era's first year written as 元年 is changed to 1年, because the format expects a
            // number. Parsing uses the culture held by WarekiExtender.
            bool parsable = DateTime.TryParseExact(this.Text.Replace("元年", "1年"), format,
                WarekiExtender.cultureInfo, DateTimeStyles.AllowWhiteSpaces, out parsed);
            // The flag is cleared on both paths, so the typed text counts as used even when it
            // could not be read.
            this.UserEdit = false;
            if (parsable)
            {
                this.Value = parsed;
            }
            else
            {
                // Unreadable text is replaced by the current month, and no event is raised.
                this.UpdateEditText();
            }
        }
    }
}
