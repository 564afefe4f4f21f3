/*
 * Lets the user request an algorithm reset or a software reset of the unit, and shows each
 * request's outcome plus the raw packets exchanged. Both buttons write the chosen packet type into
 * the shared userInput object, mark the control running, clear both result boxes and pass
 * userInput to resetCmdRespHandler. UpdateDisplay later reads the packet type back from the
 * response to decide which result box to fill.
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
	/// Summary description for ResetCtl.
	/// </summary>
	public class ResetCtl : cmdRespCtl
	{
		/// <summary>
		/// A single instance, created in the constructor, is reused for every click; each click
		/// overwrites resetPacketType on the same object handed to the handler.
		/// </summary>
		public navViewApp.resetCmdResponse.userInputData userInput;
		/// <summary>
		/// Null until the owner assigns it, and both click handlers call it without checking.
		/// </summary>
		public ResetCtl.resetButtonDelegate resetCmdRespHandler = null;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private rawDataCtl rawDataCtl1;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button btnAlgReset;
		private System.Windows.Forms.TextBox txtAlgReset;
		private System.Windows.Forms.Button btnSwReset;
		private System.Windows.Forms.TextBox txtSwReset;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ResetCtl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			userInput = new navViewApp.resetCmdResponse.userInputData();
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
			this.lblTitle = new System.Windows.Forms.Label();
			this.btnAlgReset = new System.Windows.Forms.Button();
			this.txtAlgReset = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSwReset = new System.Windows.Forms.Button();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.rawDataCtl1 = new rawDataCtl();
			this.txtSwReset = new System.Windows.Forms.TextBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(20, 12);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(116, 20);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Reset";
			// 
			// btnAlgReset
			// 
			this.btnAlgReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAlgReset.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAlgReset.Location = new System.Drawing.Point(96, 36);
			this.btnAlgReset.Name = "btnAlgReset";
			this.btnAlgReset.Size = new System.Drawing.Size(104, 28);
			this.btnAlgReset.TabIndex = 1;
			this.btnAlgReset.Text = "Algorithm Reset";
			this.btnAlgReset.Click += new System.EventHandler(this.btnAlgReset_Click);
			// 
			// txtAlgReset
			// 
			this.txtAlgReset.AutoSize = false;
			this.txtAlgReset.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtAlgReset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAlgReset.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAlgReset.Location = new System.Drawing.Point(84, 72);
			this.txtAlgReset.Name = "txtAlgReset";
			this.txtAlgReset.ReadOnly = true;
			this.txtAlgReset.Size = new System.Drawing.Size(132, 24);
			this.txtAlgReset.TabIndex = 2;
			this.txtAlgReset.Text = "";
			this.txtAlgReset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtSwReset);
			this.panel1.Controls.Add(this.btnSwReset);
			this.panel1.Controls.Add(this.btnAlgReset);
			this.panel1.Controls.Add(this.txtAlgReset);
			this.panel1.Controls.Add(this.lblTitle);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(728, 104);
			this.panel1.TabIndex = 3;
			// 
			// btnSwReset
			// 
			this.btnSwReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSwReset.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSwReset.Location = new System.Drawing.Point(252, 36);
			this.btnSwReset.Name = "btnSwReset";
			this.btnSwReset.Size = new System.Drawing.Size(104, 28);
			this.btnSwReset.TabIndex = 3;
			this.btnSwReset.Text = "Software Reset";
			this.btnSwReset.Click += new System.EventHandler(this.btnSwReset_Click);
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
			// txtSwReset
			// 
			this.txtSwReset.AutoSize = false;
			this.txtSwReset.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtSwReset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSwReset.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSwReset.Location = new System.Drawing.Point(240, 72);
			this.txtSwReset.Name = "txtSwReset";
			this.txtSwReset.ReadOnly = true;
			this.txtSwReset.Size = new System.Drawing.Size(132, 24);
			this.txtSwReset.TabIndex = 4;
			this.txtSwReset.Text = "";
			this.txtSwReset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ResetCtl
			// 
			this.Controls.Add(this.rawDataCtl1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Name = "ResetCtl";
			this.Size = new System.Drawing.Size(728, 548);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/***********************************************************
		// void ClearDisplay()  - public
		//-----------------------------------------------------------
		// 
		//**********************************************************/
		public void ClearDisplay()
		{
			// Both boxes are cleared whichever button is pressed, so only the latest request's
			// result is shown.
			txtAlgReset.Clear();
			txtSwReset.Clear();
		}
        
		/***********************************************************
		// void UpdateDisplay()
		//-----------------------------------------------------------
		// 
		//**********************************************************/
		public void UpdateDisplay(navViewApp.resetCmdResponse dataStruct)
		{
			// The box is chosen from the packet type carried in the response's userInput, not from
			// the button that was last pressed.
			if(dataStruct.userInput.resetPacketType == garvezaPacketEnum.GARVEZA_PACKET_ALG_RESET)
			{
				if(dataStruct.success == true)
				{
					txtAlgReset.Text = "Success";
				}
				else
				{
					txtAlgReset.Text = "Fail - timeout";
				}
			}
			else if(dataStruct.userInput.resetPacketType == garvezaPacketEnum.GARVEZA_PACKET_SW_RESET)
			{
				if(dataStruct.success == true)
				{
					txtSwReset.Text = "Success";
				}
				else
				{
					txtSwReset.Text = "Fail - timeout";
				}
			}

		
			// Raw packets are added for every response, including one whose packet type matches
			// neither reset kind; in that case no text box changes.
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
			// Both buttons are always toggled together, so one cannot be enabled without the
			// other.
			btnAlgReset.Enabled = true;
			btnSwReset.Enabled = true;
		}

		/***********************************************************
		// void DisableDisplay()  - public
		//-----------------------------------------------------------
		// 
		//**********************************************************/
		public void DisableDisplay()
		{
			btnSwReset.Enabled = false;
			btnAlgReset.Enabled = false;
		}

		/***********************************************************
		// void btnAlgReset_Click()
		//-----------------------------------------------------------
		// requests an algorithm reset of the unit
		//**********************************************************/
		private void btnAlgReset_Click(object sender, System.EventArgs e)
		{
			// The type is written before the handler call, so the handler receives userInput with
			// the algorithm reset already selected.
			userInput.resetPacketType = garvezaPacketEnum.GARVEZA_PACKET_ALG_RESET;
			state = userCtlState.running;
			ClearDisplay();
			resetCmdRespHandler(userInput);
		}

		/***********************************************************
		// void btnSwReset_Click()
		//-----------------------------------------------------------
		// requests a software reset of the unit
		//**********************************************************/
		private void btnSwReset_Click(object sender, System.EventArgs e)
		{
			// Follows the same sequence as the algorithm reset, differing only in the packet type
			// written.
			userInput.resetPacketType = garvezaPacketEnum.GARVEZA_PACKET_SW_RESET;
			state = userCtlState.running;
			ClearDisplay();
			resetCmdRespHandler(userInput);
		}
    

		/// <summary>
		/// Receives the shared userInput object, so the handler sees resetPacketType as set by the
		/// click that invoked it.
		/// </summary>
		public delegate void resetButtonDelegate(navViewApp.resetCmdResponse.userInputData userInput);

	}
}
