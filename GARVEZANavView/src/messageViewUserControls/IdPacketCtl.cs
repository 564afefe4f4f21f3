/*
 * Shows the serial number and version string from an identification packet in two read-only text
 * boxes. A caller passes a received packet to UpdateEngUnitDisplay, which wraps it in
 * garvezaPacket_id and copies both fields into the boxes, while ClearEngUnitDisplay empties them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	public class IdPacketCtl : System.Windows.Forms.UserControl, engUnitInerface
	{
		private System.Windows.Forms.Label lblSerialNumber;
		private System.Windows.Forms.TextBox txtSerialNumber;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.Label lblIdentify;
		private System.Windows.Forms.Label lblVersion;
		private System.ComponentModel.Container components = null;

		public IdPacketCtl()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		//************************
		#region eng Unit Interface
		public void ClearEngUnitDisplay()
		{
			txtSerialNumber.Clear();
			txtVersion.Clear();
		}

		/// <summary>
		/// The boxes are not cleared first, so a null packet or one that makes garvezaPacket_id
		/// throw InvalidBasePacketException leaves the last good values on screen.
		/// </summary>
		public void UpdateEngUnitDisplay(packet rxPacket)
		{
			if (rxPacket == null)
				return;
	
			try
			{
				garvezaPacket_id pktID = new garvezaPacket_id(rxPacket);

				txtSerialNumber.Text = pktID.serialNum.ToString();
				txtVersion.Text = pktID.versionString;


			}
			catch (InvalidBasePacketException)
			{
				return ;
			}



		}
		#endregion
		//************************

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSerialNumber = new System.Windows.Forms.Label();
			this.txtSerialNumber = new System.Windows.Forms.TextBox();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.lblIdentify = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblSerialNumber
			// 
			this.lblSerialNumber.AutoSize = true;
			this.lblSerialNumber.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSerialNumber.Location = new System.Drawing.Point(20, 64);
			this.lblSerialNumber.Name = "lblSerialNumber";
			this.lblSerialNumber.Size = new System.Drawing.Size(76, 16);
			this.lblSerialNumber.TabIndex = 12;
			this.lblSerialNumber.Text = "Serial Number";
			this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSerialNumber
			// 
			this.txtSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtSerialNumber.AutoSize = false;
			this.txtSerialNumber.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSerialNumber.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSerialNumber.Location = new System.Drawing.Point(20, 88);
			this.txtSerialNumber.Name = "txtSerialNumber";
			this.txtSerialNumber.ReadOnly = true;
			this.txtSerialNumber.Size = new System.Drawing.Size(280, 24);
			this.txtSerialNumber.TabIndex = 10;
			this.txtSerialNumber.Text = "";
			// 
			// txtVersion
			// 
			this.txtVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtVersion.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtVersion.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtVersion.Location = new System.Drawing.Point(20, 152);
			this.txtVersion.Multiline = true;
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.ReadOnly = true;
			this.txtVersion.Size = new System.Drawing.Size(280, 44);
			this.txtVersion.TabIndex = 9;
			this.txtVersion.Text = "";
			// 
			// lblIdentify
			// 
			this.lblIdentify.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblIdentify.Location = new System.Drawing.Point(20, 8);
			this.lblIdentify.Name = "lblIdentify";
			this.lblIdentify.Size = new System.Drawing.Size(244, 20);
			this.lblIdentify.TabIndex = 7;
			this.lblIdentify.Text = "Identification Packet";
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblVersion.Location = new System.Drawing.Point(20, 128);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(93, 16);
			this.lblVersion.TabIndex = 11;
			this.lblVersion.Text = "Firmware Version";
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// IdPacketCtl
			// 
			this.Controls.Add(this.lblSerialNumber);
			this.Controls.Add(this.txtSerialNumber);
			this.Controls.Add(this.txtVersion);
			this.Controls.Add(this.lblIdentify);
			this.Controls.Add(this.lblVersion);
			this.Name = "IdPacketCtl";
			this.Size = new System.Drawing.Size(464, 276);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Empties both boxes through the same method the interface exposes.
		/// </summary>
		private void btnIdentify_Click(object sender, System.EventArgs e)
		{
			this.ClearEngUnitDisplay();
		}
	}
}
