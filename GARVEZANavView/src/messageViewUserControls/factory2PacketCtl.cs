/*
 * Shows one received navigation packet's raw readings in six value panels, which add a
 * magnetometer panel to the accelerometer, rate, temperature and board-temperature panels, plus a
 * BIT status panel. Each panel is paired with an array of packet fields. UpdateEngUnitDisplay
 * hands each pair, with the product configuration and the unit choice, to
 * msgViewGeneralLib.msgViewGenericUpdate. Unit changes are two-step. UpdateProductConfigFields
 * records the new configuration and units and raises flags. UpdateFactoryDisplayUnits then
 * re-renders the panels and relabels their units, and clears the flags. Unlike the
 * construction-time volts default of the other factory controls, this control starts in counts.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARVEZA.NavView;
using Garveza.packetLib;
using navView.dataPacketUserControls;

namespace GARVEZA.NavView.messageViewUserControls
{
    public class Factory2PacketCtl : UserControl, factoryEngUnitInterface, engUnitInerface
    {
        /// <summary>
        /// Configuration handed to every msgViewGeneralLib call. Its architecture is compared
        /// against incoming settings to decide prodFieldsHaveChanged.
        /// </summary>
        private productConfigFields m_productFields = new productConfigFields();
        /// <summary>
        /// Raised by every non-null UpdateProductConfigFields call, whether or not the units
        /// actually changed. It is the only flag that makes UpdateFactoryDisplayUnits redraw.
        /// </summary>
        private bool unitsHaveChanged = false;
        /// <summary>
        /// True only when the last accepted configuration had a different architecture. It is reset
        /// in UpdateFactoryDisplayUnits without causing a redraw.
        /// </summary>
        private bool prodFieldsHaveChanged = false;
        /// <summary>
        /// Starts false, so values render as counts until UpdateProductConfigFields passes true.
        /// </summary>
        private bool useUnitsInVolts = false;

        #region Component Designer generated code

        /// <summary>
        /// Never assigned in the shown code, so Dispose skips its branch and relies on base
        /// disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lblFact3;
        private genericDataControlXYZ accelCounts;
        private genericDataControlXYZ rateCounts;
        private genericDataControlXYZ magCounts;
        private genericDataControlXYZ boardTempCounts;
        private genericDataControlXYZ accelTempCounts;
        private BITDataControl bitDataControl1;
        private genericDataControlXYZ rateTempCounts;
        #endregion

        /// <summary>
        /// Arrays give each panel's fields in display order. Lengths are 3, 3, 3, 3, 3 and 1, and
        /// each must equal the count passed beside it in the update calls.
        /// </summary>
        private dataFieldEnum[] fields1 = { dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS };
        private dataFieldEnum[] fields2 = { dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS };
        private dataFieldEnum[] fields3 = { dataFieldEnum.GARVEZA_X_MAG_COUNTS, dataFieldEnum.GARVEZA_Y_MAG_COUNTS, dataFieldEnum.GARVEZA_Z_MAG_COUNTS };
        private dataFieldEnum[] fields4 = { dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS, dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS };
        private dataFieldEnum[] fields5 = { dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS, dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS, dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS };
        private dataFieldEnum[] fields6 = { dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS };

        public Factory2PacketCtl()
        {
            InitializeComponent();

            // The counts set here mirror the field array lengths later paired with each panel.
            accelCounts.setNumValues(3);
            accelCounts.setTitle("Accels");
            rateCounts.setNumValues(3);
            rateCounts.setTitle("Rates");
            magCounts.setNumValues(3);
            magCounts.setTitle("Mags");

            accelTempCounts.setNumValues(3);
            accelTempCounts.setTitle("Accel Temps");
            rateTempCounts.setNumValues(3);
            rateTempCounts.setTitle("Rate Temps");

            boardTempCounts.setNumValues(1);
            boardTempCounts.setTitle("Board Temp");

            // The literal false matches the field's initial value, so the labels start as Counts.
            // If the field's default changes, this call does not follow it.
            setAllUnits(false);
            // bit
            bitDataControl1.setBitsInvisible();
            int i;
            string tempStr;
            int j = 0;
            // Maps the 16 status bits to label rows. i is the bit number and j the next free row,
            // so bits named "reserved" get no row and later bits shift up. For example, if bits 0
            // to 2 were non-reserved and bit 3 were reserved, bit 4 would take row 3.
            for (i = 0; i < 16; i++)
            {
                tempStr = GARVEZA.NavView.navViewLib.masterBitStatusEnumToString(i);
                if (tempStr != "reserved")
                {
                    bitDataControl1.setLabel(i, tempStr, j++);
                }
            }
        }

        private void setAllUnits(bool inVolts)
        {
            if (inVolts)
            {
                accelCounts.setUnits("Volts");
                rateCounts.setUnits("Volts");
                magCounts.setUnits("Volts");

                accelTempCounts.setUnits("Volts");
                rateTempCounts.setUnits("Volts");
                boardTempCounts.setUnits("Volts");
            }
            else
            {
                accelCounts.setUnits("Counts");
                rateCounts.setUnits("Counts");
                magCounts.setUnits("Counts");

                accelTempCounts.setUnits("Counts");
                rateTempCounts.setUnits("Counts");
                boardTempCounts.setUnits("Counts");
            }
        }

        public void ClearEngUnitDisplay()
        {
            accelCounts.Clear();
            rateCounts.Clear();
            magCounts.Clear();

            accelTempCounts.Clear();
            rateTempCounts.Clear();
            boardTempCounts.Clear();
            bitDataControl1.Clear();
        }

        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            // A null packet is ignored and the previous readings remain.
            if (rxPacket == null)
                return;
            navDataPacket navData = new navDataPacket();
            // The cast throws InvalidCastException for any packet type other than navDataPacket,
            // so callers must route only navigation data packets here.
            navData = (navDataPacket)rxPacket;
            msgViewGeneralLib.msgViewGenericUpdate(navData, accelCounts, 3, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, rateCounts, 3, fields2, m_productFields, useUnitsInVolts);
            // Magnetometer readings go through the same generic update as the other panels, using
            // fields3.
            msgViewGeneralLib.msgViewGenericUpdate(navData, magCounts, 3, fields3, m_productFields, useUnitsInVolts);

            msgViewGeneralLib.msgViewGenericUpdate(navData, accelTempCounts, 3, fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, rateTempCounts, 3, fields5, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, boardTempCounts, 1, fields6, m_productFields, useUnitsInVolts);
            // Only the low 16 bits of the status field are kept, matching the 16 label positions.
            bitDataControl1.setBITS((ushort)navData.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
        }

        /// <summary>
        /// The parameter shadows the field, so the argument, not the stored unit choice, is used.
        /// UpdateFactoryDisplayUnits passes the stored field, keeping the two in step.
        /// </summary>
        public void UpdateFactoryDisplayCurrentValues(bool useUnitsInVolts)
        {
            msgViewGeneralLib.msgViewGenericUpdateUnits(accelCounts, 3, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(rateCounts, 3, fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(magCounts, 3, fields3, m_productFields, useUnitsInVolts);

            msgViewGeneralLib.msgViewGenericUpdateUnits(accelTempCounts, 3, fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(rateTempCounts, 3, fields5, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(boardTempCounts, 1, fields6, m_productFields, useUnitsInVolts);
        }

        public void UpdateFactoryDisplayUnits()
        {
            // Returns without touching the panels when no change is pending, so extra calls cost
            // nothing.
            if (!unitsHaveChanged && !prodFieldsHaveChanged)
                return;
            if (unitsHaveChanged)
            {
                // Re-renders the values first and then relabels the units, both from the stored
                // setting.
                UpdateFactoryDisplayCurrentValues(useUnitsInVolts);
                setAllUnits(useUnitsInVolts);
            }
            // Resets both flags so the same change is not applied twice.
            if (unitsHaveChanged)
                unitsHaveChanged = false;
            if (prodFieldsHaveChanged)
                prodFieldsHaveChanged = false;
        }

        /// <summary>
        /// Reuses the current configuration with a new unit choice. Since the architecture matches
        /// itself, only unitsHaveChanged ends up true.
        /// </summary>
        public void UpdateProductConfigFields(bool useUnitsVolts)
        {
            UpdateProductConfigFields(m_productFields, useUnitsVolts);
        }

        /// <summary>
        /// Replaces the configuration but keeps the unit choice already stored.
        /// </summary>
        public void UpdateProductConfigFields(productConfigFields prodValue)
        {
            UpdateProductConfigFields(prodValue, useUnitsInVolts);
        }

        private void UpdateProductConfigFields(productConfigFields prodValue, bool useUnitsVolts)
        {
            // Null input changes nothing, including the flags.
            if (prodValue == null)
                return;
            unitsHaveChanged = true;
            // Assigning false on the else path also drops any earlier pending architecture change.
            if (m_productFields.architecture != prodValue.architecture)
                prodFieldsHaveChanged = true;
            else
                prodFieldsHaveChanged = false;
            m_productFields = prodValue;
            useUnitsInVolts = useUnitsVolts;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal also releases the child panels that InitializeComponent added to
            // Controls.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFact3 = new System.Windows.Forms.Label();
            this.accelCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.rateCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.magCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.boardTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.accelTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.rateTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // lblFact3
            // 
            this.lblFact3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFact3.Location = new System.Drawing.Point(16, 8);
            this.lblFact3.Name = "lblFact3";
            this.lblFact3.Size = new System.Drawing.Size(160, 20);
            this.lblFact3.TabIndex = 11;
            this.lblFact3.Text = "Factory Raw 2 Packet";
            // 
            // accelCounts
            // 
            this.accelCounts.Location = new System.Drawing.Point(19, 47);
            this.accelCounts.Name = "accelCounts";
            this.accelCounts.Size = new System.Drawing.Size(292, 116);
            this.accelCounts.TabIndex = 12;
            // 
            // rateCounts
            // 
            this.rateCounts.Location = new System.Drawing.Point(19, 169);
            this.rateCounts.Name = "rateCounts";
            this.rateCounts.Size = new System.Drawing.Size(292, 121);
            this.rateCounts.TabIndex = 13;
            // 
            // magCounts
            // 
            this.magCounts.Location = new System.Drawing.Point(19, 296);
            this.magCounts.Name = "magCounts";
            this.magCounts.Size = new System.Drawing.Size(292, 119);
            this.magCounts.TabIndex = 14;
            // 
            // boardTempCounts
            // 
            this.boardTempCounts.Location = new System.Drawing.Point(317, 421);
            this.boardTempCounts.Name = "boardTempCounts";
            this.boardTempCounts.Size = new System.Drawing.Size(292, 68);
            this.boardTempCounts.TabIndex = 15;
            // 
            // accelTempCounts
            // 
            this.accelTempCounts.Location = new System.Drawing.Point(19, 421);
            this.accelTempCounts.Name = "accelTempCounts";
            this.accelTempCounts.Size = new System.Drawing.Size(292, 119);
            this.accelTempCounts.TabIndex = 16;
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(317, 47);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(213, 243);
            this.bitDataControl1.TabIndex = 17;
            // 
            // rateTempCounts
            // 
            this.rateTempCounts.Location = new System.Drawing.Point(317, 296);
            this.rateTempCounts.Name = "rateTempCounts";
            this.rateTempCounts.Size = new System.Drawing.Size(292, 119);
            this.rateTempCounts.TabIndex = 18;
            // 
            // Factory2PacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.rateTempCounts);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.accelTempCounts);
            this.Controls.Add(this.boardTempCounts);
            this.Controls.Add(this.magCounts);
            this.Controls.Add(this.rateCounts);
            this.Controls.Add(this.accelCounts);
            this.Controls.Add(this.lblFact3);
            this.Name = "Factory2PacketCtl";
            this.Size = new System.Drawing.Size(713, 559);
            this.ResumeLayout(false);

        }
    }
}
