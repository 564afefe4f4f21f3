/*
 * Shows one Angle4 packet's decoded values in the child panels that the designer half of this
 * partial class lays out. The constructor sets up the temperature panel for four readings and
 * labels the BIT panel from the master bit status names. Both UpdateEngUnitDisplay overloads wrap
 * the raw packet in garvezaPacket_angle4, read each field and write it as formatted text into the
 * panels' text boxes. ClearEngUnitDisplay empties every panel. A packet the wrapper rejects with
 * InvalidBasePacketException is ignored, so the panels keep their last values.
 */
using System;
using System.Windows.Forms;
using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
    public partial class Angle4PacketCtl : UserControl, engUnitInerface
    {
        public Angle4PacketCtl()
        {
            InitializeComponent();

            // Four values match the four labels below and the four strings passed to setValues in
            // both update methods.
            this.genericDataControl_temps.setNumValues(4);
            this.genericDataControl_temps.setUnits("deg C");
            this.genericDataControl_temps.setTitle("Rate Temp");
            this.genericDataControl_temps.setLabel("X Rate", "Y Rate", "Z Rate", "Mag");

            // All bit indicators start hidden, and the loop below then gives a label to each bit
            // whose name is not "reserved".
            this.bitDataControl1.setBitsInvisible(); // default to hidden

            int i;
            string s;
            int bitCount = 0;
            // Walks bit positions 0 to 15 of the 16-bit status word. bitCount is kept apart from i
            // so that labelled bits fill display slots in order with no gaps. For example, if only
            // bit 2 were "reserved", bit 3 would be given slot 2.
            for (i = 0; i < 16; i++)
            {
                s = navViewLib.masterBitStatusEnumToString(i);
                if (s != "reserved")
                {
                    this.bitDataControl1.setLabel(i, s, bitCount++);
                }
            }
        }
        #region display
        /// <summary>
        /// Clears all fields in the display.
        /// </summary>
        public void ClearEngUnitDisplay()
        {
            // Clears the panels without touching the layout; later updates overwrite the same text
            // boxes.
            angleTrueDataControl1.Clear();
            angRateDataControl1.Clear();
            accelDataControl1.Clear();
            magDataControl1.Clear();
            bitDataControl1.Clear();
            timeDataControl1.Clear();
            this.genericDataControl_temps.Clear();
                    }
        /// <summary>
        /// This overload passes the caller's dmuModel to the packet wrapper. The other overload
        /// repeats this exact field mapping, so any change made here must be mirrored there.
        /// </summary>
        public void UpdateEngUnitDisplay(packet rxPacket, string dmuModel)
        {
            // A null packet returns at once and leaves the current display unchanged.
            if (rxPacket == null)
                return;

            try
            {
                // If this constructor throws InvalidBasePacketException, no text box is updated,
                // because the catch below swallows the exception.
                garvezaPacket_angle4 packet = new garvezaPacket_angle4(rxPacket, dmuModel);
                // Precision differs by quantity: angles, rates and temperatures use three
                // decimals, acceleration uses four, magnetic field uses five, and time uses the
                // general format.
                angleTrueDataControl1.textBox_roll.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_ROLL).ToString("f3");
                angleTrueDataControl1.textBox_pitch.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_PITCH).ToString("f3");
                angleTrueDataControl1.textBox_yaw.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_YAW_TRUE).ToString("f3");

                angRateDataControl1.textBox_x.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString("f3");
                angRateDataControl1.textBox_y.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString("f3");
                angRateDataControl1.textBox_z.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString("f3");

                accelDataControl1.textBox_x.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString("f4");
                accelDataControl1.textBox_y.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString("f4");
                accelDataControl1.textBox_z.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4");

                magDataControl1.textBox_x.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_X_MAG).ToString("f5");
                magDataControl1.textBox_y.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_Y_MAG).ToString("f5");
                magDataControl1.textBox_z.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_Z_MAG).ToString("f5");

                timeDataControl1.textBox_x.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_TIME_ITOW).ToString("g");

                this.genericDataControl_temps.setValues(packet.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP).ToString("f3"),
                    packet.getFieldValue(dataFieldEnum.GARVEZA_Y_RATE_TEMP).ToString("f3"),
                    packet.getFieldValue(dataFieldEnum.GARVEZA_Z_RATE_TEMP).ToString("f3"),
                    packet.getFieldValue(dataFieldEnum.GARVEZA_MAG_TEMP).ToString("f3"));

                // The status value is cast to UInt16, which matches the 16 bit positions labelled
                // in the constructor.
                this.bitDataControl1.setBITS((UInt16)packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
                
            }
            catch (InvalidBasePacketException) { }
        }

        /// <summary>
        /// This overload is identical to the one above except that it gives the wrapper an empty
        /// model string.
        /// </summary>
        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            if (rxPacket == null)
                return;

            try
            {
                // The empty string here stands in place of the dmuModel argument taken by the
                // other overload.
                garvezaPacket_angle4 packet = new garvezaPacket_angle4(rxPacket,"");
                angleTrueDataControl1.textBox_roll.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_ROLL).ToString("f3");
                angleTrueDataControl1.textBox_pitch.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_PITCH).ToString("f3");
                angleTrueDataControl1.textBox_yaw.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_YAW_TRUE).ToString("f3");

                angRateDataControl1.textBox_x.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString("f3");
                angRateDataControl1.textBox_y.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString("f3");
                angRateDataControl1.textBox_z.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString("f3");

                accelDataControl1.textBox_x.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString("f4");
                accelDataControl1.textBox_y.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString("f4");
                accelDataControl1.textBox_z.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4");

                magDataControl1.textBox_x.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_X_MAG).ToString("f5");
                magDataControl1.textBox_y.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_Y_MAG).ToString("f5");
                magDataControl1.textBox_z.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_Z_MAG).ToString("f5");

                timeDataControl1.textBox_x.Text = packet.getFieldValue(dataFieldEnum.GARVEZA_TIME_ITOW).ToString("g");

                this.genericDataControl_temps.setValues(packet.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP).ToString("f3"),
                    packet.getFieldValue(dataFieldEnum.GARVEZA_Y_RATE_TEMP).ToString("f3"),
                    packet.getFieldValue(dataFieldEnum.GARVEZA_Z_RATE_TEMP).ToString("f3"),
                    packet.getFieldValue(dataFieldEnum.GARVEZA_MAG_TEMP).ToString("f3"));

                this.bitDataControl1.setBITS((UInt16)packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));

            }
            catch (InvalidBasePacketException) { }
        }
        #endregion
    }
}
