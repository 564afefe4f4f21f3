/*
 * Hosts a raw-data view docked at the bottom and an engineering-unit panel filling the rest,
 * separated by a splitter. setEngUnitCtl must be called before UpdateDisplay. It stores the
 * control and places it in the panel, and UpdateDisplay later casts that stored control to
 * engUnitInerface to hand it a packet. Each update gives the whole queue to the raw view but only
 * the packet at the front of the queue to the engineering control.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	public class msgViewGenericCtl : UserControl
	{
		protected rawDataCtl			rawDataCtl1;

		protected System.Windows.Forms.Panel panel_engDisplay;
		private System.Windows.Forms.UserControl engUnitCtl;
		private System.Windows.Forms.Splitter splitter1;
		protected System.ComponentModel.Container components = null;

		#region Constructors, Destructors
		public msgViewGenericCtl()
		{
			InitializeComponent();
		}
		#endregion
		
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



		#region hide
		//** packet handling
		//*****************************************************************************
		//INTERFACE
		//*****************************************************************************
		public void UpdateDisplay(Queue dataPacketQueue)
		{
			// An empty queue returns early, which also keeps Peek from throwing on an empty Queue.
			if (dataPacketQueue.Count <= 0)
				return;
			
			// If setEngUnitCtl was never called, the cast below yields null and the call throws. A
			// control that does not implement engUnitInerface makes the cast itself throw.
			rawDataCtl1.rxRawAddPackets(dataPacketQueue);
			((engUnitInerface) engUnitCtl).UpdateEngUnitDisplay((packet)dataPacketQueue.Peek());
		}


		public void setEngUnitCtl(System.Windows.Forms.UserControl userControlToSet)
		{
			this.engUnitCtl = userControlToSet;
			this.addEngData(this.engUnitCtl);
		}


		//******************************
		/// <summary>
		///  manages adding data to the eg Data 
		/// </summary>
		//******************************
		public void addEngData(UserControl userControlToAdd)
		{
			try
			{
				this.SuspendLayout();
				panel_engDisplay.SuspendLayout();
				
				// The panel holds only the latest control. Controls.Clear removes earlier ones
				// without disposing them.
				panel_engDisplay.Controls.Clear();
				
				//add items to eng data panel
				userControlToAdd.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				userControlToAdd.Location = new System.Drawing.Point(0, 0);
				userControlToAdd.TabIndex = 0;
				panel_engDisplay.Controls.Add(userControlToAdd);
				// Dock is set after Add, so the control fills the panel whatever Location was
				// given above.
				userControlToAdd.Dock = DockStyle.Fill;
				
				panel_engDisplay.ResumeLayout();
				this.ResumeLayout();
			}
			catch
			{}
		}
		#endregion


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel_engDisplay = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.rawDataCtl1 = new GARVEZA.NavView.messageViewUserControls.rawDataCtl();
			this.SuspendLayout();
			// 
			// panel_engDisplay
			// 
			this.panel_engDisplay.AutoScroll = true;
			this.panel_engDisplay.BackColor = System.Drawing.SystemColors.Control;
			this.panel_engDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_engDisplay.Location = new System.Drawing.Point(0, 0);
			this.panel_engDisplay.Name = "panel_engDisplay";
			this.panel_engDisplay.Size = new System.Drawing.Size(824, 666);
			this.panel_engDisplay.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 426);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(824, 7);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			// 
			// rawDataCtl1
			// 
			this.rawDataCtl1.AutoScroll = true;
			this.rawDataCtl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.rawDataCtl1.Location = new System.Drawing.Point(0, 433);
			this.rawDataCtl1.Name = "rawDataCtl1";
			this.rawDataCtl1.Size = new System.Drawing.Size(824, 233);
			this.rawDataCtl1.TabIndex = 2;
			// 
			// msgViewGenericCtl
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.panel_engDisplay);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.rawDataCtl1);
			this.Name = "msgViewGenericCtl";
			this.Size = new System.Drawing.Size(824, 666);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
