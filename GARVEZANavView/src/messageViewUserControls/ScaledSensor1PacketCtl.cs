/*
 * Shows one decoded scaled-sensor-1 packet in child data controls. It follows the same order as
 * the other scaled-sensor views: the constructor labels the bit panel, and each
 * UpdateEngUnitDisplay call wraps the packet in garvezaPacket_scaledSensor1 and writes each field
 * as text. This layout has no magnetometer panel and no GPS time panel. It shows a packet counter
 * instead.
 */
using System.Windows.Forms;
using navView;
using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
    public partial class ScaledSensor1PacketCtl : UserControl, engUnitInerface
    {
        public ScaledSensor1PacketCtl()
        {
            InitializeComponent();
            this.bitDataControl1.setBitsInvisible();
            // Only bits whose name is not "reserved" get a row, and the rows are packed with no
            // gaps.
            int row = 0;
            for (int i = 0; i < 16; i++)
            {
                string s = navViewLib.masterBitStatusEnumToString(i);
                if (s != "reserved")
                    this.bitDataControl1.setLabel(i, s, row++);
            }
        }

        /// <summary>
        /// Blanks the six data controls, but the title label stays as it is.
        /// </summary>
        public void ClearEngUnitDisplay()
        {
            accelDataControl1.Clear();
            angRateDataControl1.Clear();
            tempDataControl1.Clear();
            bitDataControl1.Clear();
            boardTempDataControl1.Clear();
            packetCountDataControl1.Clear();
        }

        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            // A null packet changes nothing on screen.
            if (rxPacket == null) return;

            garvezaPacket_scaledSensor1 p = new garvezaPacket_scaledSensor1(rxPacket);

            // accels
            accelDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString("f4");
            accelDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString("f4");
            accelDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4");

            // angRates
            angRateDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString("f3");
            angRateDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString("f3");
            angRateDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString("f3");

            // The rate-sensor temperatures use three decimals, so 25.1234 shows as "25.123".
            tempDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP).ToString("f3");
            tempDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Y_RATE_TEMP).ToString("f3");
            tempDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.GARVEZA_Z_RATE_TEMP).ToString("f3");

            boardTempDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_BOARD_TEMP).ToString("f3");

            // The counter is shown in general format, which prints a whole number such as 1024
            // with no decimal part.
            packetCountDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.GARVEZA_COUNTER).ToString("g");

            // The status value is truncated to a ushort and handed to setBITS as a 16-bit word.
            bitDataControl1.setBITS((ushort)p.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
        }
    } // end class ScaledSensor1PacketCtl
} // end namespace GARVEZA.NavView.messageViewUserControls
