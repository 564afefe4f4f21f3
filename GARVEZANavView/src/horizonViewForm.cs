using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARVEZA.NavView
{
	/// <summary>
	/// MDI child that hosts the artificial horizon. Form_navView finds it among its MdiChildren
	/// and feeds it roll and pitch from each batch of packets.
	/// </summary>
	public class horizonViewForm : System.Windows.Forms.Form
	{
		private NavGUI.HorizonView horizonView1;
		/// <summary>
		/// Never assigned, since InitializeComponent adds no components. It stays null, which is
		/// why Dispose checks for null first.
		/// </summary>
		private System.ComponentModel.Container components;

		public horizonViewForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// The callers pass roll first. HorizonView takes pitch first, so the order is swapped
		/// here.
		/// </summary>
		public void updateHorizon(double roll, double pitch)
		{
			horizonView1.updateView((float)pitch, (float)roll);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(horizonViewForm));
			this.horizonView1 = new NavGUI.HorizonView();
			this.SuspendLayout();
			// 
			// horizonView1
			// 
			this.horizonView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.horizonView1.Location = new System.Drawing.Point(0, 0);
			this.horizonView1.Name = "horizonView1";
			this.horizonView1.Size = new System.Drawing.Size(350, 350);
			this.horizonView1.TabIndex = 0;
			// 
			// horizonViewForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(350, 350);//the window size
			this.Controls.Add(this.horizonView1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "horizonViewForm";
			this.Text = "Horizon View";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
