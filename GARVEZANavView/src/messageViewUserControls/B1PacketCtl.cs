/*
 * Shows one decoded B1 packet in a set of panels. The constructor sets up four value panels
 * (titles, units, labels and value counts) and a bit-status panel. UpdateEngUnitDisplay reads
 * seven numeric fields plus the bit-status word through garvezaPacket_b1 and writes them as text.
 * ClearEngUnitDisplay blanks every panel. InitializeComponent has to run before the setup calls,
 * because it creates the panels they use.
 */
using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	/// <summary>
	/// Summary description for B1PacketCtl.
	/// </summary>
	public class B1PacketCtl : System.Windows.Forms.UserControl, engUnitInerface
	{
		System.ComponentModel.IContainer components;

		public B1PacketCtl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The count given to each panel matches the labels set here and the strings passed to
            // setValues in UpdateEngUnitDisplay: three for Angles, two for Accels and one each for
            // the others.
            Angles.setNumValues(3);
            Angles.setTitle("Angles");
            Angles.setUnits("deg");
            Angles.setLabel("Roll", "Pitch", "Yaw(True)");

            AngleRate.setNumValues(1);
            AngleRate.setTitle("Angle Rate");
            AngleRate.setUnits("deg/s");
            AngleRate.setLabel("Z");

            Accels.setNumValues(2);
            Accels.setTitle("Accels");
            Accels.setUnits("g");
            Accels.setLabel("X", "Y");

            ITOW.setNumValues(1);
            ITOW.setTitle("Time ITOW");
            ITOW.setUnits("ms");

            bitDataControl1.setBitsInvisible();
            int i;
            string bitText;
            int j = 0;
            // Every bit row is hidden first, then all 16 bit positions are walked. Only positions
            // whose name isn't "reserved" get a label, and j packs those labels into consecutive
            // rows. So if bit 2 were reserved, bit 3 would take row 2.
            for(i = 0; i < 16; i++) 
            {
                bitText = navViewLib.masterBitStatusEnumToString(i);
                if(bitText != "reserved")
                {
                    bitDataControl1.setLabel(i, bitText, j++);
                }
            }

		}

		#region engUnitInterface implementation
		public void ClearEngUnitDisplay() 
		{ 
            Angles.Clear();
            AngleRate.Clear();
            Accels.Clear();
            ITOW.Clear();
            bitDataControl1.Clear();
		}

		public void UpdateEngUnitDisplay(packet rxPacket)
		{
          // A null packet returns early and leaves the previous values on screen.
          if (rxPacket == null)
            return;

          garvezaPacket_b1  rxGarvezaPacket = new garvezaPacket_b1(rxPacket);

          double value0 = rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_ROLL);
          double value1 = rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_PITCH);
          double value2 = rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_YAW_TRUE);
          double value3 = rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_Z_ANG_RATE);
          double value4 = rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_X_ACCEL);
          double value5 = rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_Y_ACCEL);
          double value6 = rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_TIME_ITOW);
          
          // "f3" gives fixed-point text with three decimals, using the current culture's decimal
          // separator; for example, 12.3456 becomes "12.346".
          Angles.setValues(value0.ToString("f3"), value1.ToString("f3"), value2.ToString("f3"));
          AngleRate.setValues(value3.ToString("f3"));
          Accels.setValues(value4.ToString("f3"), value5.ToString("f3"));
          ITOW.setValues(value6.ToString("f3"));

          // The field value is cast to a 16-bit word, matching the 16 positions labelled in the
          // constructor; the cast drops any fractional part.
          bitDataControl1.setBITS((ushort)rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_BIT_STATUS));
		}
		#endregion 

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
            this.lblB1 = new System.Windows.Forms.Label();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.ITOW = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.Accels = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.AngleRate = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.Angles = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // lblB1
            // 
            this.lblB1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblB1.Location = new System.Drawing.Point(16, 8);
            this.lblB1.Name = "lblB1";
            this.lblB1.Size = new System.Drawing.Size(160, 20);
            this.lblB1.TabIndex = 16;
            this.lblB1.Text = "B1 Packet";
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(322, 35);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(271, 183);
            this.bitDataControl1.TabIndex = 18;
            // 
            // ITOW
            // 
            this.ITOW.Location = new System.Drawing.Point(28, 315);
            this.ITOW.Name = "ITOW";
            this.ITOW.Size = new System.Drawing.Size(288, 52);
            this.ITOW.TabIndex = 17;
            // 
            // Accels
            // 
            this.Accels.Location = new System.Drawing.Point(28, 226);
            this.Accels.Name = "Accels";
            this.Accels.Size = new System.Drawing.Size(288, 83);
            this.Accels.TabIndex = 15;
            // 
            // AngleRate
            // 
            this.AngleRate.Location = new System.Drawing.Point(28, 155);
            this.AngleRate.Name = "AngleRate";
            this.AngleRate.Size = new System.Drawing.Size(288, 63);
            this.AngleRate.TabIndex = 14;
            // 
            // Angles
            // 
            this.Angles.Location = new System.Drawing.Point(28, 35);
            this.Angles.Name = "Angles";
            this.Angles.Size = new System.Drawing.Size(288, 114);
            this.Angles.TabIndex = 13;
            // 
            // B1PacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.ITOW);
            this.Controls.Add(this.lblB1);
            this.Controls.Add(this.Accels);
            this.Controls.Add(this.AngleRate);
            this.Controls.Add(this.Angles);
            this.Name = "B1PacketCtl";
            this.Size = new System.Drawing.Size(636, 395);
            this.ResumeLayout(false);

        }
        #endregion

        private navView.dataPacketUserControls.genericDataControlXYZ Angles;
        private navView.dataPacketUserControls.genericDataControlXYZ AngleRate;
        private navView.dataPacketUserControls.genericDataControlXYZ Accels;
        public System.Windows.Forms.Label lblB1;
        private navView.dataPacketUserControls.genericDataControlXYZ ITOW;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
		
	}
}
