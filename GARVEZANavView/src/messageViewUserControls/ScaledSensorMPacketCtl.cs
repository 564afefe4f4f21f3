/*
 * Displays one scaled sensor packet as engineering units: four accelerometer and angular-rate
 * x/y/z triplets, a board temperature and a 16-bit status word shown as labelled bits. The
 * constructor sets up the bit labels once. UpdateEngUnitDisplay wraps each received packet, reads
 * fields by their numeric dataFieldEnum values through fieldValue and writes formatted text into
 * the child controls. ClearEngUnitDisplay empties every child control.
 */
using System.Windows.Forms;

namespace GARVEZA.NavView.messageViewUserControls
{
    public partial class ScaledSensorMPacketCtl : UserControl, engUnitInerface
    {
        public ScaledSensorMPacketCtl()
        {
            InitializeComponent();
            // Runs before the labelling loop, so only bits given a label below are set up for
            // display.
            bitDataControl1.setBitsInvisible();

            // show only the status bits that are not reserved, packed in display order
            int displayIndex = 0;
            for (int bit = 0; bit < 16; bit++)
            {
                string bitName = navViewLib.masterBitStatusEnumToString(bit);
                if (bitName != "reserved")
                {
                    // displayIndex advances only for non-reserved bits, so the shown bits have no
                    // gaps; if bit 2 were reserved, bit 3 would take display slot 2.
                    bitDataControl1.setLabel(bit, bitName, displayIndex++);
                }
            }
        }

        public void ClearEngUnitDisplay()
        {
            accelDataControl1.Clear();
            angRateDataControl1.Clear();
            accelDataControl2.Clear();
            angRateDataControl2.Clear();
            accelDataControl3.Clear();
            angRateDataControl3.Clear();
            accelDataControl4.Clear();
            angRateDataControl4.Clear();
            boardTempDataControl1.Clear();
            bitDataControl1.Clear();
        }

        public void UpdateEngUnitDisplay(Garveza.packetLib.packet rxPacket)
        {
            // A null packet returns early and leaves the previous values on screen rather than
            // clearing them.
            if (ReferenceEquals(rxPacket, null))
            {
                return;
            }

            Garveza.packetLib.navDataPacket sensorPacket = new Garveza.packetLib.garvezaPacket_scaledSensorM(rxPacket);

            // Each call reads three consecutive fields: 121 fills x, y and z from 121, 122 and
            // 123. Each angular-rate triplet starts 3 fields after its accelerometer triplet, and
            // each group starts 14 fields after the one before.
            showXyz(sensorPacket, 121, "f4", accelDataControl1.textBox_x, accelDataControl1.textBox_y, accelDataControl1.textBox_z);
            showXyz(sensorPacket, 124, "f3", angRateDataControl1.textBox_x, angRateDataControl1.textBox_y, angRateDataControl1.textBox_z);
            showXyz(sensorPacket, 135, "f4", accelDataControl2.textBox_x, accelDataControl2.textBox_y, accelDataControl2.textBox_z);
            showXyz(sensorPacket, 138, "f3", angRateDataControl2.textBox_x, angRateDataControl2.textBox_y, angRateDataControl2.textBox_z);
            showXyz(sensorPacket, 149, "f4", accelDataControl3.textBox_x, accelDataControl3.textBox_y, accelDataControl3.textBox_z);
            showXyz(sensorPacket, 152, "f3", angRateDataControl3.textBox_x, angRateDataControl3.textBox_y, angRateDataControl3.textBox_z);
            showXyz(sensorPacket, 163, "f4", accelDataControl4.textBox_x, accelDataControl4.textBox_y, accelDataControl4.textBox_z);
            showXyz(sensorPacket, 166, "f3", angRateDataControl4.textBox_x, angRateDataControl4.textBox_y, angRateDataControl4.textBox_z);

            boardTempDataControl1.textBox_x.Text = fieldValue(sensorPacket, 169).ToString("f3");
            // The double is truncated to a 16-bit word, matching the 16 bits labelled in the
            // constructor.
            bitDataControl1.setBITS((ushort)fieldValue(sensorPacket, 172));
        }

        // writes three consecutive packet fields, starting at firstField, into the x, y and z boxes
        private static void showXyz(Garveza.packetLib.navDataPacket sensorPacket, int firstField, string format, Control xBox, Control yBox, Control zBox)
        {
            xBox.Text = fieldValue(sensorPacket, firstField).ToString(format);
            yBox.Text = fieldValue(sensorPacket, firstField + 1).ToString(format);
            zBox.Text = fieldValue(sensorPacket, firstField + 2).ToString(format);
        }

        private static double fieldValue(Garveza.packetLib.navDataPacket sensorPacket, int field)
        {
            // The int is cast straight to dataFieldEnum, so the numbers passed in must match that
            // enum's values.
            return sensorPacket.getFieldValue((Garveza.packetLib.dataFieldEnum)field);
        }
    }
}
