/*
 * A BaseButton subclass captioned 閉じる that, when clicked, raises Click as usual and then closes
 * the nearest Form found by walking up its Parent chain. Its constructors follow the same steps as
 * BaseButton's: optional container registration, its own components container, then the caption.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
	public class CloseButton : BaseButton
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Text is overridden only to attach a designer default equal to the caption set in
		/// InitProperties.
		/// </summary>
		[System.ComponentModel.DefaultValue("閉じる")]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		public CloseButton()
			: this(null)
		{}

		public CloseButton(System.ComponentModel.IContainer container)
		{
			if (container != null)
			{
				container.Add(this);
			}
			
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			InitProperties();
		}

		private void InitProperties()
		{
			this.Text = "閉じる";
		}

		// OnClickを追加して、閉じたい動作をコードで記述したい場合は、Parentに指定されたフォームを
		// 閉じるので、そのフォームに記述する
		protected override void OnClick(EventArgs e)
		{
			// Click handlers run before the form is closed, so a handler written on the form can
			// still act on it.
			base.OnClick(e);

			// targetを指定して閉じる
			var targetForm = this.GetOwnerForm();
			if (targetForm != null)
				targetForm.Close();
		}

		/// <summary>
		/// Walks upward from the direct parent, so a button nested in panels or group boxes still
		/// finds its form; it returns null when no ancestor is a Form, and OnClick then closes
		/// nothing.
		/// </summary>
		protected Form GetOwnerForm()
		{
			for (Control targetControl = this.Parent; targetControl != null; targetControl = targetControl.Parent)
			{
				var parentForm = targetControl as Form;
				if (parentForm != null)
					return parentForm;
			}
			return null;
		}
	}
}
