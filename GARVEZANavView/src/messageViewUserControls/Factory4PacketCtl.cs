/*
 * Shows the external-accelerometer and magnetometer readings from a navigation data packet, with
 * their temperatures and the built-in-test status word, in either volts or counts. The constructor
 * sizes and labels four genericDataControlXYZ panels and the bit panel. UpdateEngUnitDisplay then
 * fills them from each received packet through msgViewGeneralLib, using the field arrays, the
 * stored product config and the current unit choice. UpdateProductConfigFields only records a new
 * config or unit choice as flags. UpdateFactoryDisplayUnits must be called afterwards to redraw
 * values and titles and to clear those flags.
 */
using System.Windows.Forms;

using GARVEZA.NavView;

namespace GARVEZA.NavView.messageViewUserControls
{
    public partial class Factory4PacketCtl : UserControl, factoryEngUnitInterface, engUnitInerface
    {
        /// <summary>
        /// Raised by every accepted UpdateProductConfigFields call and cleared by
        /// UpdateFactoryDisplayUnits, which redraws only while it is true.
        /// </summary>
        bool unitsHaveChanged = false;
        /// <summary>
        /// True when the last accepted config's architecture differed from the stored one;
        /// UpdateFactoryDisplayUnits only clears it.
        /// </summary>
        bool prodFieldsHaveChanged = false;
        /// <summary>
        /// Passed to every msgViewGeneralLib call, and its architecture is compared with each
        /// incoming config.
        /// </summary>
        Garveza.packetLib.productConfigFields m_productFields = new Garveza.packetLib.productConfigFields();
        /// <summary>
        /// Starts true, so this control first shows volts; the constructor applies it through
        /// setAllUnits.
        /// </summary>
        bool useUnitsInVolts = true;

        /// <summary>
        /// Each array lists one panel's packet fields in row order. Its length must equal that
        /// panel's setNumValues and the count passed with it to msgViewGeneralLib, which is 3 for
        /// the first three arrays.
        /// </summary>
        Garveza.packetLib.dataFieldEnum[] fields1 = new Garveza.packetLib.dataFieldEnum[] { (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_X_ACCEL_EXT_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Y_ACCEL_EXT_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Z_ACCEL_EXT_COUNTS };
        Garveza.packetLib.dataFieldEnum[] fields2 = new Garveza.packetLib.dataFieldEnum[] { (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_X_MAG_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Y_MAG_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Z_MAG_COUNTS };
        Garveza.packetLib.dataFieldEnum[] fields3 = new Garveza.packetLib.dataFieldEnum[] { (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_X_ACCEL_EXT_TEMP_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Y_ACCEL_EXT_TEMP_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Z_ACCEL_EXT_TEMP_COUNTS };
        /// <summary>
        /// Four entries with board temperature last, matching the fourth label and setNumValues(4)
        /// on magTempCounts.
        /// </summary>
        Garveza.packetLib.dataFieldEnum[] fields4 = new Garveza.packetLib.dataFieldEnum[] { (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_X_MAG_TEMP_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Y_MAG_TEMP_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_Z_MAG_TEMP_COUNTS, (Garveza.packetLib.dataFieldEnum)Garveza.packetLib.dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS };

        public Factory4PacketCtl()
        {
            InitializeComponent();

            // SENSOR NAMES CAN BE CHANGED HERE
            //----------------------------------
            accelExtCounts.setNumValues(3);
            // Label order must follow fields1, which is X, Y, Z.
            accelExtCounts.setLabel("X Accel Ext", "Y Accel Ext", "Z Accel Ext");

            magCounts.setNumValues(3);
            magCounts.setLabel("X Mag", "Y Mag", "Z Mag");

            accelExtTempCounts.setNumValues(3);
            accelExtTempCounts.setLabel("X Accel Ext Temp", "Y Accel Ext Temp", "Z Accel Ext Temp");

            magTempCounts.setNumValues(4);
            magTempCounts.setLabel("X Mag Temp", "Y Mag Temp", "Z Mag Temp", "Board Temp");


            // Set starting units.
            setAllUnits(useUnitsInVolts);

            // Set Bits
            bitDataControl1.setBitsInvisible();
            // j counts only the labels kept, so the visible bit rows are packed with no gaps.
            int tempIndex; string tempString; int j = 0;
            for (tempIndex = 0; tempIndex < 16; tempIndex++)
            {
                // Positions 0 to 15 cover the 16-bit status word that setBITS later receives as a
                // ushort.
                tempString = navViewLib.masterBitStatusEnumToString(tempIndex);
                if (tempString != "reserved")
                {
                    // Once a reserved bit is skipped, bit index and row differ. If bit 2 were
                    // reserved, bit 3 would go to row 2.
                    bitDataControl1.setLabel(tempIndex, tempString, j++);
                }
            }  
        }

        /// <summary>
        /// Changes only titles and unit text; the numeric conversion is left to msgViewGeneralLib.
        /// </summary>
        private void setAllUnits(bool inVolts)
        {
            if (inVolts) // Volts
            {
                accelExtCounts.setTitle("Accel Ext Volts");
                magCounts.setTitle("Mag Volts");
                accelExtTempCounts.setTitle("Accel Temp Ext Volts");
                magTempCounts.setTitle("Mag Temp Volts");

                accelExtCounts.setUnits("Volts");
                magCounts.setUnits("Volts");
                accelExtTempCounts.setUnits("Volts");
                magTempCounts.setUnits("Volts");
            }
            else // counts
            {
                accelExtCounts.setTitle("Accel Ext Counts");
                magCounts.setTitle("Mag Counts");
                accelExtTempCounts.setTitle("Accel Temp Ext Counts");
                magTempCounts.setTitle("Mag Temp Counts");

                accelExtCounts.setUnits("Counts");
                magCounts.setUnits("Counts");
                accelExtTempCounts.setUnits("Counts");
                magTempCounts.setUnits("Counts");
            }
        }

        #region factoryEngUnitInterface Members

        public void ClearEngUnitDisplay()
        {
            accelExtCounts.Clear();
            magCounts.Clear();
            accelExtTempCounts.Clear();
            magTempCounts.Clear();
            bitDataControl1.Clear();
        }

        /// <summary>
        /// Null packets are ignored. Any other packet must be a navDataPacket, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public void UpdateEngUnitDisplay(Garveza.packetLib.packet rxPacket)
        {
            if (rxPacket == null)
            {
                return;
            }

            Garveza.packetLib.navDataPacket tempPacket = new Garveza.packetLib.navDataPacket();
            tempPacket = (Garveza.packetLib.navDataPacket)rxPacket;

            msgViewGeneralLib.msgViewGenericUpdate(tempPacket, accelExtCounts, 3, this.fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(tempPacket, magCounts, 3, this.fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(tempPacket, accelExtTempCounts, 3, this.fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(tempPacket, magTempCounts, 4, this.fields4, m_productFields, useUnitsInVolts);

            // The status field is narrowed to 16 bits, to match the labels set up in the
            // constructor.
            bitDataControl1.setBITS((ushort)tempPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_BIT_STATUS));
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the caller picks the units. No packet
        /// is passed, so this works only from the panels and the stored config.
        /// </summary>
        public void UpdateFactoryDisplayCurrentValues(bool useUnitsInVolts)
        {
            msgViewGeneralLib.msgViewGenericUpdateUnits(accelExtCounts, 3, this.fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(magCounts, 3, this.fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(accelExtTempCounts, 3, this.fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(magTempCounts, 4, this.fields4, m_productFields, useUnitsInVolts);
        }

        /// <summary>
        /// Returns at once unless a config update raised a flag. Values are redrawn before the
        /// titles and unit text are switched.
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
            // The flag is cleared only after the redraw, so if the redraw throws, the flag stays
            // set for the next call.
            if (unitsHaveChanged)
            {
                unitsHaveChanged = false;
            }

            // A change of architecture causes no work here beyond clearing this flag.
            if (prodFieldsHaveChanged)
            {
                prodFieldsHaveChanged = false;
            }
        }
        #endregion

        /// <summary>
        /// Reuses the stored config, so the architectures always match and only the units flag is
        /// raised.
        /// </summary>
        public void UpdateProductConfigFields(bool useUnitsVolts)
        {
            UpdateProductConfigFields(m_productFields, useUnitsVolts);
        }

        /// <summary>
        /// Keeps the current unit choice and swaps in the new config.
        /// </summary>
        public void UpdateProductConfigFields(Garveza.packetLib.productConfigFields prodValue)
        {
            UpdateProductConfigFields(prodValue, useUnitsInVolts);
        }

        /// <summary>
        /// A null config leaves every flag and field as it was. Otherwise the units flag is always
        /// raised, even when nothing differs, so the next UpdateFactoryDisplayUnits redraws.
        /// </summary>
        private void UpdateProductConfigFields(Garveza.packetLib.productConfigFields prodValue, bool useUnitsVolts)
        {
            if (prodValue == null)
            {
                return;
            }
            unitsHaveChanged = true;

            // This must run before m_productFields is replaced, because it compares the old config
            // with the new one.
            if (m_productFields.architecture == prodValue.architecture)
                prodFieldsHaveChanged = false;
            else
                prodFieldsHaveChanged = true;

            m_productFields = prodValue;
            useUnitsInVolts = useUnitsVolts;
        }
    }
}
