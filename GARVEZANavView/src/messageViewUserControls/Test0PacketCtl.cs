/*
 * Shows a test-0 packet's BIT and status words as fourteen BITDataControl panels spread over three
 * tabs: hardware, software and comm/sensor. The constructor builds the layout, hides every panel's
 * bits, gives each panel a title from a dataFieldEnum name, and labels its bit positions 0 to 15
 * from navViewLib name lookups, skipping any named "reserved". ClearEngUnitDisplay resets all
 * panels. UpdateEngUnitDisplay wraps a received packet as garvezaPacket_test0 and feeds each
 * field's value to its panel. Each panel is paired with one dataFieldEnum value in the constructor
 * and in the update, so adding a panel means touching both, plus the clear method and
 * InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	public class Test0PacketCtl : System.Windows.Forms.UserControl, engUnitInerface
	{
		private System.Windows.Forms.Label		lblFactory2;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_hw;
		private System.Windows.Forms.TabPage tabPage_sw;
		private System.Windows.Forms.TabPage tabPage_comSensor;
		/// <summary>
		/// Each BITDataControl shows one 16-bit field, and each one is titled, labelled, cleared
		/// and set by the methods below.
		/// </summary>
		private navView.dataPacketUserControls.BITDataControl bitDataControl_hwEnv;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_hwStatus;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_master;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_hwBit;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_swBit;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_swStatus;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_swAlg;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_swData;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_hwPower;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_commBit;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_commStatus;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_commSerialA;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_commSerialB;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_sensorStatus;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

			// Constructor
		public Test0PacketCtl()
		{
			// This must run first because it creates every BITDataControl; calling
			// setBitsInvisible before it would dereference null fields.
			InitializeComponent();
			// Every panel starts with its bits hidden, and the loop below then labels only the
			// positions whose name is not "reserved".
			this.bitDataControl_master.setBitsInvisible();
			this.bitDataControl_hwBit.setBitsInvisible();
			this.bitDataControl_hwPower.setBitsInvisible();
			this.bitDataControl_hwEnv.setBitsInvisible();
			this.bitDataControl_hwStatus.setBitsInvisible();
			this.bitDataControl_swBit.setBitsInvisible();
			this.bitDataControl_swAlg.setBitsInvisible();
			this.bitDataControl_swData.setBitsInvisible();
			this.bitDataControl_swStatus.setBitsInvisible();
			this.bitDataControl_commBit.setBitsInvisible();
			this.bitDataControl_commSerialA.setBitsInvisible();
			this.bitDataControl_commSerialB.setBitsInvisible();
			this.bitDataControl_commStatus.setBitsInvisible();
			this.bitDataControl_sensorStatus.setBitsInvisible();

			// set titles
			this.bitDataControl_master.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_STATUS));
			// Each title uses the same dataFieldEnum value that UpdateEngUnitDisplay reads for
			// that panel, so a panel's heading and its data stay paired.
			this.bitDataControl_hwBit.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_HW));
			this.bitDataControl_hwPower.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_HW_POWER));
			this.bitDataControl_hwEnv.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_HW_ENV));
			this.bitDataControl_hwStatus.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_STATUS_HW));
			this.bitDataControl_swBit.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_SW));
			this.bitDataControl_swAlg.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_SW_ALG));
			this.bitDataControl_swData.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_SW_DATA));
			this.bitDataControl_swStatus.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_STATUS_SW));
			this.bitDataControl_commBit.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_COM));
			this.bitDataControl_commSerialA.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_COM_SERIAL_A));
			this.bitDataControl_commSerialB.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_COM_SERIAL_B));
			this.bitDataControl_commStatus.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_STATUS_COM));
			this.bitDataControl_sensorStatus.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_STATUS_SENSOR));

			// There is one counter per panel, and each counts the labels placed so far. The
			// post-increment in setLabel's third argument gives the next free display slot. For
			// example, if bits 0 and 1 are named, bit 2 is "reserved" and bit 3 is named, then bit
			// 3 is placed in slot 2. The labels pack together with no gaps, while the first
			// argument keeps the real bit index.
			int nMaster=0, nHw=0, nHwPower=0, nHwEnv=0, 
				nSw=0, nSwAlg=0, nSwData = 0, nSwStatus=0,
				nHwStatus=0,nCom=0,nComSerialA=0, nComSerialB=0, nComStatus=0, nSensor=0;
			string name;

			// Sixteen positions match the ushort width that UpdateEngUnitDisplay passes to
			// setBITS.
			for(int i=0; i < 16;++i) 
			{
		// The string comparison is exact and case-sensitive, so only a name spelled exactly
		// "reserved" is skipped.
		name = navViewLib.masterBitStatusEnumToString(i); 
		if ( name != "reserved")
			this.bitDataControl_master.setLabel(i,name,nMaster++);

		name = navViewLib.hwBitEnumToString(i); 
		if ( name != "reserved")
			this.bitDataControl_hwBit.setLabel(i,name,nHw++);

		name = navViewLib.hwPowerBitEnumToString(i); 
		if ( name != "reserved")
			this.bitDataControl_hwPower.setLabel(i,name,nHwPower++);

		name = navViewLib.hwEnvBitEnumToString(i); 
		if ( name != "reserved")
			this.bitDataControl_hwEnv.setLabel(i,name,nHwEnv++);

		name = navViewLib.hwStatusEnumToString(i); 
		if ( name != "reserved")
			this.bitDataControl_hwStatus.setLabel(i,name,nHwStatus++);


		name = navViewLib.swBitEnumToString(i); 
		if ( name != "reserved")
			this.bitDataControl_swBit.setLabel(i,name,nSw++);

		name = navViewLib.swAlgBitEnumToString(i); 
		if ( name != "reserved")
			this.bitDataControl_swAlg.setLabel(i,name,nSwAlg++);

		name = navViewLib.swDataBitEnumToString(i); 
		if ( name != "reserved")
			this.bitDataControl_swData.setLabel(i,name,nSwData++);

		name = navViewLib.swStatusEnumToString(i); 
		if ( name != "reserved")
			this.bitDataControl_swStatus.setLabel(i,name,nSwStatus++);


		name = navViewLib.comBitEnumToString(i); 
		if ( name != "reserved")
			this.bitDataControl_commBit.setLabel(i,name,nCom++);

		// Serial A and serial B both take their names from comSerialBitEnumToString, so the two
		// panels carry identical labels and differ only in their counters and in the fields read
		// for them.
		name = navViewLib.comSerialBitEnumToString(i); 
		if ( name != "reserved")
			this.bitDataControl_commSerialA.setLabel(i,name,nComSerialA++);

		// Calls the same lookup again for serial B, so its counter advances exactly as serial A's
		// does.
		name = navViewLib.comSerialBitEnumToString(i); 
		if ( name != "reserved")
			this.bitDataControl_commSerialB.setLabel(i,name,nComSerialB++);

		name = navViewLib.comStatusEnumToString(i); 
		if ( name != "reserved")
			this.bitDataControl_commStatus.setLabel(i,name,nComStatus++);


		name = navViewLib.sensorStatusEnumToString(i);
		if ( name != "reserved")
			this.bitDataControl_sensorStatus.setLabel(i,name,nSensor++);

			}

		}

			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				// The components container is never assigned in InitializeComponent, so it stays
				// null and this check skips it. The child controls are disposed by base.Dispose
				// through the Controls collection.
				if( disposing )
				{
					if( components != null )
						components.Dispose();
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
			this.lblFactory2 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_hw = new System.Windows.Forms.TabPage();
			this.tabPage_sw = new System.Windows.Forms.TabPage();
			this.tabPage_comSensor = new System.Windows.Forms.TabPage();
			this.bitDataControl_hwBit = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_master = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_hwStatus = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_hwEnv = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_hwPower = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_swData = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_swAlg = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_swStatus = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_swBit = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_sensorStatus = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_commSerialB = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_commSerialA = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_commStatus = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_commBit = new navView.dataPacketUserControls.BITDataControl();
			this.tabControl1.SuspendLayout();
			this.tabPage_hw.SuspendLayout();
			this.tabPage_sw.SuspendLayout();
			this.tabPage_comSensor.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblFactory2
			// 
			this.lblFactory2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFactory2.Location = new System.Drawing.Point(16, 8);
			this.lblFactory2.Name = "lblFactory2";
			this.lblFactory2.Size = new System.Drawing.Size(216, 20);
			this.lblFactory2.TabIndex = 5;
			this.lblFactory2.Text = "Test 0 Packet:  BIT and Status";
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage_hw);
			this.tabControl1.Controls.Add(this.tabPage_sw);
			this.tabControl1.Controls.Add(this.tabPage_comSensor);
			this.tabControl1.Location = new System.Drawing.Point(0, 36);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(672, 632);
			this.tabControl1.TabIndex = 12;
			// 
			// tabPage_hw
			// 
			this.tabPage_hw.Controls.Add(this.bitDataControl_hwBit);
			this.tabPage_hw.Controls.Add(this.bitDataControl_master);
			this.tabPage_hw.Controls.Add(this.bitDataControl_hwStatus);
			this.tabPage_hw.Controls.Add(this.bitDataControl_hwEnv);
			this.tabPage_hw.Controls.Add(this.bitDataControl_hwPower);
			this.tabPage_hw.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabPage_hw.Location = new System.Drawing.Point(4, 22);
			this.tabPage_hw.Name = "tabPage_hw";
			this.tabPage_hw.Size = new System.Drawing.Size(664, 606);
			this.tabPage_hw.TabIndex = 0;
			this.tabPage_hw.Text = "Hardware";
			// 
			// tabPage_sw
			// 
			this.tabPage_sw.Controls.Add(this.bitDataControl_swData);
			this.tabPage_sw.Controls.Add(this.bitDataControl_swAlg);
			this.tabPage_sw.Controls.Add(this.bitDataControl_swStatus);
			this.tabPage_sw.Controls.Add(this.bitDataControl_swBit);
			this.tabPage_sw.Location = new System.Drawing.Point(4, 22);
			this.tabPage_sw.Name = "tabPage_sw";
			this.tabPage_sw.Size = new System.Drawing.Size(664, 606);
			this.tabPage_sw.TabIndex = 1;
			this.tabPage_sw.Text = "Software";
			// 
			// tabPage_comSensor
			// 
			this.tabPage_comSensor.Controls.Add(this.bitDataControl_sensorStatus);
			this.tabPage_comSensor.Controls.Add(this.bitDataControl_commSerialB);
			this.tabPage_comSensor.Controls.Add(this.bitDataControl_commSerialA);
			this.tabPage_comSensor.Controls.Add(this.bitDataControl_commStatus);
			this.tabPage_comSensor.Controls.Add(this.bitDataControl_commBit);
			this.tabPage_comSensor.Location = new System.Drawing.Point(4, 22);
			this.tabPage_comSensor.Name = "tabPage_comSensor";
			this.tabPage_comSensor.Size = new System.Drawing.Size(664, 606);
			this.tabPage_comSensor.TabIndex = 2;
			this.tabPage_comSensor.Text = "Comm/Sensor";
			// 
			// bitDataControl_hwBit
			// 
			this.bitDataControl_hwBit.Location = new System.Drawing.Point(187, 16);
			this.bitDataControl_hwBit.Name = "bitDataControl_hwBit";
			this.bitDataControl_hwBit.Size = new System.Drawing.Size(177, 164);
			this.bitDataControl_hwBit.TabIndex = 17;
			// 
			// bitDataControl_master
			// 
			this.bitDataControl_master.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bitDataControl_master.Location = new System.Drawing.Point(4, 16);
			this.bitDataControl_master.Name = "bitDataControl_master";
			this.bitDataControl_master.Size = new System.Drawing.Size(177, 164);
			this.bitDataControl_master.TabIndex = 16;
			// 
			// bitDataControl_hwStatus
			// 
			this.bitDataControl_hwStatus.Location = new System.Drawing.Point(187, 184);
			this.bitDataControl_hwStatus.Name = "bitDataControl_hwStatus";
			this.bitDataControl_hwStatus.Size = new System.Drawing.Size(177, 134);
			this.bitDataControl_hwStatus.TabIndex = 15;
			// 
			// bitDataControl_hwEnv
			// 
			this.bitDataControl_hwEnv.Location = new System.Drawing.Point(4, 184);
			this.bitDataControl_hwEnv.Name = "bitDataControl_hwEnv";
			this.bitDataControl_hwEnv.Size = new System.Drawing.Size(177, 134);
			this.bitDataControl_hwEnv.TabIndex = 14;
			// 
			// bitDataControl_hwPower
			// 
			this.bitDataControl_hwPower.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bitDataControl_hwPower.Location = new System.Drawing.Point(370, 16);
			this.bitDataControl_hwPower.Name = "bitDataControl_hwPower";
			this.bitDataControl_hwPower.Size = new System.Drawing.Size(177, 164);
			this.bitDataControl_hwPower.TabIndex = 13;
			// 
			// bitDataControl_swData
			// 
			this.bitDataControl_swData.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bitDataControl_swData.Location = new System.Drawing.Point(187, 160);
			this.bitDataControl_swData.Name = "bitDataControl_swData";
			this.bitDataControl_swData.Size = new System.Drawing.Size(177, 94);
			this.bitDataControl_swData.TabIndex = 3;
			// 
			// bitDataControl_swAlg
			// 
			this.bitDataControl_swAlg.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bitDataControl_swAlg.Location = new System.Drawing.Point(4, 136);
			this.bitDataControl_swAlg.Name = "bitDataControl_swAlg";
			this.bitDataControl_swAlg.Size = new System.Drawing.Size(177, 118);
			this.bitDataControl_swAlg.TabIndex = 2;
			// 
			// bitDataControl_swStatus
			// 
			this.bitDataControl_swStatus.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bitDataControl_swStatus.Location = new System.Drawing.Point(187, 16);
			this.bitDataControl_swStatus.Name = "bitDataControl_swStatus";
			this.bitDataControl_swStatus.Size = new System.Drawing.Size(177, 138);
			this.bitDataControl_swStatus.TabIndex = 1;
			// 
			// bitDataControl_swBit
			// 
			this.bitDataControl_swBit.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bitDataControl_swBit.Location = new System.Drawing.Point(4, 16);
			this.bitDataControl_swBit.Name = "bitDataControl_swBit";
			this.bitDataControl_swBit.Size = new System.Drawing.Size(177, 116);
			this.bitDataControl_swBit.TabIndex = 0;
			// 
			// bitDataControl_sensorStatus
			// 
			this.bitDataControl_sensorStatus.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bitDataControl_sensorStatus.Location = new System.Drawing.Point(370, 16);
			this.bitDataControl_sensorStatus.Name = "bitDataControl_sensorStatus";
			this.bitDataControl_sensorStatus.Size = new System.Drawing.Size(177, 85);
			this.bitDataControl_sensorStatus.TabIndex = 4;
			// 
			// bitDataControl_commSerialB
			// 
			this.bitDataControl_commSerialB.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bitDataControl_commSerialB.Location = new System.Drawing.Point(187, 88);
			this.bitDataControl_commSerialB.Name = "bitDataControl_commSerialB";
			this.bitDataControl_commSerialB.Size = new System.Drawing.Size(177, 152);
			this.bitDataControl_commSerialB.TabIndex = 3;
			// 
			// bitDataControl_commSerialA
			// 
			this.bitDataControl_commSerialA.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bitDataControl_commSerialA.Location = new System.Drawing.Point(4, 88);
			this.bitDataControl_commSerialA.Name = "bitDataControl_commSerialA";
			this.bitDataControl_commSerialA.Size = new System.Drawing.Size(177, 152);
			this.bitDataControl_commSerialA.TabIndex = 2;
			// 
			// bitDataControl_commStatus
			// 
			this.bitDataControl_commStatus.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bitDataControl_commStatus.Location = new System.Drawing.Point(187, 16);
			this.bitDataControl_commStatus.Name = "bitDataControl_commStatus";
			this.bitDataControl_commStatus.Size = new System.Drawing.Size(177, 68);
			this.bitDataControl_commStatus.TabIndex = 1;
			// 
			// bitDataControl_commBit
			// 
			this.bitDataControl_commBit.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bitDataControl_commBit.Location = new System.Drawing.Point(4, 16);
			this.bitDataControl_commBit.Name = "bitDataControl_commBit";
			this.bitDataControl_commBit.Size = new System.Drawing.Size(177, 68);
			this.bitDataControl_commBit.TabIndex = 0;
			// 
			// Test0PacketCtl
			// 
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.lblFactory2);
			this.Name = "Test0PacketCtl";
			this.Size = new System.Drawing.Size(672, 668);
			this.tabControl1.ResumeLayout(false);
			this.tabPage_hw.ResumeLayout(false);
			this.tabPage_sw.ResumeLayout(false);
			this.tabPage_comSensor.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		// clear the display of all engineering unit values
		public void ClearEngUnitDisplay()
		{
			// These are the same fourteen panels that UpdateEngUnitDisplay fills. A panel left out
			// here would keep showing stale bits after a clear.
			this.bitDataControl_master.Clear();
			this.bitDataControl_hwBit.Clear();
			this.bitDataControl_hwPower.Clear();
			this.bitDataControl_hwEnv.Clear();
			this.bitDataControl_hwStatus.Clear();
			this.bitDataControl_swBit.Clear();
			this.bitDataControl_swAlg.Clear();
			this.bitDataControl_swData.Clear();
			this.bitDataControl_swStatus.Clear();
			this.bitDataControl_commBit.Clear();
			this.bitDataControl_commSerialA.Clear();
			this.bitDataControl_commSerialB.Clear();
			this.bitDataControl_commStatus.Clear();
			this.bitDataControl_sensorStatus.Clear();
		}

		// update display of engineering values after receiving a packet
		public void UpdateEngUnitDisplay(packet rxPacket)
		{
			// A null packet returns at once and leaves the current display unchanged, without
			// clearing it.
			if (rxPacket == null) return;
			try 
			{
				// If this wrapping constructor throws InvalidBasePacketException, the empty catch
				// below skips every panel update and the panels keep their previous values.
				garvezaPacket_test0 packet = new garvezaPacket_test0(rxPacket);

				// Each field value is cast to ushort, the width that matches the 16 bit positions
				// labelled in the constructor.
				this.bitDataControl_master.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
				this.bitDataControl_hwBit.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_HW));
				this.bitDataControl_hwPower.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_HW_POWER));
				this.bitDataControl_hwEnv.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_HW_ENV));
				this.bitDataControl_hwStatus.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_STATUS_HW));
				this.bitDataControl_swBit.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_SW));
				this.bitDataControl_swAlg.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_SW_ALG));
				this.bitDataControl_swData.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_SW_DATA));
				this.bitDataControl_swStatus.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_STATUS_SW));
				this.bitDataControl_commBit.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_COM));
				// Serial A and serial B read separate fields, although their labels are identical.
				this.bitDataControl_commSerialA.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_COM_SERIAL_A));
				this.bitDataControl_commSerialB.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_COM_SERIAL_B));
				this.bitDataControl_commStatus.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_STATUS_COM));
				this.bitDataControl_sensorStatus.setBITS((ushort)packet.getFieldValue(dataFieldEnum.GARVEZA_STATUS_SENSOR));
			}
			catch(InvalidBasePacketException)
			{
			}

		}
	}
}
