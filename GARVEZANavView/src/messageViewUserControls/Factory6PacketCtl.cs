/*
 * Shows the raw readings of factory packet 6: bus voltage counts split over two four-value panels,
 * three accel and three rate current counts, two pressure current counts, and the 16-bit BIT
 * status word. Each fieldsN array is paired with one panel. For every packet, msgViewGeneralLib
 * reads those fields into the panel, using the stored product config and the volts/counts flag.
 * UpdateProductConfigFields only records a new config or units setting and raises flags. Nothing
 * is retitled until UpdateFactoryDisplayUnits runs. InitializeComponent must run before any panel
 * setup because it creates the panels.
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
    public class Factory6PacketCtl : UserControl, factoryEngUnitInterface, engUnitInerface
    {
        /// <summary>
        /// Set by every accepted UpdateProductConfigFields call and cleared by
        /// UpdateFactoryDisplayUnits; while true, the next UpdateFactoryDisplayUnits rescales the
        /// panels and rewrites their titles.
        /// </summary>
        private bool unitsHaveChanged = false;
        /// <summary>
        /// True only when the last accepted config had a different architecture from the stored
        /// one; on its own it triggers no redraw, because UpdateFactoryDisplayUnits just clears it.
        /// </summary>
        private bool prodFieldsHaveChanged = false;

        /// <summary>
        /// Starts as a default config so the architecture comparison has something to compare
        /// against on the first update; each non-null config passed in replaces it.
        /// </summary>
        Garveza.packetLib.productConfigFields m_productFields = new Garveza.packetLib.productConfigFields();
        /// <summary>
        /// True shows Volts/Current units, false shows raw Counts; it starts true, so the
        /// constructor titles the panels for volts.
        /// </summary>
        bool useUnitsInVolts = true;

        /// <summary>
        /// Each array's order must match the labels its panel gets in the constructor, and its
        /// length must match the count passed with it; for example, fields1 has 4 entries for
        /// busVoltCounts1's 4 slots.
        /// </summary>
        dataFieldEnum[] fields1 = {dataFieldEnum.GARVEZA_TWO_VOLT_IOUP_COUNTS,dataFieldEnum.GARVEZA_TWO_VOLT_DUP_COUNTS,dataFieldEnum.GARVEZA_TWOFIVE_REF_COUNTS,dataFieldEnum.GARVEZA_THREE_VOLT_ANALOG_COUNTS};
        dataFieldEnum[] fields2 = {dataFieldEnum.GARVEZA_THREE_VOLT_DIGITAL_COUNTS,dataFieldEnum.GARVEZA_FOUR_VOLT_BUS_COUNTS,dataFieldEnum.GARVEZA_FIVE_VOLT_BUS_COUNTS,dataFieldEnum.GARVEZA_SIX_VOLT_BUS_COUNTS};
        dataFieldEnum[] fields3 = {dataFieldEnum.GARVEZA_X_ACCEL_CURRENT_COUNTS,dataFieldEnum.GARVEZA_Y_ACCEL_CURRENT_COUNTS,dataFieldEnum.GARVEZA_Z_ACCEL_CURRENT_COUNTS};
        dataFieldEnum[] fields4 = {dataFieldEnum.GARVEZA_X_RATE_CURRENT_COUNTS,dataFieldEnum.GARVEZA_Y_RATE_CURRENT_COUNTS,dataFieldEnum.GARVEZA_Z_RATE_CURRENT_COUNTS};
        dataFieldEnum[] fields5 = {dataFieldEnum.GARVEZA_STATIC_PRESSURE_CURRENT_COUNTS,dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_CURRENT_COUNTS};
        public Label lblFact6;
        private genericDataControlXYZ pressureCurrentCounts;
        private genericDataControlXYZ busVoltCounts1;
        private genericDataControlXYZ accelCurrentCounts;
        private BITDataControl bitDataControl1;
        private genericDataControlXYZ busVoltCounts2;
        private genericDataControlXYZ rateCurrentCounts;

        public Factory6PacketCtl()
        {
            InitializeComponent();

            busVoltCounts1.setNumValues(4);
            busVoltCounts1.setLabel("2V IOUP", "2V DUP", "2.5V Ref", "3V Analog Bus");
            busVoltCounts2.setNumValues(4);
            busVoltCounts2.setLabel("3V Digital Bus", "4V Bus", "5V Bus", "6V Bus");
            accelCurrentCounts.setNumValues(3);
            accelCurrentCounts.setLabel("X accel cur", "Y accel cur", "Z accel cur");
            rateCurrentCounts.setNumValues(3);
            rateCurrentCounts.setLabel("X rate cur", "Y rate cur", "Z rate cur");
            pressureCurrentCounts.setNumValues(2);
            pressureCurrentCounts.setLabel("Static Pres cur", "Dyn pres cur");

            // Panels start titled to match useUnitsInVolts. Later changes to the titles follow
            // the flag once UpdateFactoryDisplayUnits runs with unitsHaveChanged set.
            setAllUnits(useUnitsInVolts);
            bitDataControl1.setBitsInvisible();
            int zzz;
            string zzzz;
            int counter = 0;
            // Walks all 16 bit positions; a name equal to "reserved" is skipped and counter
            // advances only for labelled bits, so rows pack without gaps: if bit 2 were reserved,
            // bit 3 would take row 2.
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
        /// Sets titles and unit text only; values already shown are updated separately by
        /// UpdateFactoryDisplayCurrentValues. In volt mode the bus panels read Volts while the
        /// current panels read Current.
        /// </summary>
        private void setAllUnits(bool inVolts)
        {
            if (inVolts)
            {
                pressureCurrentCounts.setTitle("Pressure Current");
                busVoltCounts1.setTitle("Bus Voltages");
                busVoltCounts2.setTitle("Bus Voltages");
                accelCurrentCounts.setTitle("Accel Current");
                rateCurrentCounts.setTitle("Rate Current");

                pressureCurrentCounts.setUnits("Current");
                busVoltCounts1.setUnits("Volts");
                busVoltCounts2.setUnits("Volts");
                accelCurrentCounts.setUnits("Current");
                rateCurrentCounts.setUnits("Current");
            }
            else
            {
                pressureCurrentCounts.setTitle("Pressure Current Counts");
                busVoltCounts1.setTitle("Bus Counts");
                busVoltCounts2.setTitle("Bus Counts");
                accelCurrentCounts.setTitle("Accel Current Counts");
                rateCurrentCounts.setTitle("Rate Current Counts");

                pressureCurrentCounts.setUnits("Counts");
                busVoltCounts1.setUnits("Counts");
                busVoltCounts2.setUnits("Counts");
                accelCurrentCounts.setUnits("Counts");
                rateCurrentCounts.setUnits("Counts");
            }
        }
        /// <summary>
        /// Blanks all five value panels and the BIT display; the stored config and units flag are
        /// left unchanged.
        /// </summary>
        public void ClearEngUnitDisplay()
        {
            pressureCurrentCounts.Clear();
            busVoltCounts1.Clear();
            busVoltCounts2.Clear();
            accelCurrentCounts.Clear();
            rateCurrentCounts.Clear();
            bitDataControl1.Clear();
        }
        /// <summary>
        /// Redraws every panel from one packet with the current config and flag, so a packet that
        /// arrives after UpdateProductConfigFields but before UpdateFactoryDisplayUnits already
        /// uses the new units while the titles still show the old ones.
        /// </summary>
        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            if (rxPacket == null)
                return;
            Garveza.packetLib.navDataPacket dataPacket = new Garveza.packetLib.navDataPacket();
            // A null packet returns early above; any other packet that is not a navDataPacket
            // makes this cast throw InvalidCastException.
            dataPacket = (Garveza.packetLib.navDataPacket)rxPacket;

            //Fill bus voltages
            msgViewGeneralLib.msgViewGenericUpdate(dataPacket, busVoltCounts1, 4, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(dataPacket, busVoltCounts2, 4, fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(dataPacket, accelCurrentCounts, 3, fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(dataPacket, rateCurrentCounts, 3, fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(dataPacket, pressureCurrentCounts, 2, fields5, m_productFields, useUnitsInVolts);
            // The status value is cast to 16 bits, matching the 16 positions labelled in the
            // constructor.
            bitDataControl1.setBITS((ushort)dataPacket.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
        }
        /// <summary>
        /// The parameter hides the field of the same name, so the caller picks the units here; no
        /// packet is needed, and each panel is refreshed from its field list and the stored config.
        /// </summary>
        public void UpdateFactoryDisplayCurrentValues(bool useUnitsInVolts)
        {
            msgViewGeneralLib.msgViewGenericUpdateUnits(busVoltCounts1, 4, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(busVoltCounts2, 4, fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(accelCurrentCounts, 3, fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(rateCurrentCounts, 3, fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(pressureCurrentCounts, 2, fields5, m_productFields, useUnitsInVolts);
        }

        /// <summary>
        /// Rescales values before retitling, and both flags end false whichever branch ran.
        /// </summary>
        public void UpdateFactoryDisplayUnits()
        {
            // This function updates the display if units are inVolts
            // OR the display's product filed fieldFacts have been changed
            if (unitsHaveChanged == false && prodFieldsHaveChanged == false)
                return;

            // Example: UpdateProductConfigFields(false) followed by this call refreshes the five
            // panels as counts and retitles them, e.g. "Bus Counts".
            if (unitsHaveChanged)
            {
                UpdateFactoryDisplayCurrentValues(useUnitsInVolts);
                setAllUnits(useUnitsInVolts);
            }

            // Since the factory message has only Raw data values (no CikT),
            // the UpdateFactoryDisplay does need to be dependent upon product
            // products.fields - so there is no point in udating the factory display
            // since the Raw data is not impacted byproduct.fields - only the main display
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
        /// Keeps the stored config and changes only the units; since the config is compared with
        /// itself, prodFieldsHaveChanged becomes false.
        /// </summary>
        public void UpdateProductConfigFields(Boolean useUnitsVolts)
        {
            UpdateProductConfigFields(m_productFields, useUnitsVolts);
        }
        /// <summary>
        /// Takes a new config but keeps the present units setting.
        /// </summary>
        public void UpdateProductConfigFields(Garveza.packetLib.productConfigFields prodValue)
        {
            UpdateProductConfigFields(prodValue, useUnitsInVolts);
        }
        /// <summary>
        /// Only records state; the display follows when UpdateFactoryDisplayUnits runs. A null
        /// config leaves all state, flags included, untouched.
        /// </summary>
        private void UpdateProductConfigFields(Garveza.packetLib.productConfigFields prodValue, Boolean useUnitsVolts) 
        {
            if (prodValue == null)
                return;

            // Set on every accepted call, even when the units are the same, so the next
            // UpdateFactoryDisplayUnits always refreshes.
            unitsHaveChanged = true;
            // Overwritten rather than accumulated: a second call with the same architecture clears
            // a true left by an earlier call that has not yet been applied.
            if(m_productFields.architecture != prodValue.architecture)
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
            // Components are released only when disposing is true; the base call runs in both
            // cases.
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
            this.lblFact6 = new System.Windows.Forms.Label();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.accelCurrentCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.busVoltCounts1 = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.pressureCurrentCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.busVoltCounts2 = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.rateCurrentCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // lblFact6
            // 
            this.lblFact6.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFact6.Location = new System.Drawing.Point(16, 8);
            this.lblFact6.Name = "lblFact6";
            this.lblFact6.Size = new System.Drawing.Size(160, 20);
            this.lblFact6.TabIndex = 9;
            this.lblFact6.Text = "Factory Raw 6 Packet";
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(320, 33);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(213, 248);
            this.bitDataControl1.TabIndex = 10;
            // 
            // accelCurrentCounts
            // 
            this.accelCurrentCounts.Location = new System.Drawing.Point(313, 287);
            this.accelCurrentCounts.Name = "accelCurrentCounts";
            this.accelCurrentCounts.Size = new System.Drawing.Size(288, 142);
            this.accelCurrentCounts.TabIndex = 2;
            // 
            // busVoltCounts1
            // 
            this.busVoltCounts1.Location = new System.Drawing.Point(17, 158);
            this.busVoltCounts1.Name = "busVoltCounts1";
            this.busVoltCounts1.Size = new System.Drawing.Size(288, 146);
            this.busVoltCounts1.TabIndex = 1;
            // 
            // pressureCurrentCounts
            // 
            this.pressureCurrentCounts.Location = new System.Drawing.Point(17, 33);
            this.pressureCurrentCounts.Name = "generalCounts";
            this.pressureCurrentCounts.Size = new System.Drawing.Size(288, 123);
            this.pressureCurrentCounts.TabIndex = 0;
            // 
            // busVoltCounts2
            // 
            this.busVoltCounts2.Location = new System.Drawing.Point(19, 310);
            this.busVoltCounts2.Name = "busVoltCounts2";
            this.busVoltCounts2.Size = new System.Drawing.Size(288, 146);
            this.busVoltCounts2.TabIndex = 11;
            // 
            // rateCurrentCounts
            // 
            this.rateCurrentCounts.Location = new System.Drawing.Point(313, 427);
            this.rateCurrentCounts.Name = "rateCurrentCounts";
            this.rateCurrentCounts.Size = new System.Drawing.Size(288, 136);
            this.rateCurrentCounts.TabIndex = 12;
            // 
            // Factory6PacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.rateCurrentCounts);
            this.Controls.Add(this.busVoltCounts2);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.lblFact6);
            this.Controls.Add(this.accelCurrentCounts);
            this.Controls.Add(this.busVoltCounts1);
            this.Controls.Add(this.pressureCurrentCounts);
            this.Name = "Factory6PacketCtl";
            this.Size = new System.Drawing.Size(702, 566);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
