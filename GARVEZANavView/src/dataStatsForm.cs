using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARVEZA.NavView
{
	/// <summary>
	/// Summary description for dataStatsForm.
	/// </summary>
	public class dataStatsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Never assigned, since InitializeComponent adds no components. It stays null, which is
		/// why Dispose checks for null first.
		/// </summary>
		private System.ComponentModel.Container components;

		public dataStatsForm()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dataStatsForm));
			this.SuspendLayout();
			// 
			// dataStatsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(632, 373);//the window size
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "dataStatsForm";
			this.Text = "Data Statistics";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
