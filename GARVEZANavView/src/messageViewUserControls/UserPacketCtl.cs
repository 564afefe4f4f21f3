/*
 * Shows a placeholder panel that holds only a "User Defined Packet" label. ClearDisplay and
 * UpdateDisplay have empty bodies, so any packet passed in, null included, changes nothing on
 * screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	/// <summary>
	/// Unlike Test1PacketCtl, this control does not implement engUnitInerface, and its public
	/// methods are named ClearDisplay and UpdateDisplay instead.
	/// </summary>
	public class UserPacketCtl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblUser;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserPacketCtl()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblUser = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblUser
            // 
            this.lblUser.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.Location = new System.Drawing.Point(16, 8);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(144, 20);
            this.lblUser.TabIndex = 7;
            this.lblUser.Text = "User Defined Packet";
            // 
            // UserPacketCtl
            // 
            this.Controls.Add(this.lblUser);
            this.Name = "UserPacketCtl";
            this.Size = new System.Drawing.Size(464, 276);
            this.ResumeLayout(false);

		}
		#endregion

		public void ClearDisplay()
		{
		}


		/// <summary>
		/// Accepts any packet and returns without reading it.
		/// </summary>
		public void UpdateDisplay(Garveza.packetLib.packet rxPacket)
		{
		}

		/// <summary>
		/// Forwards to ClearDisplay, which does nothing, so this handler has no visible effect.
		/// </summary>
		private void btnIdentify_Click(object sender, System.EventArgs e)
		{
			ClearDisplay();
		}
	}
}
