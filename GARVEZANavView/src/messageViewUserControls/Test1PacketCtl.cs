/*
 * Shows the BIT and status words of a test-1 packet on sixteen labelled bit panels spread over
 * three tabs (Hardware, Software, Comm/Sensor). The constructor builds the controls, hides each
 * panel's bits, gives each panel a title from its field name and then labels each of the 16 bit
 * positions that is not named "reserved". UpdateEngUnitDisplay wraps a received packet in a
 * garvezaPacket_test1, reads each field and hands it to its panel as a 16-bit word, while
 * ClearEngUnitDisplay empties all sixteen panels. The panels only exist after InitializeComponent
 * runs, so it must come before any other call touches them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	/// <summary>
	/// A UserControl that also implements engUnitInerface; ClearEngUnitDisplay and
	/// UpdateEngUnitDisplay are the two public methods that drive it.
	/// </summary>
	public class Test1PacketCtl : System.Windows.Forms.UserControl, engUnitInerface
	{
		private System.Windows.Forms.Label   lblTest1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_hw;
		/// <summary>
		/// Each BITDataControl field shows one 16-bit field. A panel added here has to be handled
		/// in four places: the constructor's title setup, the labelling loop, ClearEngUnitDisplay
		/// and UpdateEngUnitDisplay. If it is left out of any of them, it stays untitled,
		/// unlabelled, uncleared or never updated.
		/// </summary>
		private navView.dataPacketUserControls.BITDataControl bitDataControl_hwEnv;
        private navView.dataPacketUserControls.BITDataControl bitDataControl_hwStatus;
        private navView.dataPacketUserControls.BITDataControl bitDataControl_master;
        private navView.dataPacketUserControls.BITDataControl bitDataControl_hwBit;
        private System.Windows.Forms.TabPage tabPage_sw;		
		private navView.dataPacketUserControls.BITDataControl bitDataControl_swBit;
        private navView.dataPacketUserControls.BITDataControl bitDataControl_swStatus;
        private navView.dataPacketUserControls.BITDataControl bitDataControl_swAlg;
        private navView.dataPacketUserControls.BITDataControl bitDataControl_swData;
        private navView.dataPacketUserControls.BITDataControl bitDataControl_hwPower;
        private System.Windows.Forms.TabPage tabPage_comSensor;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_commBit;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_commStatus;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_commSerialA;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_commSerialB;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_sensorStatus;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_hwSensor;
		private navView.dataPacketUserControls.BITDataControl bitDataControl_hwInterComm;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Test1PacketCtl()
		{
			// This must run first because it creates every panel used below. Calling
			// setBitsInvisible before it would hit null fields.
			InitializeComponent();

			// initialize the things on the screen
			bitDataControl_master.setBitsInvisible();
			// All sixteen panels start with their bits hidden, before the loop below assigns any
			// labels.
			bitDataControl_hwBit.setBitsInvisible();
			bitDataControl_hwPower.setBitsInvisible();
			bitDataControl_hwEnv.setBitsInvisible();
			bitDataControl_hwSensor.setBitsInvisible();
			bitDataControl_hwInterComm.setBitsInvisible();
			bitDataControl_hwStatus.setBitsInvisible();
			bitDataControl_swBit.setBitsInvisible();
			bitDataControl_swAlg.setBitsInvisible();
			bitDataControl_swData.setBitsInvisible();
			bitDataControl_swStatus.setBitsInvisible();
			bitDataControl_commBit.setBitsInvisible();
			bitDataControl_commSerialA.setBitsInvisible();
			bitDataControl_commSerialB.setBitsInvisible();
			bitDataControl_commStatus.setBitsInvisible();
			bitDataControl_sensorStatus.setBitsInvisible();

			// Each title comes from the same dataFieldEnum value that UpdateEngUnitDisplay reads
			// for that panel, so a panel's heading always matches the field that feeds it.
			bitDataControl_master.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_STATUS));	
			bitDataControl_hwBit.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_HW));
			bitDataControl_hwPower.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_HW_POWER));			
			bitDataControl_hwEnv.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_HW_ENV));
			bitDataControl_hwSensor.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_HW_SENSOR));
			bitDataControl_hwInterComm.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_INTERNAL_COMM));
			bitDataControl_hwStatus.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_STATUS_HW));
									
			bitDataControl_swBit.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_SW));
			bitDataControl_swAlg.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_SW_ALG));
			bitDataControl_swData.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_SW_DATA));
			bitDataControl_swStatus.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_STATUS_SW));

			bitDataControl_commBit.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_COM));
			bitDataControl_commSerialA.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_COM_SERIAL_A));
			bitDataControl_commSerialB.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_BIT_COM_SERIAL_B));
			bitDataControl_commStatus.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_STATUS_COM));

			bitDataControl_sensorStatus.setTitle(dataField.dataFieldEnumToString(dataFieldEnum.GARVEZA_STATUS_SENSOR));
	
			int i;
			string temp;
			// Each panel has its own running count of labelled bits. It is passed to setLabel as
			// the third argument and incremented after use, so named bits fill consecutive slots
			// and reserved positions leave no gap. For example, if bits 0 and 2 are named and bit
			// 1 is reserved, bit 0 gets slot 0 and bit 2 gets slot 1.
			int count_masterBit = 0;
			int count_hwBit = 0;
			int count_hwPower = 0;
			int count_hwEnv = 0;
			int count_hwSensor = 0;
			int count_hwInterComm = 0;
			int count_hwStatus = 0;
			int count_swBit = 0;
			int count_swAlg = 0;
			int count_swData = 0;
			int count_swStatus = 0;
			int count_comBit = 0;
			int count_comSerial_portA = 0;
			int count_comSerial_portB = 0;
			int count_comStatus = 0;
			int count_sensorStatus = 0;

			// Walks bit positions 0 to 15, one for each bit of the ushort word that setBITS later
			// receives.
			for(i=0; i<16; i++)
			{
				temp = navViewLib.masterBitStatusEnumToString(i);
				// The test is an exact, case-sensitive string comparison. A name spelled any other
				// way than "reserved" is labelled as a real bit.
				if(temp != "reserved")
					bitDataControl_master.setLabel(i,temp, count_masterBit++);
				temp = navViewLib.hwBitEnumToString(i);
				if(temp != "reserved")
					bitDataControl_hwBit.setLabel(i, temp, count_hwBit++);
				temp = navViewLib.hwPowerBitEnumToString(i);
				if(temp != "reserved")
					bitDataControl_hwPower.setLabel(i, temp, count_hwPower++);
				temp = navViewLib.hwEnvBitEnumToString(i);
				if(temp != "reserved")
					bitDataControl_hwEnv.setLabel(i, temp, count_hwEnv++);
				temp = navViewLib.hwSensorBitEnumToString(i);
				if(temp != "reserved")
					bitDataControl_hwSensor.setLabel(i, temp, count_hwSensor++);
				temp = navViewLib.hwInternalCommBitEnumToString(i);
				if(temp != "reserved")
					bitDataControl_hwInterComm.setLabel(i, temp, count_hwInterComm++);
				temp = navViewLib.hwStatusEnumToString(i);
				if(temp != "reserved")
					bitDataControl_hwStatus.setLabel(i, temp, count_hwStatus++);
				temp = navViewLib.swBitEnumToString(i);
				if(temp != "reserved")
					bitDataControl_swBit.setLabel(i, temp, count_swBit++);
				temp = navViewLib.swAlgBitEnumToString(i);
				if(temp != "reserved")
					bitDataControl_swAlg.setLabel(i, temp, count_swAlg++);
				temp = navViewLib.swDataBitEnumToString(i);
				if(temp != "reserved")
					bitDataControl_swData.setLabel(i, temp, count_swData++);
				temp = navViewLib.swStatusEnumToString(i);
				if(temp != "reserved")
					bitDataControl_swStatus.setLabel(i, temp, count_swStatus++);
				temp = navViewLib.comBitEnumToString(i);
				if(temp != "reserved")
					bitDataControl_commBit.setLabel(i, temp, count_comBit++);
				// Serial ports A and B both take their names from comSerialBitEnumToString. Their
				// separate counters advance in step, so both panels end up with identical labels
				// in identical slots.
				temp = navViewLib.comSerialBitEnumToString(i);
				if(temp != "reserved")
					bitDataControl_commSerialA.setLabel(i, temp, count_comSerial_portA++);
				temp = navViewLib.comSerialBitEnumToString(i);
				if(temp != "reserved")
					bitDataControl_commSerialB.setLabel(i, temp, count_comSerial_portB++);
				temp = navViewLib.comStatusEnumToString(i);
				if(temp != "reserved")
					bitDataControl_commStatus.setLabel(i, temp, count_comStatus++);
				temp = navViewLib.sensorStatusEnumToString(i);
				if(temp != "reserved")
					bitDataControl_sensorStatus.setLabel(i, temp, count_sensorStatus++);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing is true, and the null check skips
			// them when none were created.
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
			this.lblTest1 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_hw = new System.Windows.Forms.TabPage();
			this.bitDataControl_hwInterComm = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_hwSensor = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_hwBit = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_master = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_hwStatus = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_hwEnv = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_hwPower = new navView.dataPacketUserControls.BITDataControl();
			this.tabPage_sw = new System.Windows.Forms.TabPage();
			this.bitDataControl_swData = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_swAlg = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_swStatus = new navView.dataPacketUserControls.BITDataControl();
			this.bitDataControl_swBit = new navView.dataPacketUserControls.BITDataControl();
			this.tabPage_comSensor = new System.Windows.Forms.TabPage();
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
			// lblTest1
			// 
			this.lblTest1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTest1.Location = new System.Drawing.Point(16, 8);
			this.lblTest1.Name = "lblTest1";
			this.lblTest1.Size = new System.Drawing.Size(216, 20);
			this.lblTest1.TabIndex = 5;
			this.lblTest1.Text = "Test 1 Packet:  BIT and Status";
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.tabControl1.Controls.Add(this.tabPage_hw);
			this.tabControl1.Controls.Add(this.tabPage_sw);
			this.tabControl1.Controls.Add(this.tabPage_comSensor);
			this.tabControl1.Location = new System.Drawing.Point(0, 36);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(683, 632);
			this.tabControl1.TabIndex = 12;
			// 
			// tabPage_hw
			// 
			this.tabPage_hw.Controls.Add(this.bitDataControl_hwInterComm);
			this.tabPage_hw.Controls.Add(this.bitDataControl_hwSensor);
			this.tabPage_hw.Controls.Add(this.bitDataControl_hwBit);
			this.tabPage_hw.Controls.Add(this.bitDataControl_master);
			this.tabPage_hw.Controls.Add(this.bitDataControl_hwStatus);
			this.tabPage_hw.Controls.Add(this.bitDataControl_hwEnv);
			this.tabPage_hw.Controls.Add(this.bitDataControl_hwPower);
			this.tabPage_hw.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabPage_hw.Location = new System.Drawing.Point(4, 22);
			this.tabPage_hw.Name = "tabPage_hw";
			this.tabPage_hw.Size = new System.Drawing.Size(675, 606);
			this.tabPage_hw.TabIndex = 0;
			this.tabPage_hw.Text = "Hardware";
			// 
			// bitDataControl_hwInterComm
			// 
			this.bitDataControl_hwInterComm.Location = new System.Drawing.Point(370, 322);
			this.bitDataControl_hwInterComm.Name = "bitDataControl_hwInterComm";
			this.bitDataControl_hwInterComm.Size = new System.Drawing.Size(178, 77);
			this.bitDataControl_hwInterComm.TabIndex = 19;
			// 
			// bitDataControl_hwSensor
			// 
			this.bitDataControl_hwSensor.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bitDataControl_hwSensor.Location = new System.Drawing.Point(187, 184);
			this.bitDataControl_hwSensor.Name = "bitDataControl_hwSensor";
			this.bitDataControl_hwSensor.Size = new System.Drawing.Size(177, 215);
			this.bitDataControl_hwSensor.TabIndex = 18;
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
			this.bitDataControl_hwStatus.Location = new System.Drawing.Point(370, 186);
			this.bitDataControl_hwStatus.Name = "bitDataControl_hwStatus";
			this.bitDataControl_hwStatus.Size = new System.Drawing.Size(177, 130);
			this.bitDataControl_hwStatus.TabIndex = 15;
			// 
			// bitDataControl_hwEnv
			// 
			this.bitDataControl_hwEnv.Location = new System.Drawing.Point(4, 184);
			this.bitDataControl_hwEnv.Name = "bitDataControl_hwEnv";
			this.bitDataControl_hwEnv.Size = new System.Drawing.Size(177, 117);
			this.bitDataControl_hwEnv.TabIndex = 14;
			// 
			// bitDataControl_hwPower
			// 
			this.bitDataControl_hwPower.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bitDataControl_hwPower.Location = new System.Drawing.Point(370, 16);
			this.bitDataControl_hwPower.Name = "bitDataControl_hwPower";
			this.bitDataControl_hwPower.Size = new System.Drawing.Size(178, 164);
			this.bitDataControl_hwPower.TabIndex = 13;
			// 
			// tabPage_sw
			// 
			this.tabPage_sw.Controls.Add(this.bitDataControl_swData);
			this.tabPage_sw.Controls.Add(this.bitDataControl_swAlg);
			this.tabPage_sw.Controls.Add(this.bitDataControl_swStatus);
			this.tabPage_sw.Controls.Add(this.bitDataControl_swBit);
			this.tabPage_sw.Location = new System.Drawing.Point(4, 22);
			this.tabPage_sw.Name = "tabPage_sw";
			this.tabPage_sw.Size = new System.Drawing.Size(675, 606);
			this.tabPage_sw.TabIndex = 1;
			this.tabPage_sw.Text = "Software";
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
			// tabPage_comSensor
			// 
			this.tabPage_comSensor.Controls.Add(this.bitDataControl_sensorStatus);
			this.tabPage_comSensor.Controls.Add(this.bitDataControl_commSerialB);
			this.tabPage_comSensor.Controls.Add(this.bitDataControl_commSerialA);
			this.tabPage_comSensor.Controls.Add(this.bitDataControl_commStatus);
			this.tabPage_comSensor.Controls.Add(this.bitDataControl_commBit);
			this.tabPage_comSensor.Location = new System.Drawing.Point(4, 22);
			this.tabPage_comSensor.Name = "tabPage_comSensor";
			this.tabPage_comSensor.Size = new System.Drawing.Size(675, 606);
			this.tabPage_comSensor.TabIndex = 2;
			this.tabPage_comSensor.Text = "Comm/Sensor";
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
			// Test1PacketCtl
			// 
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.lblTest1);
			this.Name = "Test1PacketCtl";
			this.Size = new System.Drawing.Size(683, 668);
			this.tabControl1.ResumeLayout(false);
			this.tabPage_hw.ResumeLayout(false);
			this.tabPage_sw.ResumeLayout(false);
			this.tabPage_comSensor.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clears all sixteen panels. Labels and titles set in the constructor are not touched
		/// here.
		/// </summary>
		public void ClearEngUnitDisplay()
		{
			bitDataControl_master.Clear();
			bitDataControl_hwBit.Clear();
			bitDataControl_hwPower.Clear();
			bitDataControl_hwEnv.Clear();
			bitDataControl_hwSensor.Clear();
			bitDataControl_hwInterComm.Clear();
			bitDataControl_hwStatus.Clear();
			bitDataControl_swBit.Clear();
			bitDataControl_swAlg.Clear();
			bitDataControl_swData.Clear();
			bitDataControl_swStatus.Clear();
			bitDataControl_commBit.Clear();
			bitDataControl_commSerialA.Clear();
			bitDataControl_commSerialB.Clear();
			bitDataControl_commStatus.Clear();
			bitDataControl_sensorStatus.Clear();
		}

		public void UpdateEngUnitDisplay(Garveza.packetLib.packet rxPacket)         // updates the engineering display
		{
			// A null packet returns at once, so the panels keep showing whatever the previous
			// update left.
			if (rxPacket == null)
				return;
			// If any step throws InvalidBasePacketException, the catch swallows it with no
			// message. Panels set before the throw keep their new values and the rest keep their
			// old ones, so the display can mix two packets.
			try
			{
                Garveza.packetLib.garvezaPacket_test1 test1 = new Garveza.packetLib.garvezaPacket_test1(rxPacket);
			
				// Each field value is cast to ushort, the 16-bit word that setBITS takes, with one
				// bit per position labelled in the constructor.
				bitDataControl_master.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
				bitDataControl_hwBit.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_BIT_HW));
				bitDataControl_hwPower.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_BIT_HW_POWER));
				bitDataControl_hwEnv.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_BIT_HW_ENV));
				bitDataControl_hwSensor.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_BIT_HW_SENSOR));
				bitDataControl_hwStatus.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_STATUS_HW));
				bitDataControl_swBit.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_BIT_SW));
				bitDataControl_swAlg.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_BIT_SW_ALG));
				bitDataControl_swData.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_BIT_SW_DATA));
				bitDataControl_swStatus.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_STATUS_SW));
				bitDataControl_commBit.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_BIT_COM));
				bitDataControl_commSerialA.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_BIT_COM_SERIAL_A));
				bitDataControl_commSerialB.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_BIT_COM_SERIAL_B));
				bitDataControl_commStatus.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_STATUS_COM));
				bitDataControl_sensorStatus.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_STATUS_SENSOR));
				// The internal-comm panel is set last rather than in panel order. Order only
				// matters if an exception stops the sequence partway, in which case this panel is
				// the one most likely to be left stale.
				bitDataControl_hwInterComm.setBITS((ushort)test1.getFieldValue(dataFieldEnum.GARVEZA_BIT_INTERNAL_COMM));
			}
			catch(InvalidBasePacketException)
			{
			}
		}
	}
}
