/*
 * Shows one decoded scaled-sensor-0 packet as text in a grid of child data controls laid out by
 * the designer partial. The constructor labels the bit-status panel once. After that,
 * ClearEngUnitDisplay empties each data control. Either UpdateEngUnitDisplay overload wraps the
 * received packet in garvezaPacket_scaledSensor0, reads each field by its dataFieldEnum key
 * through getFieldValue and writes the formatted value into the matching text box. The control
 * keeps nothing between calls except what its child controls display.
 */
using System.Windows.Forms;
using Garveza.packetLib;
using navView;

namespace GARVEZA.NavView.messageViewUserControls
{
    public partial class ScaledSensor0PacketCtl : UserControl, engUnitInerface
    {
        public ScaledSensor0PacketCtl()
        {
            InitializeComponent();
            this.bitDataControl1.setBitsInvisible();
            // row counts only the labels actually placed, so the kept bits fill consecutive rows
            // with no gaps: if bit 2 reads "reserved" while bits 0, 1 and 3 do not, bit 3 is
            // labelled in row 2.
            int row = 0;
            // Sixteen indices, one for each bit of the 16-bit status word that
            // UpdateEngUnitDisplay casts to ushort for setBITS.
            for (int i = 0; i < 16; i++)
            {
                string s = navViewLib.masterBitStatusEnumToString(i);
                if (s != "reserved")
                    this.bitDataControl1.setLabel(i, s, row++);
            }
        }

        /// <summary>
        /// Resets each data control but leaves the title label as it is; this is the way to blank
        /// the display, because a null packet in UpdateEngUnitDisplay leaves the old values
        /// showing.
        /// </summary>
        public void ClearEngUnitDisplay()
        {
            accelDataControl1.Clear();
            angRateDataControl1.Clear();
            magDataControl1.Clear();
            tempDataControl1.Clear();
            bitDataControl1.Clear();
            gpsItowDataControl1.Clear();
            boardTempDataControl1.Clear();
        }

        public void UpdateEngUnitDisplay(packet rxPacket, string dmuModel)
        {
            // A null packet returns at once, so whatever values were last written stay on screen.
            if (rxPacket == null) return;

            // The raw packet is wrapped anew on every call, and every field below is read from
            // this one wrapper.
            garvezaPacket_scaledSensor0 p = new garvezaPacket_scaledSensor0(rxPacket);

            // accels
            accelDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString("f4");
            // f4 gives fixed-point text with four decimals, rounded, so 0.98765 shows as "0.9877";
            // digits and decimal separator follow the current culture.
            accelDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString("f4");
            accelDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4");

            // angRates
            angRateDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString("f3");
            angRateDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString("f3");
            angRateDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString("f3");


            // mags
            magDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_X_MAG).ToString("f5");
            // The magnetometer axes get five decimals with f5, one more than the accelerometer and
            // two more than the rates and temperatures.
            magDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Y_MAG).ToString("f5");
            magDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Z_MAG).ToString("f5");

            tempDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP).ToString("f3");
            tempDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Y_RATE_TEMP).ToString("f3");
            tempDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Z_RATE_TEMP).ToString("f3");

            // General format drops trailing zeros, so a whole-number value such as 345600 shows as
            // "345600" with no decimal part.
            gpsItowDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_GPS_ITOW).ToString("g");

            boardTempDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_BOARD_TEMP).ToString("f3");

            // The status value is cast to ushort, which drops any fraction, and it is passed to
            // setBITS as one 16-bit word.
            bitDataControl1.setBITS((ushort)p.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
        }

        /// <summary>
        /// Both overloads fill the same text boxes with the same formats, so a format change made
        /// to one has to be repeated in the other to keep them matching.
        /// </summary>
        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            if (rxPacket == null) return;

            garvezaPacket_scaledSensor0 p = new garvezaPacket_scaledSensor0(rxPacket);

            // accels
            accelDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString("f4");
            accelDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString("f4");
            accelDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4");

            // angRates
            angRateDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString("f3");
            angRateDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString("f3");
            angRateDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString("f3");


            // mags
            magDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_X_MAG).ToString("f5");
            magDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Y_MAG).ToString("f5");
            magDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Z_MAG).ToString("f5");

            tempDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP).ToString("f3");
            tempDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Y_RATE_TEMP).ToString("f3");
            tempDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Z_RATE_TEMP).ToString("f3");

            gpsItowDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_GPS_ITOW).ToString("g");

            boardTempDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_BOARD_TEMP).ToString("f3");

            bitDataControl1.setBITS((ushort)p.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
        }
    } // end class ScaledSensor0PacketCtl
} // end namespace GARVEZA.NavView.messageViewUserControls
