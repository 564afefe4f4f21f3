using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GARVEZA.NavView.messageViewUserControls;

namespace GARVEZA.NavView
{
	/// <summary>
	/// MDI child that shows every packet received and sent as hex. Form_navView finds it among
	/// its MdiChildren and feeds rawDataCtl1 with each batch of packets.
	/// </summary>
	public class rawDataConsoleForm : System.Windows.Forms.Form
	{
		public rawDataCtl rawDataCtl1;
		private System.ComponentModel.Container components = null;

		public rawDataConsoleForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rawDataCtl1 = new GARVEZA.NavView.messageViewUserControls.rawDataCtl();
			this.SuspendLayout();
			// 
			// rawDataCtl1
			// 
			this.rawDataCtl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rawDataCtl1.Location = new System.Drawing.Point(0, 0);
			this.rawDataCtl1.Name = "rawDataCtl1";
			this.rawDataCtl1.Size = new System.Drawing.Size(632, 373);
			this.rawDataCtl1.TabIndex = 0;
			// 
			// rawDataConsoleForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(632, 373);
			this.Controls.Add(this.rawDataCtl1);
			this.Name = "rawDataConsoleForm";
			this.Text = "Raw Data Console";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
