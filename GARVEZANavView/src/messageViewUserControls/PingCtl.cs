/*
 * Lets the user ping the unit and shows the outcome alongside the raw packets exchanged. A click
 * marks the control running, clears the result box and calls pingCmdRespHandler. A caller later
 * passes a navViewApp.pingCmdResponse to UpdateDisplay, which sets the result text and forwards
 * the received and transmitted packets to the embedded rawDataCtl. EnableDisplay and
 * DisableDisplay toggle only the ping button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using navView;
using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	/// <summary>
	/// Summary description for PingCtl.
	/// </summary>
	public class PingCtl : cmdRespCtl
	{
		private System.Windows.Forms.Label lblPing;
		private System.Windows.Forms.TextBox txtPing;
		private System.Windows.Forms.Button btnPing;

		/// <summary>
		/// Starts null and is called from btnPing_Click without a check, so it has to be assigned
		/// before the button can be clicked.
		/// </summary>
		public PingCtl.pingButtonDelegate pingCmdRespHandler = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private rawDataCtl rawDataCtl1;
		private System.ComponentModel.Container components = null;

		public PingCtl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.lblPing = new System.Windows.Forms.Label();
			this.btnPing = new System.Windows.Forms.Button();
			this.txtPing = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.rawDataCtl1 = new rawDataCtl();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPing
			// 
			this.lblPing.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPing.Location = new System.Drawing.Point(20, 12);
			this.lblPing.Name = "lblPing";
			this.lblPing.Size = new System.Drawing.Size(244, 20);
			this.lblPing.TabIndex = 0;
			this.lblPing.Text = "Ping Unit";
			// 
			// btnPing
			// 
			this.btnPing.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPing.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPing.Location = new System.Drawing.Point(20, 56);
			this.btnPing.Name = "btnPing";
			this.btnPing.Size = new System.Drawing.Size(84, 28);
			this.btnPing.TabIndex = 1;
			this.btnPing.Text = "Ping Unit";
			this.btnPing.Click += new System.EventHandler(this.btnPing_Click);
			// 
			// txtPing
			// 
			this.txtPing.AutoSize = false;
			this.txtPing.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtPing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPing.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPing.Location = new System.Drawing.Point(128, 60);
			this.txtPing.Name = "txtPing";
			this.txtPing.ReadOnly = true;
			this.txtPing.Size = new System.Drawing.Size(132, 24);
			this.txtPing.TabIndex = 2;
			this.txtPing.Text = "";
			this.txtPing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnPing);
			this.panel1.Controls.Add(this.txtPing);
			this.panel1.Controls.Add(this.lblPing);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(728, 104);
			this.panel1.TabIndex = 3;
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 104);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(728, 4);
			this.splitter1.TabIndex = 4;
			this.splitter1.TabStop = false;
			// 
			// rawDataCtl1
			// 
			this.rawDataCtl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rawDataCtl1.Location = new System.Drawing.Point(0, 108);
			this.rawDataCtl1.Name = "rawDataCtl1";
			this.rawDataCtl1.Size = new System.Drawing.Size(728, 440);
			this.rawDataCtl1.TabIndex = 5;
			// 
			// PingCtl
			// 
			this.Controls.Add(this.rawDataCtl1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Name = "PingCtl";
			this.Size = new System.Drawing.Size(728, 548);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/***********************************************************
		// void btnPing_Click()
		//-----------------------------------------------------------
		// pings the unit
		//**********************************************************/
		private void btnPing_Click(object sender, System.EventArgs e)
		{
			// state comes from cmdRespCtl and is set before the handler runs; the result box is
			// cleared before the call, so a response shown during the handler call is not wiped.
			state = userCtlState.running;
			ClearDisplay();
			pingCmdRespHandler();
		}


		/***********************************************************
		// void ClearDisplay()  - public
		//-----------------------------------------------------------
		// 
		//**********************************************************/
		public void ClearDisplay()
		{
			txtPing.Clear();
		}



		/***********************************************************
		// void UpdateDisplay()
		//-----------------------------------------------------------
		// 
		//**********************************************************/
		public void UpdateDisplay(navViewApp.pingCmdResponse dataStruct)
		{
			// Every unsuccessful response is reported as a timeout; there is no other failure
			// text.
			if(dataStruct.success == true)
			{
				txtPing.Text = "Success";
			}
			else
			{
				txtPing.Text = "Fail - timeout";
			}
			// Packets go to the raw view on both success and failure, and ClearDisplay never
			// empties this view.
			rawDataCtl1.rxRawAddPackets(dataStruct.receivedPackets);
			rawDataCtl1.txRawAddPackets(dataStruct.transmittedPackets);
		}

		/***********************************************************
		// void EnableDisplay()  - public
		//-----------------------------------------------------------
		// 
		//**********************************************************/
		public void EnableDisplay()
		{
			btnPing.Enabled = true;
		}

		/***********************************************************
		// void DisableDisplay()  - public
		//-----------------------------------------------------------
		// 
		//**********************************************************/
		public void DisableDisplay()
		{
			btnPing.Enabled = false;
		}


		/// <summary>
		/// Takes no arguments, because a ping carries no user input, unlike resetButtonDelegate.
		/// </summary>
		public delegate void pingButtonDelegate();

	}
}
