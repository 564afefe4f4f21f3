/*
 * Shows the decoded fields of a navigation 1 packet. This is a larger set than the navigation 0
 * view and adds acceleration, a time-of-week value and a rate temperature. The constructor runs
 * the designer layout, configures tempDataCtl as a one-value "Rate Temps" panel in deg C, and
 * labels the 16-position built-in-test panel. UpdateEngUnitDisplay, part of engUnitInerface, wraps
 * each packet in garvezaPacket_nav1 and writes formatted field values into the child controls;
 * ClearEngUnitDisplay empties all eight of them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using Garveza.packetLib;
using NavGUI;
using navView.dataPacketUserControls;

namespace GARVEZA.NavView.messageViewUserControls
{
	/// <summary>
	/// Summary description for Nav1PacketCtl.
	/// </summary>
	public class Nav1PacketCtl : System.Windows.Forms.UserControl, engUnitInerface
	{
		private navView.dataPacketUserControls.angleTrueDataControl angleTrueDataControl1;
		private navView.dataPacketUserControls.angRateDataControl angRateDataControl1;
		private navView.dataPacketUserControls.gpsDataControl gpsDataControl1;
		private navView.dataPacketUserControls.BITDataControl bitDataControl1;
		private navView.dataPacketUserControls.velocityDataControl velocityDataControl1;
		private System.Windows.Forms.Label lblNav;
		private navView.dataPacketUserControls.accelDataControl accelDataControl1;
		private navView.dataPacketUserControls.timeDataControl timeDataControl1;
		private navView.dataPacketUserControls.genericDataControlXYZ tempDataCtl;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Nav1PacketCtl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// One value matches UpdateEngUnitDisplay, which passes only the X rate temperature to
			// setValues; showing more temperatures needs both places changed.
			tempDataCtl.setNumValues(1);
			tempDataCtl.setTitle("Rate Temps");
			tempDataCtl.setUnits("deg C");
			// All 16 status bits are scanned, "reserved" ones are skipped, and count packs the
			// kept labels into consecutive slots; for example, with bit 1 reserved, bit 2 lands in
			// slot 1.
			bitDataControl1.setBitsInvisible();
			int k;
			string bitDescrip;
			int count = 0;
			for(k=0; k<16; k++)
			{
				bitDescrip = navViewLib.masterBitStatusEnumToString(k);
				if(bitDescrip != "reserved")
				{
					bitDataControl1.setLabel(k, bitDescrip, count++);
				}
			}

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
			this.lblNav = new System.Windows.Forms.Label();
			this.tempDataCtl = new navView.dataPacketUserControls.genericDataControlXYZ();
			this.timeDataControl1 = new navView.dataPacketUserControls.timeDataControl();
			this.accelDataControl1 = new navView.dataPacketUserControls.accelDataControl();
			this.velocityDataControl1 = new navView.dataPacketUserControls.velocityDataControl();
			this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
			this.gpsDataControl1 = new navView.dataPacketUserControls.gpsDataControl();
			this.angRateDataControl1 = new navView.dataPacketUserControls.angRateDataControl();
			this.angleTrueDataControl1 = new navView.dataPacketUserControls.angleTrueDataControl();
			this.SuspendLayout();
			// 
			// lblNav
			// 
			this.lblNav.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNav.Location = new System.Drawing.Point(16, 8);
			this.lblNav.Name = "lblNav";
			this.lblNav.Size = new System.Drawing.Size(144, 20);
			this.lblNav.TabIndex = 5;
			this.lblNav.Text = "Navigation 1 Packet";
			// 
			// tempDataCtl
			// 
			this.tempDataCtl.Location = new System.Drawing.Point(244, 386);
			this.tempDataCtl.Name = "tempDataCtl";
			this.tempDataCtl.Size = new System.Drawing.Size(244, 62);
			this.tempDataCtl.TabIndex = 15;
			// 
			// timeDataControl1
			// 
			this.timeDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.timeDataControl1.Location = new System.Drawing.Point(244, 312);
			this.timeDataControl1.Name = "timeDataControl1";
			this.timeDataControl1.Size = new System.Drawing.Size(244, 68);
			this.timeDataControl1.TabIndex = 14;
			// 
			// accelDataControl1
			// 
			this.accelDataControl1.Location = new System.Drawing.Point(16, 312);
			this.accelDataControl1.Name = "accelDataControl1";
			this.accelDataControl1.Size = new System.Drawing.Size(224, 136);
			this.accelDataControl1.TabIndex = 13;
			// 
			// velocityDataControl1
			// 
			this.velocityDataControl1.Location = new System.Drawing.Point(16, 176);
			this.velocityDataControl1.Name = "velocityDataControl1";
			this.velocityDataControl1.Size = new System.Drawing.Size(224, 136);
			this.velocityDataControl1.TabIndex = 12;
			// 
			// bitDataControl1
			// 
			this.bitDataControl1.Location = new System.Drawing.Point(492, 40);
			this.bitDataControl1.Name = "bitDataControl1";
			this.bitDataControl1.Size = new System.Drawing.Size(164, 272);
			this.bitDataControl1.TabIndex = 11;
			// 
			// gpsDataControl1
			// 
			this.gpsDataControl1.Location = new System.Drawing.Point(244, 176);
			this.gpsDataControl1.Name = "gpsDataControl1";
			this.gpsDataControl1.Size = new System.Drawing.Size(244, 136);
			this.gpsDataControl1.TabIndex = 10;
			// 
			// angRateDataControl1
			// 
			this.angRateDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.angRateDataControl1.Location = new System.Drawing.Point(244, 40);
			this.angRateDataControl1.Name = "angRateDataControl1";
			this.angRateDataControl1.Size = new System.Drawing.Size(244, 136);
			this.angRateDataControl1.TabIndex = 7;
			// 
			// angleTrueDataControl1
			// 
			this.angleTrueDataControl1.Location = new System.Drawing.Point(16, 40);
			this.angleTrueDataControl1.Name = "angleTrueDataControl1";
			this.angleTrueDataControl1.Size = new System.Drawing.Size(224, 136);
			this.angleTrueDataControl1.TabIndex = 6;
			// 
			// Nav1PacketCtl
			// 
			this.Controls.Add(this.tempDataCtl);
			this.Controls.Add(this.timeDataControl1);
			this.Controls.Add(this.accelDataControl1);
			this.Controls.Add(this.velocityDataControl1);
			this.Controls.Add(this.bitDataControl1);
			this.Controls.Add(this.gpsDataControl1);
			this.Controls.Add(this.angRateDataControl1);
			this.Controls.Add(this.angleTrueDataControl1);
			this.Controls.Add(this.lblNav);
			this.Name = "Nav1PacketCtl";
			this.Size = new System.Drawing.Size(664, 452);
			this.ResumeLayout(false);

		}
		#endregion



		/***********************************************************
		// void ClearEngUnitDisplay()
		//-----------------------------------------------------------
		// 
		//**********************************************************/
		public void ClearEngUnitDisplay()
		{
			// Must list every child that UpdateEngUnitDisplay fills, including the accel, time and
			// temperature panels, or those keep stale text.
			angleTrueDataControl1.Clear();
			angRateDataControl1.Clear();
			accelDataControl1.Clear();
			velocityDataControl1.Clear();
			gpsDataControl1.Clear();
			bitDataControl1.Clear();
			timeDataControl1.Clear();
			tempDataCtl.Clear();
		}
           

		/***********************************************************
		// void UpdateEngUnitDisplay()
		//-----------------------------------------------------------
		// 
		//**********************************************************/
		public void UpdateEngUnitDisplay(packet rxPacket)
		{
			// Null input returns immediately without clearing, so the old values stay visible.
			if (rxPacket == null)
			{
				return;
			}
			// An InvalidBasePacketException anywhere in this block, including from the wrapper
			// constructor, is swallowed; fields written before it keep their new values and later
			// ones keep their old values.
			try
			{
				garvezaPacket_nav1 nav1Packet = new garvezaPacket_nav1(rxPacket);

				angleTrueDataControl1.textBox_roll.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_ROLL).ToString("f3");
				angleTrueDataControl1.textBox_pitch.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_PITCH).ToString("f3");
				angleTrueDataControl1.textBox_yaw.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_YAW_TRUE).ToString("f3");

				angRateDataControl1.textBox_x.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString("f3");
				angRateDataControl1.textBox_y.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString("f3");
				angRateDataControl1.textBox_z.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString("f3");

				// Accelerations get four decimals ("f4"), one more than angles and rates, so
				// 0.123456 shows as "0.1235".
				accelDataControl1.textBox_x.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString("f4");
				accelDataControl1.textBox_y.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString("f4");
				accelDataControl1.textBox_z.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4");

				velocityDataControl1.textBox_x.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_N_VEL).ToString("f3");
				velocityDataControl1.textBox_y.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_E_VEL).ToString("f3");
				velocityDataControl1.textBox_z.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_D_VEL).ToString("f3");

				// Longitude goes to x and latitude to y with nine decimals; altitude goes to z
				// with one decimal.
				gpsDataControl1.textBox_x.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_LONGITUDE).ToString("F9");
				gpsDataControl1.textBox_y.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_LATITUDE).ToString("F9");
				gpsDataControl1.textBox_z.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_ALTITUDE).ToString("F1");

				// The time-of-week field uses general format, with no fixed number of decimals.
				timeDataControl1.textBox_x.Text = nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_TIME_ITOW).ToString("g");
			
				// Only one temperature field is read; it is formatted with three decimals and
				// passed as a single string.
				tempDataCtl.setValues(nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP).ToString("F3"));

				// Cast to 16 bits to match the 16 positions labelled in the constructor.
				bitDataControl1.setBITS((UInt16)nav1Packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));

			}
			catch (InvalidBasePacketException)
			{
			}
		}

	}
}
