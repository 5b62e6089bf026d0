/*
 * A Label that serves as the description for a linked button. Clicking the label clicks the
 * button, and the mouse entering either the label or the button switches the label to hover
 * colours; leaving restores them. The restored colours come from this class's own ForeColor and
 * BackColor properties, which hide the base ones and only store values. The colours actually
 * displayed are always written to the base properties.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4.common
{

    /// <summary>
    /// ボタンと連動する説明文Label
    /// </summary>
    public class ExplainingLabel : Label
    {
        private System.ComponentModel.IContainer components;
        private Button combinedButton;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Padding = new System.Windows.Forms.Padding(110, 3, 0, 3);
            this.Click += new System.EventHandler(this.ExplainingLabel_Click);

            this.MouseEnter += new System.EventHandler(this.ExplainingLabel_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ExplainingLabel_MouseLeave);

            this.ResumeLayout(false);

        }

        #endregion

        public Button CombinedButton
        {
            get
            {
                return combinedButton;
            }
            set
            {

                // Handlers are removed from the previous button before they are attached to the
                // new one. A replaced button therefore no longer recolours this label, and setting
                // the same button twice does not attach the handlers twice.
                if (combinedButton != null)
                {
                    combinedButton.MouseEnter -= this.ExplainingLabel_MouseEnter;
                    combinedButton.MouseLeave -= this.ExplainingLabel_MouseLeave;
                }

                combinedButton = value;

                if (combinedButton != null)
                {
                    combinedButton.MouseEnter += this.ExplainingLabel_MouseEnter;
                    combinedButton.MouseLeave += this.ExplainingLabel_MouseLeave;
                }

            }
        }

        private void combinedButton_MouseHover(object sender, System.EventArgs e)
        {
            base.BackColor = hoveringBackColor;
            base.ForeColor = hoveringForeColor;
        }

        /// <summary>
        /// コントロールの前景色を取得または設定します。（Overrideは出来なかったので、ForeColorを新規に宣言した）
        /// </summary>
        /// <value></value>
        /// <returns>コントロールの前景色。既定値はEmptyです。</returns>
        public new Color ForeColor { get; set; }


        /// <summary>
        /// Like ForeColor, this stores the colour to restore after hovering and does not change
        /// what is displayed.
        /// </summary>
        public new Color BackColor { get; set; }
        private Color hoveringBackColor = Color.DarkMagenta;
        private Color hoveringForeColor = Color.White;



        public ExplainingLabel()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

        }

        private void ExplainingLabel_Click(object sender, System.EventArgs e)
        {
            // This allows ClickEvent handled uniformly.
            if (combinedButton != null)
            {
                // PerformClick raises the button's Click, so clicks on the label and on the button
                // run the same handlers.
                combinedButton.PerformClick();
            }
        }

        private void ExplainingLabel_MouseEnter(object sender, System.EventArgs e)
        {
            base.BackColor = hoveringBackColor;
            base.ForeColor = hoveringForeColor;
        }

        private void ExplainingLabel_MouseLeave(object sender, System.EventArgs e)
        {
            // These read the hiding properties, not the displayed colours, so whatever was
            // assigned to them is what returns once the mouse leaves.
            base.BackColor = BackColor;
            base.ForeColor = ForeColor;
        }
    }
}
