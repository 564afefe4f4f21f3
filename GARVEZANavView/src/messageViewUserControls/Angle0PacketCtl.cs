/*
 * Shows the decoded fields of an angle0 packet as text in a fixed grid of child data controls,
 * plus a BIT status panel. The constructor runs InitializeComponent to create and place the
 * children, then retitles the temperature panel and labels the BIT rows. A caller passes each
 * received packet to UpdateEngUnitDisplay, which wraps it in garvezaPacket_angle0, reads every
 * field through getFieldValue and writes formatted strings into the child text boxes.
 * ClearEngUnitDisplay empties those text boxes again. The child fields are null until
 * InitializeComponent has run, so nothing may touch them earlier.
 */
using System.Drawing;
using System.Windows.Forms;
using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	public class Angle0PacketCtl : UserControl, engUnitInerface
	{
        private Label lblAngle0;
        private navView.dataPacketUserControls.angRateDataControl angRateDataControl1;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
        private navView.dataPacketUserControls.angleMagDataControl angleMagDataControl1;
        private navView.dataPacketUserControls.accelDataControl accelDataControl1;
        private navView.dataPacketUserControls.magDataControl magDataControl1;
        private navView.dataPacketUserControls.gpsItowDataControl gpsItowDataControl1;
        /// <summary>
        /// Used for the rate-sensor temperature: the constructor retitles it and gives it a single
        /// X label, matching the one GARVEZA_X_RATE_TEMP value written into its textBox_x.
        /// </summary>
        private navView.dataPacketUserControls.boardTempDataControl boardTempDataControl1;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Angle0PacketCtl()
        {
            // Must run first, because the calls below dereference child controls that this method
            // creates.
            InitializeComponent();

            boardTempDataControl1.setTitle("Rate Temp");
            boardTempDataControl1.setLabels("X");

            //clear all BIT status lines first
            bitDataControl1.setBitsInvisible();

            int i;
            string tstr;
            int j = 0;
            // Walks all 16 bit positions of the BIT status word and skips any whose name is
            // "reserved". i keeps the bit index, while j counts only the shown bits, so labels
            // fill consecutive display rows; if bit 2 were reserved, bit 3 would land in row 2.
            for (i = 0; i < 16; i++)
            {
                tstr = navViewLib.masterBitStatusEnumToString(i);
                if (tstr != "reserved")
                {
                    bitDataControl1.setLabel(i, tstr, j++);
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
            this.lblAngle0 = new System.Windows.Forms.Label();
            this.boardTempDataControl1 = new navView.dataPacketUserControls.boardTempDataControl();
            this.gpsItowDataControl1 = new navView.dataPacketUserControls.gpsItowDataControl();
            this.magDataControl1 = new navView.dataPacketUserControls.magDataControl();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.angleMagDataControl1 = new navView.dataPacketUserControls.angleMagDataControl();
            this.accelDataControl1 = new navView.dataPacketUserControls.accelDataControl();
            this.angRateDataControl1 = new navView.dataPacketUserControls.angRateDataControl();
            this.SuspendLayout();
            // 
            // lblAngle0
            // 
            this.lblAngle0.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAngle0.Location = new System.Drawing.Point(16, 8);
            this.lblAngle0.Name = "lblAngle0";
            this.lblAngle0.Size = new System.Drawing.Size(160, 20);
            this.lblAngle0.TabIndex = 8;
            this.lblAngle0.Text = "Angle0 Packet";
            // 
            // boardTempDataControl1
            // 
            this.boardTempDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boardTempDataControl1.Location = new System.Drawing.Point(244, 312);
            this.boardTempDataControl1.Name = "boardTempDataControl1";
            this.boardTempDataControl1.Size = new System.Drawing.Size(244, 76);
            this.boardTempDataControl1.TabIndex = 18;
            // 
            // gpsItowDataControl1
            // 
            this.gpsItowDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpsItowDataControl1.Location = new System.Drawing.Point(16, 312);
            this.gpsItowDataControl1.Name = "gpsItowDataControl1";
            this.gpsItowDataControl1.Size = new System.Drawing.Size(224, 76);
            this.gpsItowDataControl1.TabIndex = 17;
            // 
            // magDataControl1
            // 
            this.magDataControl1.Location = new System.Drawing.Point(244, 176);
            this.magDataControl1.Name = "magDataControl1";
            this.magDataControl1.Size = new System.Drawing.Size(244, 136);
            this.magDataControl1.TabIndex = 16;
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(492, 40);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(168, 272);
            this.bitDataControl1.TabIndex = 13;
            // 
            // angleMagDataControl1
            // 
            this.angleMagDataControl1.Location = new System.Drawing.Point(16, 40);
            this.angleMagDataControl1.Name = "angleMagDataControl1";
            this.angleMagDataControl1.Size = new System.Drawing.Size(224, 136);
            this.angleMagDataControl1.TabIndex = 15;
            // 
            // accelDataControl1
            // 
            this.accelDataControl1.Location = new System.Drawing.Point(16, 176);
            this.accelDataControl1.Name = "accelDataControl1";
            this.accelDataControl1.Size = new System.Drawing.Size(224, 136);
            this.accelDataControl1.TabIndex = 12;
            // 
            // angRateDataControl1
            // 
            this.angRateDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.angRateDataControl1.Location = new System.Drawing.Point(244, 40);
            this.angRateDataControl1.Name = "angRateDataControl1";
            this.angRateDataControl1.Size = new System.Drawing.Size(244, 136);
            this.angRateDataControl1.TabIndex = 9;
            // 
            // Angle0PacketCtl
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.boardTempDataControl1);
            this.Controls.Add(this.gpsItowDataControl1);
            this.Controls.Add(this.magDataControl1);
            this.Controls.Add(this.lblAngle0);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.angleMagDataControl1);
            this.Controls.Add(this.accelDataControl1);
            this.Controls.Add(this.angRateDataControl1);
            this.Name = "Angle0PacketCtl";
            this.Size = new System.Drawing.Size(672, 404);
            this.ResumeLayout(false);

		}
		#endregion

        #region IEngUnitControl Members

        /// <summary>
        /// Empties every child data panel; the header label is left as it is.
        /// </summary>
        public void ClearEngUnitDisplay()
        {
            angleMagDataControl1.Clear();
            angRateDataControl1.Clear();
            accelDataControl1.Clear();
            magDataControl1.Clear();
            bitDataControl1.Clear();
            gpsItowDataControl1.Clear();
            boardTempDataControl1.Clear();
        }

        /// <summary>
        /// The dmuModel argument is not used here, since the angle0 wrapper is built from rxPacket
        /// alone. A null packet returns at once and leaves the previous values on screen.
        /// </summary>
        public void UpdateEngUnitDisplay(packet rxPacket, string dmuModel)
        {
            if (rxPacket == null) return;

			try
			{
                // If the wrapper throws InvalidBasePacketException, the catch below swallows it
                // and no text box is updated for this packet.
                garvezaPacket_angle0 thePacket = new garvezaPacket_angle0(rxPacket);

				// Precision differs per quantity: angles, rates and temperature use three
				// decimals, acceleration four and magnetometer five, so a value of 0.5 shows here
				// as 0.500 under a dot-decimal culture.
				angleMagDataControl1.    textBox_roll.Text  = thePacket.getFieldValue( dataFieldEnum.GARVEZA_ROLL ).ToString("f3");
                angleMagDataControl1.   textBox_pitch.Text  = thePacket.getFieldValue( dataFieldEnum.GARVEZA_PITCH ).ToString("f3");
                angleMagDataControl1.     textBox_yaw.Text = thePacket.getFieldValue( dataFieldEnum.GARVEZA_YAW ).ToString("f3");

                angRateDataControl1.         textBox_x.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString("f3");
                angRateDataControl1.         textBox_y.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString("f3");
                angRateDataControl1.         textBox_z.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString("f3");

                accelDataControl1.           textBox_x.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString("f4");
                accelDataControl1.           textBox_y.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString("f4");
                accelDataControl1.           textBox_z.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4");

                magDataControl1.             textBox_x.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_X_MAG).ToString("f5");
                magDataControl1.             textBox_y.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Y_MAG).ToString("f5");
                magDataControl1.             textBox_z.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Z_MAG).ToString("f5");

                boardTempDataControl1.       textBox_x.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP).ToString("f3");
                // General format, so the time of week is shown without a fixed number of decimals.
                gpsItowDataControl1.         textBox_x.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_GPS_ITOW).ToString("g");

                // The field value is cast to ushort to form the 16-bit word whose positions the
                // constructor labeled.
                bitDataControl1.setBITS((ushort)thePacket.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
			}
			catch(InvalidBasePacketException)
			{
			}
        }

        /// <summary>
        /// Uses the same field mapping as the overload above. An edit to one needs the same edit in
        /// the other, or the two entry points will show different text for the same packet.
        /// </summary>
        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            if (rxPacket == null) return;

            try
            {
                garvezaPacket_angle0 thePacket = new garvezaPacket_angle0(rxPacket);

                angleMagDataControl1.textBox_roll.Text  = thePacket.getFieldValue(dataFieldEnum.GARVEZA_ROLL).ToString ("f3");
                angleMagDataControl1.textBox_pitch.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_PITCH).ToString ("f3");
                angleMagDataControl1.textBox_yaw.Text   = thePacket.getFieldValue(dataFieldEnum.GARVEZA_YAW).ToString ("f3");

                angRateDataControl1.textBox_x.Text      = thePacket.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString ("f3");
                angRateDataControl1.textBox_y.Text      = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString ("f3");
                angRateDataControl1.textBox_z.Text      = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString ("f3");

                accelDataControl1.textBox_x.Text        = thePacket.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString ("f4");
                accelDataControl1.textBox_y.Text        = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString ("f4");
                accelDataControl1.textBox_z.Text        = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4");

                magDataControl1.textBox_x.Text          = thePacket.getFieldValue(dataFieldEnum.GARVEZA_X_MAG).ToString("f5");
                magDataControl1.textBox_y.Text          = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Y_MAG).ToString("f5");
                magDataControl1.textBox_z.Text          = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Z_MAG).ToString("f5");

                boardTempDataControl1.textBox_x.Text    = thePacket.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP).ToString("f3");
                gpsItowDataControl1.textBox_x.Text      = thePacket.getFieldValue(dataFieldEnum.GARVEZA_GPS_ITOW).ToString("g");

                bitDataControl1.setBITS((ushort)thePacket.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
            }
            catch (InvalidBasePacketException)
            {
            }
        }
        #endregion
	}
}
