using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARVEZA.NavView
{
	/// <summary>
	/// Counts of good packets and of packets that failed the CRC. The receive path adds to the
	/// counts through incrementStats and the GUI timer shows them through updateDisplay.
	/// </summary>
	public class packetStatsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// A caller that counts only bad packets passes crcBadRx (0) as the good count, so
		/// incrementStats((int)packetStatsEnum.crcBadRx, 1) adds one CRC failure and nothing else.
		/// </summary>
		public enum packetStatsEnum
		{
			crcBadRx = 0
		}

		private System.Windows.Forms.Label label_goodRx;
		private System.Windows.Forms.Label label_crcBadRx;
		private System.Windows.Forms.Label label_goodRxCount;
		private System.Windows.Forms.Label label_crcBadRxCount;
		/// <summary>
		/// Never assigned, since InitializeComponent adds no components. It stays null, which is
		/// why Dispose checks for null first.
		/// </summary>
		private System.ComponentModel.Container components;

		// The counts are added to by the receive path and read by the GUI timer, so both take
		// the lock.
		private object statsLock = new object();
		private long goodRxCount = 0;
		private long crcBadRxCount = 0;

		public packetStatsForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Adds goodRx good packets and crcBadRx CRC failures. No control is touched here, so it
		/// may be called from the receive thread.
		/// </summary>
		public void incrementStats(int goodRx, int crcBadRx)
		{
			lock (statsLock)
			{
				goodRxCount += goodRx;
				crcBadRxCount += crcBadRx;
			}
		}

		/// <summary>
		/// Shows the current counts. It runs on the GUI thread, also while the window is hidden,
		/// so the counts are current when it is shown.
		/// </summary>
		public void updateDisplay()
		{
			long good, bad;
			lock (statsLock)
			{
				good = goodRxCount;
				bad = crcBadRxCount;
			}
			label_goodRxCount.Text = good.ToString();
			label_crcBadRxCount.Text = bad.ToString();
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
		/// Cancelling the close and hiding keeps the same instance, and its counts, alive for the
		/// next time the window is shown.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(packetStatsForm));
			this.label_goodRx = new System.Windows.Forms.Label();
			this.label_crcBadRx = new System.Windows.Forms.Label();
			this.label_goodRxCount = new System.Windows.Forms.Label();
			this.label_crcBadRxCount = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label_goodRx
			// 
			this.label_goodRx.Location = new System.Drawing.Point(16, 16);
			this.label_goodRx.Name = "label_goodRx";
			this.label_goodRx.Size = new System.Drawing.Size(160, 20);
			this.label_goodRx.TabIndex = 0;
			this.label_goodRx.Text = "Good Packets Received:";
			// 
			// label_crcBadRx
			// 
			this.label_crcBadRx.Location = new System.Drawing.Point(16, 44);
			this.label_crcBadRx.Name = "label_crcBadRx";
			this.label_crcBadRx.Size = new System.Drawing.Size(160, 20);
			this.label_crcBadRx.TabIndex = 1;
			this.label_crcBadRx.Text = "CRC Failed Packets:";
			// 
			// label_goodRxCount
			// 
			this.label_goodRxCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_goodRxCount.Location = new System.Drawing.Point(184, 14);
			this.label_goodRxCount.Name = "label_goodRxCount";
			this.label_goodRxCount.Size = new System.Drawing.Size(100, 20);
			this.label_goodRxCount.TabIndex = 2;
			this.label_goodRxCount.Text = "0";
			this.label_goodRxCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_crcBadRxCount
			// 
			this.label_crcBadRxCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_crcBadRxCount.Location = new System.Drawing.Point(184, 42);
			this.label_crcBadRxCount.Name = "label_crcBadRxCount";
			this.label_crcBadRxCount.Size = new System.Drawing.Size(100, 20);
			this.label_crcBadRxCount.TabIndex = 3;
			this.label_crcBadRxCount.Text = "0";
			this.label_crcBadRxCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// packetStatsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(304, 80);//the window size
			this.Controls.Add(this.label_crcBadRxCount);
			this.Controls.Add(this.label_goodRxCount);
			this.Controls.Add(this.label_crcBadRx);
			this.Controls.Add(this.label_goodRx);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "packetStatsForm";
			this.ShowInTaskbar = false;
			this.Text = "Packet Statistics";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
