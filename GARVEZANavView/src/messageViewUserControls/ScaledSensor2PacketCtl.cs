/*
 * Shows one decoded scaled-sensor-2 packet: delta angle and delta velocity triples, a rolling
 * packet count and the bit-status word. The constructor configures the two generic three-value
 * panels and labels the bit panel. UpdateEngUnitDisplay then wraps each packet in
 * garvezaPacket_scaledSensor2 and pushes formatted strings into those panels.
 */
using System.Windows.Forms;
using Garveza.packetLib;
using navView;

namespace GARVEZA.NavView.messageViewUserControls
{
    public partial class ScaledSensor2PacketCtl : UserControl, engUnitInerface
    {
        public ScaledSensor2PacketCtl()
        {
            InitializeComponent();

            // Set to three values here because UpdateEngUnitDisplay always passes exactly three
            // strings, for x, y and z, to setValues.
            this.genericDataControl_deltaVel.setNumValues(3);
            this.genericDataControl_deltaVel.setTitle("Delta Velocity");
            this.genericDataControl_deltaVel.setUnits("delta m/s");

            this.genericDataControl_deltaAng.setNumValues(3);
            this.genericDataControl_deltaAng.setTitle("Delta Angle");
            this.genericDataControl_deltaAng.setUnits("delta rad");

            this.bitDataControl1.setBitsInvisible();
            // row advances only for bits that are not "reserved", so the labelled bits sit in
            // consecutive rows.
            int row = 0;
            for (int i = 0; i < 16; i++)
            {
                string s = navViewLib.masterBitStatusEnumToString(i);
                if (s != "reserved")
                    this.bitDataControl1.setLabel(i, s, row++);
            }
        }

        /// <summary>
        /// Clear this user control
        /// </summary>
        public void ClearEngUnitDisplay()
        {
            // Clears the four data controls; the titles and units set in the constructor are not
            // touched by this method.
            genericDataControl_deltaAng.Clear();
            genericDataControl_deltaVel.Clear();
            packetCountDataControl1.Clear();
            bitDataControl1.Clear();
        }

        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            // A null packet returns before anything is read, and the previous values remain
            // visible.
            if (rxPacket == null) return;

            // x, y and z are reused for both triples, so each triple must be sent to its panel
            // before the next one is read into them.
            double x, y, z;
            garvezaPacket_scaledSensor2 pkt = new garvezaPacket_scaledSensor2(rxPacket);

            // delt angles
            x = pkt.getFieldValue(dataFieldEnum.GARVEZA_X_DELTA_ANG);
            y = pkt.getFieldValue(dataFieldEnum.GARVEZA_Y_DELTA_ANG);
            z = pkt.getFieldValue(dataFieldEnum.GARVEZA_Z_DELTA_ANG);

            // f7 keeps seven decimals, so 0.000123456789 shows as "0.0001235".
            this.genericDataControl_deltaAng.setValues(x.ToString("f7"), y.ToString("f7"), z.ToString("f7"));

            // delta vel
            x = pkt.getFieldValue(dataFieldEnum.GARVEZA_X_DELTA_VEL);
            y = pkt.getFieldValue(dataFieldEnum.GARVEZA_Y_DELTA_VEL);
            z = pkt.getFieldValue(dataFieldEnum.GARVEZA_Z_DELTA_VEL);

            // Delta velocity gets eight decimals, so 0.000123456789 shows as "0.00012346".
            this.genericDataControl_deltaVel.setValues(x.ToString("f8"), y.ToString("f8"), z.ToString("f8"));

            // rolling packet count
            this.packetCountDataControl1.setValue(pkt.getFieldValue(dataFieldEnum.GARVEZA_COUNTER).ToString());

            // The status value is truncated to a ushort and passed to setBITS as one 16-bit word.
            bitDataControl1.setBITS((ushort)pkt.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));

        }
    } // end class ScaledSensor2PacketCtl
} // end namespace GARVEZA.NavView.messageViewUserControls
