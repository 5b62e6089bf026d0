/*
 * Makes a button that, on click, shows a save dialog set up from the protected Title, DefaultExt,
 * Filter and FilterIndex properties, then passes the chosen path to the virtual SaveFile. A
 * successful save shows an info message naming the file, and any exception shows its message in an
 * error box. The base SaveFile throws, so a derived class supplies the saving, drawing on
 * dataSource or dgv.
 */
using System;
using System.Windows.Forms;

using TORVELIA.JALREMEX.QK8Seikyu4.common;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
	public class FileSaveButton : BaseButton
	{
		System.ComponentModel.IContainer components;

		protected DataGridView dgv;
		protected object dataSource;

		protected string Title { get; set; }
		protected string DefaultExt { get; set; }
		protected string Filter { get; set; }
		protected int FilterIndex { get; set; }

		/// <summary>
		/// データソースを取得または設定する
		/// </summary>
		public virtual object DataSource {
			get
			{
				return dataSource;
			}
			set
			{
				dataSource = value;
				// dgv becomes null when the assigned value is not a DataGridView, while dataSource
				// still keeps that value.
				dgv = value as DataGridView;
			}
		}

		public FileSaveButton()
		{
			InitializeComponent();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);

			using (var sfd = new SaveFileDialog())
			{
				sfd.Title = this.Title;
				sfd.DefaultExt = this.DefaultExt;
				sfd.Filter = this.Filter;
				sfd.FilterIndex = this.FilterIndex;

				// Only OK or Yes lead to a save; Cancel or any other result closes the dialog with
				// nothing written.
				switch (sfd.ShowDialog())
				{
					case DialogResult.OK:
					case DialogResult.Yes:
						string fileName = sfd.FileName;

						// Exceptions from SaveFile, including the base one, are caught here, so
						// they never leave the click handler.
						try
						{
							SaveFile(fileName);
							MessageBoxEx.ShowInfo(string.Format("ファイル '{0}' に保存しました。", fileName));
						}
						catch (Exception ex)
						{
							MessageBoxEx.ShowError(ex.Message);
						}
						break;
				}
			}
		}

		protected virtual void SaveFile(string fileName)
		{
			throw new Exception("未実装です。");
		}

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

	}
}
