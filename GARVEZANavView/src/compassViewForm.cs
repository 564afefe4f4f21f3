using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARVEZA.NavView
{
	/// <summary>
	/// MDI child that hosts the compass. Form_navView finds it among its MdiChildren and feeds it
	/// the heading (or yaw) from each batch of packets.
	/// </summary>
	public class compassViewForm : System.Windows.Forms.Form
	{
		private NavGUI.CompassView compassView1;
		/// <summary>
		/// Never assigned, since InitializeComponent adds no components. It stays null, which is
		/// why Dispose checks for null first.
		/// </summary>
		private System.ComponentModel.Container components;

		public compassViewForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// CompassView wraps the heading into 0 to 360 itself, so any value in degrees is passed
		/// on.
		/// </summary>
		public void updateCompass(double heading)
		{
			compassView1.updateView((float)heading);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(compassViewForm));
			this.compassView1 = new NavGUI.CompassView();
			this.SuspendLayout();
			// 
			// compassView1
			// 
			this.compassView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.compassView1.Location = new System.Drawing.Point(0, 0);
			this.compassView1.Name = "compassView1";
			this.compassView1.Size = new System.Drawing.Size(350, 350);
			this.compassView1.TabIndex = 0;
			// 
			// compassViewForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(350, 350);//the window size
			this.Controls.Add(this.compassView1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "compassViewForm";
			this.Text = "Compass View";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
