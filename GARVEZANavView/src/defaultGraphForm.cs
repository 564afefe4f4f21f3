using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARVEZA.NavView
{
	/// <summary>
	/// Summary description for defaultGraphForm.
	/// </summary>
	public class defaultGraphForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;

		public defaultGraphForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
	
		/// <summary>
		/// A minimized window only needs restoring. Show is needed only when the window was hidden
		/// by OnClosing.
		/// </summary>
		public void showGraphWindow() 
		{
			if (WindowState == FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Normal;
			}
			else
			{
				if (!Visible)
				{
					this.Show();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		/// <summary>
		/// Cancelling the close and hiding keeps the same instance alive. showGraphWindow can then
		/// bring it back with its state intact.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			e.Cancel = true;
			Visible = false;

			base.OnClosing (e);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(defaultGraphForm));
			this.SuspendLayout();
			// 
			// defaultGraphForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(752, 397);//the window size
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "defaultGraphForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Graph (default packet)";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
