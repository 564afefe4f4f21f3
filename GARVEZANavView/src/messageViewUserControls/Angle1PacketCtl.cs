/*
 * Shows the decoded fields of an angle1 packet as text in a grid of child data controls and a BIT
 * status panel. It follows the same flow as the angle0 view, with two differences: the
 * garvezaPacket_angle1 wrapper also receives a model string, and the time panel shows
 * GARVEZA_TIME_ITOW. The constructor builds the children through InitializeComponent, then sets
 * the temperature title and the BIT row labels. UpdateEngUnitDisplay writes formatted field values
 * into the child text boxes, and ClearEngUnitDisplay empties them.
 */
using System.Drawing;
using System.Windows.Forms;
using navView.dataPacketUserControls;
using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	public class Angle1PacketCtl : UserControl, engUnitInerface
	{
		private angRateDataControl angRateDataControl1;
		private accelDataControl accelDataControl1;
		private magDataControl magDataControl1;
		private BITDataControl bitDataControl1;
        private Label lblAngle1;
		private angleMagDataControl angleMagDataControl1;
        private timeDataControl timeDataControl1;
		/// <summary>
		/// The constructor titles this "Rate Temp" with a single X label, matching the one
		/// temperature field written to it.
		/// </summary>
		private boardTempDataControl boardTempDataControl1;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Angle1PacketCtl()
        {
            // Must come before the calls below, which use child controls that only exist once this
            // has run.
            InitializeComponent();

            boardTempDataControl1.setTitle("Rate Temp");
            boardTempDataControl1.setLabels("X");

            //clear all BIT status lines first
            bitDataControl1.setBitsInvisible();

            int i;
            string tstr;
            int j = 0;
            // Labels each of the 16 BIT positions whose name is not "reserved". i is the bit index
            // and j the next free display row, so skipped bits leave no gaps: if bits 0, 1 and 3
            // are shown, they fill rows 0, 1 and 2.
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
            this.angRateDataControl1 = new navView.dataPacketUserControls.angRateDataControl();
            this.accelDataControl1 = new navView.dataPacketUserControls.accelDataControl();
            this.magDataControl1 = new navView.dataPacketUserControls.magDataControl();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.lblAngle1 = new System.Windows.Forms.Label();
            this.angleMagDataControl1 = new navView.dataPacketUserControls.angleMagDataControl();
            this.timeDataControl1 = new navView.dataPacketUserControls.timeDataControl();
            this.boardTempDataControl1 = new navView.dataPacketUserControls.boardTempDataControl();
            this.SuspendLayout();
            // 
            // angRateDataControl1
            // 
            this.angRateDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.angRateDataControl1.Location = new System.Drawing.Point(244, 40);
            this.angRateDataControl1.Name = "angRateDataControl1";
            this.angRateDataControl1.Size = new System.Drawing.Size(244, 136);
            this.angRateDataControl1.TabIndex = 1;
            // 
            // accelDataControl1
            // 
            this.accelDataControl1.Location = new System.Drawing.Point(16, 176);
            this.accelDataControl1.Name = "accelDataControl1";
            this.accelDataControl1.Size = new System.Drawing.Size(224, 136);
            this.accelDataControl1.TabIndex = 2;
            // 
            // magDataControl1
            // 
            this.magDataControl1.Location = new System.Drawing.Point(244, 176);
            this.magDataControl1.Name = "magDataControl1";
            this.magDataControl1.Size = new System.Drawing.Size(244, 136);
            this.magDataControl1.TabIndex = 3;
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(492, 40);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(172, 272);
            this.bitDataControl1.TabIndex = 4;
            // 
            // lblAngle1
            // 
            this.lblAngle1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAngle1.Location = new System.Drawing.Point(16, 8);
            this.lblAngle1.Name = "lblAngle1";
            this.lblAngle1.Size = new System.Drawing.Size(160, 20);
            this.lblAngle1.TabIndex = 9;
            this.lblAngle1.Text = "Angle1 Packet";
            // 
            // angleMagDataControl1
            // 
            this.angleMagDataControl1.Location = new System.Drawing.Point(16, 40);
            this.angleMagDataControl1.Name = "angleMagDataControl1";
            this.angleMagDataControl1.Size = new System.Drawing.Size(224, 136);
            this.angleMagDataControl1.TabIndex = 10;
            // 
            // timeDataControl1
            // 
            this.timeDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeDataControl1.Location = new System.Drawing.Point(16, 312);
            this.timeDataControl1.Name = "timeDataControl1";
            this.timeDataControl1.Size = new System.Drawing.Size(224, 76);
            this.timeDataControl1.TabIndex = 11;
            // 
            // boardTempDataControl1
            // 
            this.boardTempDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boardTempDataControl1.Location = new System.Drawing.Point(244, 312);
            this.boardTempDataControl1.Name = "boardTempDataControl1";
            this.boardTempDataControl1.Size = new System.Drawing.Size(244, 76);
            this.boardTempDataControl1.TabIndex = 12;
            // 
            // Angle1PacketCtl
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.boardTempDataControl1);
            this.Controls.Add(this.timeDataControl1);
            this.Controls.Add(this.angleMagDataControl1);
            this.Controls.Add(this.lblAngle1);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.magDataControl1);
            this.Controls.Add(this.accelDataControl1);
            this.Controls.Add(this.angRateDataControl1);
            this.Name = "Angle1PacketCtl";
            this.Size = new System.Drawing.Size(692, 396);
            this.ResumeLayout(false);

		}
		#endregion

        #region IEngUnitControl Members

        /// <summary>
        /// Empties every child panel, including the time panel that replaces the angle0 view's GPS
        /// time panel.
        /// </summary>
        public void ClearEngUnitDisplay()
        {
            angleMagDataControl1.Clear();
            angRateDataControl1.Clear();
            accelDataControl1.Clear();
            magDataControl1.Clear();
            bitDataControl1.Clear();
            timeDataControl1.Clear();
            boardTempDataControl1.Clear();
        }

        /// <summary>
        /// Unlike the angle0 view, this passes the model string through to the garvezaPacket_angle1
        /// constructor. A null packet returns at once and keeps the old values.
        /// </summary>
        public void UpdateEngUnitDisplay(packet rxPacket, string dmuModel)
        {
            if (rxPacket == null) return;

			try
			{
                // An InvalidBasePacketException from the wrapper is swallowed below, so a rejected
                // packet updates nothing.
                garvezaPacket_angle1 thePacket = new garvezaPacket_angle1(rxPacket, dmuModel);

				// Angles, rates and temperature use three decimals, acceleration four and
				// magnetometer five; for example, 1.25 shows as 1.250 here under a dot-decimal
				// culture.
				angleMagDataControl1.    textBox_roll.Text  = thePacket.getFieldValue(dataFieldEnum.GARVEZA_ROLL).ToString("f3");
                angleMagDataControl1.   textBox_pitch.Text  = thePacket.getFieldValue(dataFieldEnum.GARVEZA_PITCH).ToString("f3");
                angleMagDataControl1.     textBox_yaw.Text  = thePacket.getFieldValue(dataFieldEnum.GARVEZA_YAW).ToString("f3");

                angRateDataControl1.         textBox_x.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString("f3");
                angRateDataControl1.         textBox_y.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString("f3");
                angRateDataControl1.         textBox_z.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString("f3");

                accelDataControl1.           textBox_x.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString("f4");
                accelDataControl1.           textBox_y.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString("f4");
                accelDataControl1.           textBox_z.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4");

                magDataControl1.             textBox_x.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_X_MAG).ToString("f5");
                magDataControl1.             textBox_y.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Y_MAG).ToString("f5");
                magDataControl1.             textBox_z.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_Z_MAG).ToString("f5");

                // General format, so the time of week appears without fixed decimals.
                timeDataControl1.            textBox_x.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_TIME_ITOW).ToString("g");

                boardTempDataControl1.       textBox_x.Text = thePacket.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP).ToString("f3");

                // The value is cast to ushort to give the 16-bit word whose bit positions the
                // constructor labeled.
                bitDataControl1.setBITS((ushort)thePacket.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
			}
			catch (InvalidBasePacketException)
			{
			}
        }
        /// <summary>
        /// Passes an empty string as the model to the wrapper. Otherwise it repeats the mapping
        /// above, so both overloads must be edited together.
        /// </summary>
        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            if (rxPacket == null) return;

            try
            {
                garvezaPacket_angle1 thePacket = new garvezaPacket_angle1(rxPacket, "");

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

                timeDataControl1.textBox_x.Text         = thePacket.getFieldValue(dataFieldEnum.GARVEZA_TIME_ITOW).ToString("g");

                boardTempDataControl1.textBox_x.Text    = thePacket.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP).ToString("f3");

                bitDataControl1.setBITS((ushort)thePacket.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
            }
            catch (InvalidBasePacketException)
            {
            }
        }
        #endregion
    }
}
