/*
 * Shows the raw accelerometer, angular-rate and pressure/OAT readings from a navigation data
 * packet, with their temperature channels and the built-in-test status word, in volts or counts.
 * Six genericDataControlXYZ panels and a bit panel are sized and titled in the constructor.
 * UpdateEngUnitDisplay fills each panel on every received packet, through msgViewGeneralLib, from
 * one field array. UpdateProductConfigFields only stores the config and unit choice and raises
 * flags. UpdateFactoryDisplayUnits then redraws values and unit text and clears the flags, so
 * these calls must come in that order.
 */
using System.Windows.Forms;

using GARVEZA.NavView;

namespace GARVEZA.NavView.messageViewUserControls
{
    public partial class Factory5PacketCtl : UserControl, factoryEngUnitInterface, engUnitInerface
    {
        /// <summary>
        /// Raised by each non-null config update and cleared only by UpdateFactoryDisplayUnits.
        /// </summary>
        bool unitsHaveChanged = false;
        /// <summary>
        /// Records whether the latest config brought a different architecture. Nothing here reads
        /// it except to clear it.
        /// </summary>
        bool prodFieldsHaveChanged = false;
        /// <summary>
        /// Handed to msgViewGeneralLib on every update. Replaced only through the private
        /// UpdateProductConfigFields overload.
        /// </summary>
        Garveza.packetLib.productConfigFields m_productFields = new Garveza.packetLib.productConfigFields();
        /// <summary>
        /// Starts false, unlike the volts default of the four-panel control, so this one first
        /// shows counts.
        /// </summary>
        bool useUnitsInVolts = false;

        /// <summary>
        /// Row order in each array must match the panel's rows. Its length must match that panel's
        /// setNumValues and the count passed to msgViewGeneralLib, here 3 for fields1 through
        /// fields5.
        /// </summary>
        Garveza.packetLib.dataFieldEnum[] fields1 = new Garveza.packetLib.dataFieldEnum[] { (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS };
        Garveza.packetLib.dataFieldEnum[] fields2 = new Garveza.packetLib.dataFieldEnum[] { (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS };
        /// <summary>
        /// Three different quantities share one panel, so they are labelled static, dynamic and OAT
        /// in this order.
        /// </summary>
        Garveza.packetLib.dataFieldEnum[] fields3 = new Garveza.packetLib.dataFieldEnum[] { (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_STATIC_PRESSURE_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_OAT_COUNTS };
        Garveza.packetLib.dataFieldEnum[] fields4 = new Garveza.packetLib.dataFieldEnum[] { (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS };
        Garveza.packetLib.dataFieldEnum[] fields5 = new Garveza.packetLib.dataFieldEnum[] { (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS };
        /// <summary>
        /// Only two entries, matching setNumValues(2) and the two labels on pressureTempCounts.
        /// </summary>
        Garveza.packetLib.dataFieldEnum[] fields6 = new Garveza.packetLib.dataFieldEnum[] { (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP_COUNTS };

        public Factory5PacketCtl()
        {
            InitializeComponent();

            //-------------------//
            // SENSOR NAMES
            accelCounts.setNumValues(3);
            // Titles are set once here; setAllUnits changes only the unit text, so titles stay the
            // same in volts and in counts.
            accelCounts.setTitle("Accels");

            rateCounts.setNumValues(3);
            rateCounts.setTitle("Rates");

            pressureCounts.setNumValues(3);
            pressureCounts.setTitle("Pressures and OAT");
            // These labels must stay aligned with fields3.
            pressureCounts.setLabel("static", "dynamic", "OAT");

            accelTempCounts.setNumValues(3);
            accelTempCounts.setTitle("Accel Temps");

            rateTempCounts.setNumValues(3);
            rateTempCounts.setTitle("Rate Temps");

            pressureTempCounts.setNumValues(2);
            pressureTempCounts.setTitle("Pressure Temps");
            pressureTempCounts.setLabel("static", "dynamic");

            // The literal false matches the field's starting value; if that default changes, this
            // call must change with it.
            setAllUnits(false);  // Set starting units

            // Set Bits
            bitDataControl1.setBitsInvisible();
            // j advances only for labels that are kept, giving consecutive rows to the
            // non-reserved bits.
            int tempIndex; string tempString; int j = 0;
            for (tempIndex = 0; tempIndex < 16; tempIndex++)
            {
                // Loops over all 16 positions of the status word, which setBITS later receives as
                // a ushort.
                tempString = navViewLib.masterBitStatusEnumToString(tempIndex);
                if (tempString != "reserved")
                {
                    // The bit number and the row number part once a reserved bit is skipped. With
                    // bit 5 reserved, bit 6 would fill row 5.
                    bitDataControl1.setLabel(tempIndex, tempString, j++);
                }
            }
        }

        /// <summary>
        /// Touches only the unit text of all six panels; the values are converted in
        /// msgViewGeneralLib.
        /// </summary>
        private void setAllUnits(bool inVolts)
        {
            if (inVolts)       // Volts
            {
                accelCounts.setUnits("Volts");
                rateCounts.setUnits("Volts");
                pressureCounts.setUnits("Volts");
                accelTempCounts.setUnits("Volts");
                rateTempCounts.setUnits("Volts");
                pressureTempCounts.setUnits("Volts");
            }
            else     // counts
            {
                accelCounts.setUnits("Counts");
                rateCounts.setUnits("Counts");
                pressureCounts.setUnits("Counts");
                accelTempCounts.setUnits("Counts");
                rateTempCounts.setUnits("Counts");
                pressureTempCounts.setUnits("Counts");
            }
        }

        #region factoryEngUnitInterface Members

        public void ClearEngUnitDisplay()
        {
            accelCounts.Clear();
            rateCounts.Clear();
            pressureCounts.Clear();
            accelTempCounts.Clear();
            rateTempCounts.Clear();
            pressureTempCounts.Clear();
            bitDataControl1.Clear();
        }

        /// <summary>
        /// A null packet is dropped. A non-null one that is not a navDataPacket makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public void UpdateEngUnitDisplay(Garveza.packetLib.packet rxPacket)
        {
            if (rxPacket == null)
            {
                return;
            }

            Garveza.packetLib.navDataPacket tempPacket = new Garveza.packetLib.navDataPacket();
            tempPacket = (Garveza.packetLib.navDataPacket)rxPacket;

            msgViewGeneralLib.msgViewGenericUpdate(tempPacket, accelCounts, 3, this.fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(tempPacket, rateCounts, 3, this.fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(tempPacket, pressureCounts, 3, this.fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(tempPacket, accelTempCounts, 3, this.fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(tempPacket, rateTempCounts, 3, this.fields5, m_productFields, useUnitsInVolts);
            // Count 2 pairs with the two-entry fields6 array.
            msgViewGeneralLib.msgViewGenericUpdate(tempPacket, pressureTempCounts, 2, this.fields6, m_productFields, useUnitsInVolts);

            // The status value is narrowed to 16 bits for the bit panel.
            bitDataControl1.setBITS((ushort)tempPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_BIT_STATUS));
        }

        /// <summary>
        /// Here useUnitsInVolts is the parameter, not the field. No packet is given, so the
        /// recompute relies only on the panels and m_productFields.
        /// </summary>
        public void UpdateFactoryDisplayCurrentValues(bool useUnitsInVolts)
        {
            msgViewGeneralLib.msgViewGenericUpdateUnits(accelCounts, 3, this.fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(rateCounts, 3, this.fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(pressureCounts, 3, this.fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(accelTempCounts, 3, this.fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(rateTempCounts, 3, this.fields5, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(pressureTempCounts, 2, this.fields6, m_productFields, useUnitsInVolts);
        }

        /// <summary>
        /// Only a prior config update can make this do anything. Values are recomputed before the
        /// unit text changes, and then both flags are reset.
        /// </summary>
        public void UpdateFactoryDisplayUnits()
        {
            if ((unitsHaveChanged == false) && (prodFieldsHaveChanged == false))
            {
                return;
            }

            if (unitsHaveChanged)
            {
                UpdateFactoryDisplayCurrentValues(useUnitsInVolts);
                setAllUnits(useUnitsInVolts);
            }
            // Reset after the redraw, so an exception in the redraw leaves the flag raised.
            if (unitsHaveChanged)
            {
                unitsHaveChanged = false;
            }

            // Besides being cleared, this flag changes nothing on screen.
            if (prodFieldsHaveChanged)
            {
                prodFieldsHaveChanged = false;
            }
        }
        #endregion

        /// <summary>
        /// Passes the stored config back in, so the architecture check finds no change and only the
        /// units flag rises.
        /// </summary>
        public void UpdateProductConfigFields(bool useUnitsVolts)
        {
            UpdateProductConfigFields(m_productFields, useUnitsVolts);
        }

        /// <summary>
        /// Keeps the current units and takes the new config.
        /// </summary>
        public void UpdateProductConfigFields(Garveza.packetLib.productConfigFields prodValue)
        {
            UpdateProductConfigFields(prodValue, useUnitsInVolts);
        }

        /// <summary>
        /// Both public overloads end here. A null config returns before any state changes.
        /// Otherwise unitsHaveChanged is set even when the units and config are unchanged.
        /// </summary>
        private void UpdateProductConfigFields(Garveza.packetLib.productConfigFields prodValue, bool useUnitsVolts)
        {
            if (prodValue == null)
            {
                return;
            }
            unitsHaveChanged = true;

            // Compares old and new architecture, so it has to come before the assignment below.
            if (m_productFields.architecture == prodValue.architecture)
                prodFieldsHaveChanged = false;
            else
                prodFieldsHaveChanged = true;

            m_productFields = prodValue;
            useUnitsInVolts = useUnitsVolts;
        }
    }
}
