/*
 * Shows one received Scaled Sensor 3 packet as engineering units, using the child display controls
 * that the designer part of this class lays out. The constructor gives each child its value count,
 * title, units and labels, and fills in the BIT control's labels. For each packet,
 * UpdateEngUnitDisplay passes each child through msgViewGeneralLib.msgViewGenericUpdate with the
 * stored product config and volts flag. It then writes formatted field values read through a
 * garvezaPacket_scaledSensor3 wrapper. UpdateProductConfigFields replaces the shared config and
 * flag that later updates read, and ClearEngUnitDisplay blanks the children.
 */
using System.Windows.Forms;

using Garveza.packetLib;
using navView.dataPacketUserControls;

namespace GARVEZA.NavView.messageViewUserControls
{
    /// <summary>
    /// This user control displays the Scaled Sensor #3 Packet
    /// </summary>
    public partial class ScaledSensor3PacketCtl : UserControl, engUnitInerface
    {
        #region fields
        /// <summary>
        /// Set to true by each config update that gets past the null check in the private
        /// UpdateProductConfigFields.
        /// </summary>
        private bool unitsHaveChanged = false;
        /// <summary>
        /// True when the most recently accepted config has a different architecture from the config
        /// it replaced, as compared with the == operator.
        /// </summary>
        private bool prodFieldsHaveChanged = false;
        /// <summary>
        /// The prodduct's config fields
        /// </summary>
        private productConfigFields m_productFields = new productConfigFields();
        /// <summary>
        /// Passed to every msgViewGenericUpdate call; it starts true and changes only through
        /// UpdateProductConfigFields.
        /// </summary>
        private bool useUnitsInVolts = true;

        private dataFieldEnum[] fields1 = new dataFieldEnum[] { (dataFieldEnum)0, (dataFieldEnum)1, (dataFieldEnum)2 };
        private dataFieldEnum[] fields2 = new dataFieldEnum[] { (dataFieldEnum)3, (dataFieldEnum)4, (dataFieldEnum)5 };
        /// <summary>
        /// Pressure field IDs in the same order as the pressures control's labels: static, dynamic,
        /// pressure altitude, calibrated airspeed.
        /// </summary>
        private dataFieldEnum[] fields3 = new dataFieldEnum[] { dataFieldEnum.GARVEZA_STATIC_PRESSURE, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE, dataFieldEnum.GARVEZA_ALTITUDE_PRESSURE, dataFieldEnum.GARVEZA_AIRSPEED_CALIBRATED };
        /// <summary>
        /// External accelerometer field IDs in X, Y, Z order, passed with the accelExt control.
        /// </summary>
        private dataFieldEnum[] fields4 = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_ACCEL_EXT, dataFieldEnum.GARVEZA_Y_ACCEL_EXT, dataFieldEnum.GARVEZA_Z_ACCEL_EXT };
        /// <summary>
        /// Magnetometer field IDs in X, Y, Z order.
        /// </summary>
        private dataFieldEnum[] fields5 = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_MAG, dataFieldEnum.GARVEZA_Y_MAG, dataFieldEnum.GARVEZA_Z_MAG };
        private dataFieldEnum[] fields6 = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_RATE_TEMP, dataFieldEnum.GARVEZA_Y_RATE_TEMP, dataFieldEnum.GARVEZA_Z_RATE_TEMP, dataFieldEnum.GARVEZA_OAT };
        private dataFieldEnum[] fields7 = new dataFieldEnum[] { dataFieldEnum.GARVEZA_MAG_TEMP, dataFieldEnum.GARVEZA_BOARD_TEMP, dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP };
        private dataFieldEnum[] fields8 = new dataFieldEnum[] { dataFieldEnum.GARVEZA_COUNTER };
        #endregion Fields

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ScaledSensor3PacketCtl()
        {
            // Must run first, because the child controls configured below are created in
            // InitializeComponent and are null until it runs.
            InitializeComponent();

            //Setup the Generic Data Control for Accels
            genericDataControl_accels.setNumValues(3);
            genericDataControl_accels.setTitle("Accels");
            genericDataControl_accels.setUnits("G");

            //Setup the Generic Data Control for Rates
            genericDataControl_angRates.setNumValues(3);
            genericDataControl_angRates.setTitle("Rates");
            genericDataControl_angRates.setUnits("rad/s");

            //Setup the GenericDataControl for Pressures
            genericDataControl_pressures.setNumValues(4);
            genericDataControl_pressures.setTitle("Pressures");
            // Gives one unit per value, matching setNumValues(4) above, whereas most other
            // controls pass a single unit string.
            genericDataControl_pressures.setUnits("kPA", "kPA", "m", "m/s");
            genericDataControl_pressures.setLabel("static", "dynamic", "pr altitude", "cal airspeed");
            //Setup the Generic Data Control for Accel Extern
            genericDataControl_accelExt.setNumValues(3);
            genericDataControl_accelExt.setTitle("Accel Ext");
            genericDataControl_accelExt.setUnits("G");

            //Setup the Generic Data Control for Mags
            genericDataControl_mags.setNumValues(3);
            genericDataControl_mags.setTitle("Mags");
            genericDataControl_mags.setUnits("Gauss");

            //Setup the Generic Data Control for Rate Temps
            genericDataControl_rateTemps.setNumValues(4);
            genericDataControl_rateTemps.setTitle("Rate Temps");
            genericDataControl_rateTemps.setUnits("deg C");
            // X, Y, Z then OAT, the same order in which the rate-temperature values are written in
            // UpdateEngUnitDisplay.
            genericDataControl_rateTemps.setLabel("X", "Y", "Z", "OAT");

            //Setup the Generic Data Control for Temps
            genericDataControl_temps.setNumValues(4);
            genericDataControl_temps.setTitle("Other Temps");
            genericDataControl_temps.setUnits("deg C");
            // Names the four temperature sources in the order the temps values are written in
            // UpdateEngUnitDisplay.
            genericDataControl_temps.setLabel("mag temp", "board temp", "staticPr temp", "dynamicPr temp");

            //Setup the Generic Data Control for the BITS
            bitDataControl1.setBitsInvisible();
            // Walks all 16 BIT status indices. idx is the bit being labelled, and labelIdx is the
            // next free display slot in the BIT control.
            for (int idx = 0, labelIdx = 0; idx < 16; ++idx)
            {
                string label;
                label = navViewLib.masterBitStatusEnumToString(idx);
                // Uses an exact, case-sensitive string match, so only labels spelled exactly
                // "reserved" get no slot.
                if (label != "reserved")
                {
                    // labelIdx advances only for a kept bit, so visible labels pack into
                    // consecutive slots. For example, if bit 2 were reserved, bit 3 would take
                    // slot 2.
                    bitDataControl1.setLabel(idx, label, labelIdx++);
                }
            }

        }
        #endregion Constructor

        #region public methods

        /// <summary>
        /// Clears the Engineering Unit Display
        /// </summary>
        public void ClearEngUnitDisplay()
        {
            // Blanks all nine data children; the lbls3 title label keeps its text.
            genericDataControl_accels.Clear();
            genericDataControl_angRates.Clear();
            genericDataControl_pressures.Clear();
            genericDataControl_accelExt.Clear();
            genericDataControl_mags.Clear();
            genericDataControl_rateTemps.Clear();
            genericDataControl_temps.Clear();
            packetCountDataControl1.Clear();
            bitDataControl1.Clear();
        }

        /// <summary>
        /// Updates the scaledSensor3 packet user control
        /// </summary>
        /// <param name="rxPacket">The packet to use to update the display</param>
        /// <param name="dmuModel">The dmu's model number</param>
        public void UpdateEngUnitDisplay(packet rxPacket, string dmuModel)
        {
            // A null packet returns at once and leaves the previous values on screen.
            if (rxPacket == null)
            {
                return;
            }
            navDataPacket pkt = new navDataPacket();
            // The explicit cast throws InvalidCastException if rxPacket is not a navDataPacket,
            // and it does so before any control has changed.
            pkt = (navDataPacket)rxPacket;
            // Each call reads m_productFields and useUnitsInVolts at the moment of the call, so a
            // config change made through UpdateProductConfigFields shows from the next packet
            // onward.
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_accels, 3, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_angRates, 3, fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_pressures, 3, fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_accelExt, 3, fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_mags, 1, fields5, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_rateTemps, 1, fields5, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_temps, 1, fields5, m_productFields, useUnitsInVolts);

            // Narrows the BIT status to a 16-bit value, one bit per index 0 to 15 that the
            // constructor labelled.
            bitDataControl1.setBITS((ushort)pkt.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));

            // Wraps the same received packet so the scaled values written by the setValues calls
            // below can be read by field ID.
            garvezaPacket_scaledSensor3 mypkt = new garvezaPacket_scaledSensor3(rxPacket);
            // Fixed-point format strings set the number of decimals shown. For example, 9.80665
            // formatted with "f3" shows as 9.807. Accels use four places and angular rates use
            // three.
            genericDataControl_accels.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString("f4"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString("f4"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4"));
            genericDataControl_angRates.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString("f3"));
            genericDataControl_pressures.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_STATIC_PRESSURE).ToString("f4"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE).ToString("f4"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_ALTITUDE_PRESSURE).ToString("f4"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_AIRSPEED_CALIBRATED).ToString("f4"));
            genericDataControl_accelExt.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL_EXT).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL_EXT).ToString("f4"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL_EXT).ToString("f4"));
            // Magnetometer values use five places, the finest precision in this control.
            genericDataControl_mags.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_X_MAG).ToString("f5"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Y_MAG).ToString("f5"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Z_MAG).ToString("f5"));
            genericDataControl_rateTemps.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Y_RATE_TEMP).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Z_RATE_TEMP).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_OAT).ToString("f3"));
            genericDataControl_temps.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_MAG_TEMP).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_BOARD_TEMP).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP).ToString("f3"));

            // Uses the default ToString, so the counter shows with no fixed decimal count.
            packetCountDataControl1.setValue(mypkt.getFieldValue(dataFieldEnum.GARVEZA_COUNTER).ToString());

            //Update the BIT display
            bitDataControl1.setBITS((ushort)mypkt.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));

        }

        /// <summary>
        /// Updates the scaledSensor3 packet user control
        /// </summary>
        /// <param name="rxPacket">The packet to use to update the display</param>
        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            // Takes the same steps as the two-argument overload, for callers that have no model
            // string; a null packet likewise leaves the display unchanged.
            if (rxPacket == null)
            {
                return;
            }
            navDataPacket pkt = new navDataPacket();
            pkt = (navDataPacket)rxPacket;
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_accels, 3, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_angRates, 3, fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_pressures, 3, fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_accelExt, 3, fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_mags, 1, fields5, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_rateTemps, 1, fields5, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(pkt, this.genericDataControl_temps, 1, fields5, m_productFields, useUnitsInVolts);

            bitDataControl1.setBITS((ushort)pkt.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));

            garvezaPacket_scaledSensor3 mypkt = new garvezaPacket_scaledSensor3(rxPacket);
            genericDataControl_accels.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString("f4"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString("f4"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4"));
            genericDataControl_angRates.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString("f3"));
            genericDataControl_pressures.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_STATIC_PRESSURE).ToString("f4"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE).ToString("f4"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_ALTITUDE_PRESSURE).ToString("f4"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_AIRSPEED_CALIBRATED).ToString("f4"));
            genericDataControl_accelExt.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL_EXT).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL_EXT).ToString("f4"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL_EXT).ToString("f4"));
            genericDataControl_mags.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_X_MAG).ToString("f5"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Y_MAG).ToString("f5"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Z_MAG).ToString("f5"));
            genericDataControl_rateTemps.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Y_RATE_TEMP).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_Z_RATE_TEMP).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_OAT).ToString("f3"));
            genericDataControl_temps.setValues(mypkt.getFieldValue(dataFieldEnum.GARVEZA_MAG_TEMP).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_BOARD_TEMP).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP).ToString("f3"),
                                                mypkt.getFieldValue(dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP).ToString("f3"));

            packetCountDataControl1.setValue(mypkt.getFieldValue(dataFieldEnum.GARVEZA_COUNTER).ToString());

            //Update the BIT display
            bitDataControl1.setBITS((ushort)mypkt.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
        }

        /// <summary>
        /// Update the product's fields.
        /// </summary>
        /// <param name="useUnitsVolts"></param>
        public void UpdateProductConfigFields(bool useUnitsVolts)
        {
            // Keeps the stored config and replaces only the volts flag. m_productFields can't be
            // null here, because it starts non-null and is only ever replaced by a non-null value.
            UpdateProductConfigFields(m_productFields, useUnitsVolts);
        }

        /// <summary>
        /// Update the product's fields.
        /// </summary>
        /// <param name="prodValue"></param>
        public void UpdateProductConfigFields(productConfigFields prodValue)
        {
            // Keeps the current volts flag and replaces only the config.
            UpdateProductConfigFields(prodValue, useUnitsInVolts);
        }

        private void UpdateProductConfigFields(productConfigFields prodValue, bool useUnitsVolts)
        {
            // A null config is ignored as a whole, so the volts flag passed with it is not applied
            // either.
            if (prodValue == null)
            {
                return;
            }
            unitsHaveChanged = true;
            // Must run before the assignment below; otherwise it would compare prodValue with
            // itself and always report no change.
            prodFieldsHaveChanged = !(m_productFields.architecture == prodValue.architecture);
            m_productFields = prodValue;
            useUnitsInVolts = useUnitsVolts;
        }

        #endregion Public Methods

    }
}
