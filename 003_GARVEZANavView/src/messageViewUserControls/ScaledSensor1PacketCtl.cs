using System.Windows.Forms;
using navView;
using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
    public partial class ScaledSensor1PacketCtl : UserControl, engUnitInerface
    {
        /// <summary>
        /// Labels the status panel the same way as the other scaled sensor panels. Reserved bits
        /// stay hidden, and the shown labels fill consecutive rows.
        /// </summary>
        public ScaledSensor1PacketCtl()
        {
            InitializeComponent();
            this.bitDataControl1.setBitsInvisible();
            int row = 0;
            for (int i = 0; i < 16; i++)
            {
                string s = navViewLib.masterBitStatusEnumToString(i);
                if (s != "reserved")
                    this.bitDataControl1.setLabel(i, s, row++);
            }
        }

        /// <summary>
        /// Clears every panel that an update writes. This packet has no magnetometer or GPS time
        /// panels.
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
            // A null packet leaves the previous values on screen.
            if (rxPacket == null) return;

            garvezaPacket_scaledSensor1 p = new garvezaPacket_scaledSensor1(rxPacket);

            // accels
            accelDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.xAccelMps2).ToString("f4");
            accelDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.yAccelMps2).ToString("f4");
            accelDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.zAccelMps2).ToString("f4");

            // angRates
            angRateDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.xRateRadPerSec).ToString("f3");
            angRateDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.yRateRadPerSec).ToString("f3");
            angRateDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.zRateRadPerSec).ToString("f3");

            // x, y and z hold the rate sensor, accelerometer and magnetometer temperatures. The
            // magnetometer temperature is shown even though this panel has no magnetic field
            // readout.
            tempDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.angRateTemperature).ToString("f3");
            tempDataControl1.textBox_y.Text = p.getFieldValue(dataFieldEnum.accelTemperature).ToString("f3");
            tempDataControl1.textBox_z.Text = p.getFieldValue(dataFieldEnum.magTemperature).ToString("f3");

            boardTempDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.boardTemperature).ToString("f3");

            // "g" shows a whole-number count with no decimals.
            packetCountDataControl1.textBox_x.Text = p.getFieldValue(dataFieldEnum.packetCountA).ToString("g");

            bitDataControl1.setBITS((ushort)p.getFieldValue(dataFieldEnum.masterStatus));
        }
    } // end class ScaledSensor1PacketCtl
} // end namespace GARVEZA.NavView.messageViewUserControls
