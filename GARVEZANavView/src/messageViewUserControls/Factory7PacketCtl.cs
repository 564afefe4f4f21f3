/*
 * Shows the raw sensor counts of factory packet 7 in six value panels plus a BIT panel:
 * accelerometer, rate and pressure/OAT readings, their temperatures, and the 16-bit BIT status
 * word. Each fieldsN array is paired with one panel and lists the packet fields msgViewGeneralLib
 * reads into it, scaled or raw according to useUnitsInVolts and the stored product config.
 * UpdateProductConfigFields only records unit and config changes, and they reach the screen when
 * UpdateFactoryDisplayUnits runs. Panel titles are fixed in the constructor, and only the unit
 * text switches between Volts and Counts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using OpenTK;
using Garveza.packetLib;
using navView.dataPacketUserControls;

namespace GARVEZA.NavView.messageViewUserControls
{
    public class Factory7PacketCtl : UserControl, factoryEngUnitInterface, engUnitInerface
    {
        /// <summary>
        /// Raised by every accepted UpdateProductConfigFields call; it is the only flag that makes
        /// UpdateFactoryDisplayUnits refresh anything.
        /// </summary>
        private bool unitsHaveChanged = false;
        /// <summary>
        /// True only when the newest config's architecture differs from the stored one;
        /// UpdateFactoryDisplayUnits clears it without redrawing.
        /// </summary>
        private bool prodFieldsHaveChanged = false;

        /// <summary>
        /// A default config exists from construction, so the first comparison of architecture has a
        /// stored value to compare against.
        /// </summary>
        Garveza.packetLib.productConfigFields m_productFields = new Garveza.packetLib.productConfigFields();
        /// <summary>
        /// Starts true, so the constructor shows Volts until a units change is applied.
        /// </summary>
        bool useUnitsInVolts = true;

        /// <summary>
        /// Array order must follow the panel's slot order, e.g. fields3 feeds pressureCounts slots
        /// labelled static, dynamic, OAT, and each length equals the count passed with it.
        /// </summary>
        dataFieldEnum[] fields1 = {dataFieldEnum.GARVEZA_X_ACCEL_COUNTS,dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS};
        dataFieldEnum[] fields2 = {dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS,dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS};
        dataFieldEnum[] fields3 = {dataFieldEnum.GARVEZA_STATIC_PRESSURE_COUNTS,dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_COUNTS,dataFieldEnum.GARVEZA_OAT_COUNTS};
        dataFieldEnum[] fields4 = {dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS,dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS};
        dataFieldEnum[] fields5 = {dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS,dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS, dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS};
        dataFieldEnum[] fields6 = {dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP_COUNTS,dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP_COUNTS};
        public Label lblFact5;
        private genericDataControlXYZ accelCounts;
        private genericDataControlXYZ rateCounts;
        private genericDataControlXYZ pressureCounts;
        private genericDataControlXYZ accelTempCounts;
        private BITDataControl bitDataControl1;
        private genericDataControlXYZ rateTempCounts;
        private genericDataControlXYZ pressureTempCounts;

        public Factory7PacketCtl()
        {
            InitializeComponent();

            // Slot counts must be set before labels and before any update, because later calls
            // pass the same counts.
            accelCounts.setNumValues(3);
            accelCounts.setTitle("Accels");
            rateCounts.setNumValues(3);
            rateCounts.setTitle("Rates");
            pressureCounts.setNumValues(3);
            pressureCounts.setTitle("Pressures and OAT");
            pressureCounts.setLabel("static","dynamic","OAT");
            accelTempCounts.setNumValues(3);
            accelTempCounts.setTitle("Accel Temps");
            rateTempCounts.setNumValues(3);
            rateTempCounts.setTitle("Rate Temps");
            pressureTempCounts.setNumValues(2);
            pressureTempCounts.setTitle("Pressure Temps");
            pressureTempCounts.setLabel("static", "dynamic");
            // Unit text starts from useUnitsInVolts. It follows the flag again
            // after UpdateFactoryDisplayUnits sees unitsHaveChanged.
            setAllUnits(useUnitsInVolts);
            bitDataControl1.setBitsInvisible();
            int zzz;
            string zzzz;
            int counter = 0;
            // Checks all 16 status bits; reserved names are skipped and counter moves only on a
            // labelled bit, so displayed rows stay contiguous.
            for (zzz = 0; zzz < 16; zzz++)
            {
                zzzz = navViewLib.masterBitStatusEnumToString(zzz);
                if (zzzz != "reserved")
                {
                    // fill in the bit value text box
                    bitDataControl1.setLabel(zzz, zzzz, counter++);
                }
            }
        }
        /// <summary>
        /// Changes unit text on all six panels; titles stay as the constructor set them.
        /// </summary>
        private void setAllUnits(bool inVolts)
        {
            if (inVolts)
            {
                accelCounts.setUnits("Volts");
                rateCounts.setUnits("Volts");
                pressureCounts.setUnits("Volts");
                accelTempCounts.setUnits("Volts");
                rateTempCounts.setUnits("Volts");
                pressureTempCounts.setUnits("Volts");
            }
            else
            {
                accelCounts.setUnits("Counts");
                rateCounts.setUnits("Counts");
                pressureCounts.setUnits("Counts");
                accelTempCounts.setUnits("Counts");
                rateTempCounts.setUnits("Counts");
                pressureTempCounts.setUnits("Counts");
            }
        }
        /// <summary>
        /// Empties all six value panels and the BIT display without touching the flags or config.
        /// </summary>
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
        /// Uses the current flag and config at once, so after UpdateProductConfigFields the values
        /// follow the new units even before UpdateFactoryDisplayUnits updates the unit text.
        /// </summary>
        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            if (rxPacket == null)
                return;
            Garveza.packetLib.navDataPacket dataPacket = new Garveza.packetLib.navDataPacket();
            // Null returns early above; a packet of another type makes this cast throw
            // InvalidCastException.
            dataPacket = (Garveza.packetLib.navDataPacket)rxPacket;

            msgViewGeneralLib.msgViewGenericUpdate(dataPacket, accelCounts, 3, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(dataPacket, rateCounts, 3, fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(dataPacket, pressureCounts, 3, fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(dataPacket, accelTempCounts, 3, fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(dataPacket, rateTempCounts, 3, fields5, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(dataPacket, pressureTempCounts, 2, fields6, m_productFields, useUnitsInVolts);


            // The BIT value is narrowed to ushort, covering the 16 positions labelled in the
            // constructor.
            bitDataControl1.setBITS((ushort)dataPacket.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
        }
         /// <summary>
         /// The parameter, not the field, chooses the units; each panel is refreshed from its field
         /// list and the stored config without a new packet.
         /// </summary>
         public void UpdateFactoryDisplayCurrentValues(bool useUnitsInVolts)
        {
            msgViewGeneralLib.msgViewGenericUpdateUnits(accelCounts, 3, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(rateCounts, 3, fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(pressureCounts, 3, fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(accelTempCounts, 3, fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(rateTempCounts, 3, fields5, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(pressureTempCounts, 2, fields6, m_productFields, useUnitsInVolts);
        }

        /// <summary>
        /// Runs the value refresh before the unit text, then clears both flags on every path that
        /// gets past the early return.
        /// </summary>
        public void UpdateFactoryDisplayUnits()
        {
            // This function updates the display if units are inVolts
            // OR the display's product filed fieldFacts have been changed
            if (unitsHaveChanged == false && prodFieldsHaveChanged == false)
                return;

            // Example: UpdateProductConfigFields(true) then this call refreshes the six panels in
            // volts and relabels them Volts.
            if (unitsHaveChanged)
            {
                UpdateFactoryDisplayCurrentValues(useUnitsInVolts);
                setAllUnits(useUnitsInVolts);
            }

            // Since the factory message has only Raw data values (no CikT),
            // the UpdateFactoryDisplay does need to be dependent upon product
            // fieldFacts - so there is no point in udating the factory display
            // since the Raw data is not impacted by fieldfacts - only the main display
            // or Cikt window will be updated
            if (unitsHaveChanged)
            {
                unitsHaveChanged = false;
            }
            if (prodFieldsHaveChanged)
            {
                prodFieldsHaveChanged = false;
            }
        }
        /// <summary>
        /// Re-stores the same config, so the architecture check sets prodFieldsHaveChanged to false
        /// and only the units change.
        /// </summary>
        public void UpdateProductConfigFields(Boolean useUnitsVolts)
        {
            UpdateProductConfigFields(m_productFields, useUnitsVolts);
        }
        /// <summary>
        /// Keeps the present units setting while taking the new config.
        /// </summary>
        public void UpdateProductConfigFields(Garveza.packetLib.productConfigFields prodValue)
        {
            UpdateProductConfigFields(prodValue, useUnitsInVolts);
        }
        /// <summary>
        /// A null config returns before any flag or field is touched.
        /// </summary>
        private void UpdateProductConfigFields(Garveza.packetLib.productConfigFields prodValue, Boolean useUnitsVolts)
        {
            if (prodValue == null)
                return;

            // Set unconditionally, so every accepted call forces a refresh on the next
            // UpdateFactoryDisplayUnits.
            unitsHaveChanged = true;
            // Replaced on each call, so only the latest comparison counts.
            if (m_productFields.architecture != prodValue.architecture)
                prodFieldsHaveChanged = true;
            else
                prodFieldsHaveChanged = false;

            m_productFields = prodValue;
            useUnitsInVolts = useUnitsVolts;
        }


        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on the disposing path, then always defers to
            // the base UserControl.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFact5 = new System.Windows.Forms.Label();
            this.accelCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.rateCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.pressureCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.accelTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.rateTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.pressureTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // lblFact5
            // 
            this.lblFact5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFact5.Location = new System.Drawing.Point(16, 8);
            this.lblFact5.Name = "lblFact5";
            this.lblFact5.Size = new System.Drawing.Size(160, 20);
            this.lblFact5.TabIndex = 11;
            this.lblFact5.Text = "Factory Raw 7 Packet";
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
            // pressureCounts
            // 
            this.pressureCounts.Location = new System.Drawing.Point(19, 296);
            this.pressureCounts.Name = "pressureCounts";
            this.pressureCounts.Size = new System.Drawing.Size(292, 119);
            this.pressureCounts.TabIndex = 14;
            // 
            // accelTempCounts
            // 
            this.accelTempCounts.Location = new System.Drawing.Point(19, 421);
            this.accelTempCounts.Name = "accelTempCounts";
            this.accelTempCounts.Size = new System.Drawing.Size(292, 148);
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
            this.rateTempCounts.Size = new System.Drawing.Size(292, 148);
            this.rateTempCounts.TabIndex = 18;
            // 
            // pressureTempCounts
            // 
            this.pressureTempCounts.Location = new System.Drawing.Point(317, 450);
            this.pressureTempCounts.Name = "pressureTempCounts";
            this.pressureTempCounts.Size = new System.Drawing.Size(292, 89);
            this.pressureTempCounts.TabIndex = 19;
            // 
            // Factory5PacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pressureTempCounts);
            this.Controls.Add(this.rateTempCounts);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.accelTempCounts);
            this.Controls.Add(this.pressureCounts);
            this.Controls.Add(this.rateCounts);
            this.Controls.Add(this.accelCounts);
            this.Controls.Add(this.lblFact5);
            this.Name = "Factory5PacketCtl";
            this.Size = new System.Drawing.Size(713, 572);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
