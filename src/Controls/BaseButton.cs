/*
 * A Windows Forms button base that gives every instance a 100 by 41 size on construction. It
 * redeclares Width, Height and Size with designer default values that match that size, so the
 * designer treats 100 by 41 as the unchanged state. Each constructor optionally registers the
 * button in a container, builds the components container, and then applies the size.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    public class BaseButton : System.Windows.Forms.Button
    {
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The new Width, Height and Size only forward to the base members; they exist to carry
		/// DefaultValue attributes equal to the 100 by 41 set in InitProperties.
		/// </summary>
		[System.ComponentModel.DefaultValue(100)]
		public new int Width
		{
			get { return base.Width; }
			set { base.Width = value; }
		}

		[System.ComponentModel.DefaultValue(41)]
		public new int Height
		{
			get { return base.Height; }
			set { base.Height = value; }
		}

		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Size), "100,41")]
		public new System.Drawing.Size Size
		{
			get { return base.Size; }
			set { base.Size = value; }
		}		

		public BaseButton()
		: this(null)
		{}

		public BaseButton(System.ComponentModel.IContainer container)
		{
            if (container != null)
            {
                container.Add(this);
            }
            
            // この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			// Applies the size that the DefaultValue attributes declare; if one side changes
			// without the other, the designer misjudges which sizes differ from the default.
			InitProperties();
		}

		private void InitProperties()
		{
			this.Size = new System.Drawing.Size(100, 41);
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose call, not when
			// called from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

    }
}
