/*
 * Shows one received navigation packet's board health readings in three labelled value panels and
 * a BIT status panel. The general panel holds board temperature, input current and input voltage,
 * the bus panel holds four bus voltages, and the reference panel holds two reference readings.
 * Each panel's values come from a matching field array through msgViewGeneralLib, in volts or
 * counts per useUnitsInVolts. Switching units changes both the unit labels and the panel titles.
 * Changes take effect only when UpdateFactoryDisplayUnits follows UpdateProductConfigFields.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARVEZA.NavView;
using Garveza.packetLib;

using navView.dataPacketUserControls;

namespace GARVEZA.NavView.messageViewUserControls
{
    public class Factory3PacketCtl : UserControl, factoryEngUnitInterface, engUnitInerface
    {
        /// <summary>
        /// Configuration passed to msgViewGeneralLib for every panel. UpdateProductConfigFields
        /// replaces it and compares architectures.
        /// </summary>
        private productConfigFields m_productFields = new productConfigFields();
        private bool unitsHaveChanged = false;
        private bool prodFieldsHaveChanged = false;
        /// <summary>
        /// Starts true, so the panels begin titled as voltages with Volts units.
        /// </summary>
        private bool useUnitsInVolts = true;

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private genericDataControlXYZ generalCounts;
        private genericDataControlXYZ busVoltCounts;
        private genericDataControlXYZ refCounts;
        public System.Windows.Forms.Label lblFact3;
        private BITDataControl bitDataControl1;
        #endregion
        /// <summary>
        /// Each field array's order matches the row labels set in the constructor. For example,
        /// fields2[3] is shown in the "6V Bus" row.
        /// </summary>
        private dataFieldEnum[] fields1 = { dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS, dataFieldEnum.GARVEZA_INPUT_CURRENT_COUNTS, dataFieldEnum.GARVEZA_INPUT_VOLT_COUNTS  };
        private dataFieldEnum[] fields2 = { dataFieldEnum.GARVEZA_FIVE_VOLT_BUS_COUNTS, dataFieldEnum.GARVEZA_THREE_VOLT_BUS_COUNTS, dataFieldEnum.GARVEZA_TWO_VOLT_BUS_COUNTS, dataFieldEnum.GARVEZA_SIX_VOLT_BUS_COUNTS };
        private dataFieldEnum[] fields3 = { dataFieldEnum.GARVEZA_TWOFIVE_REF_COUNTS, dataFieldEnum.GARVEZA_GROUND_REF_COUNTS };

        public Factory3PacketCtl()
        {
            InitializeComponent();

            // Panels here have different sizes (3, 4 and 2 values), and each count must match the
            // length of its field array and the count passed in the update calls.
            generalCounts.setNumValues(3);
            generalCounts.setLabel("Board Temp", "Input Current", "Input Voltage");
            busVoltCounts.setNumValues(4);
            busVoltCounts.setLabel("5V Bus","3V Bus", "2V Bus", "6V Bus");
            refCounts.setNumValues(2);
            refCounts.setLabel("2.5V Ref", "Ground Ref");

            // Sets titles as well as units, since titles in this control depend on the unit
            // choice.
            setAllUnits(useUnitsInVolts);
            // bit
            bitDataControl1.setBitsInvisible();
            int i;
            string tempStr;
            int j = 0;
            // Labels the status bits: i is the bit index and j the display row, which grows only
            // for bits not named "reserved", so rows stay contiguous.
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
            // Both branches set titles and units together, so a panel's title never disagrees with
            // its unit label.
            if (inVolts)
            {
                generalCounts.setTitle("General Voltages");
                busVoltCounts.setTitle("Bus Voltages");
                refCounts.setTitle("Reference Voltage");
                generalCounts.setUnits("Volts");
                busVoltCounts.setUnits("Volts");
                refCounts.setUnits("Volts");
            }
            else
            {
                generalCounts.setTitle("General Counts");
                busVoltCounts.setTitle("Bus Volt Counts");
                refCounts.setTitle("Reference Volt Counts");
                generalCounts.setUnits("Counts");
                busVoltCounts.setUnits("Counts");
                refCounts.setUnits("Counts");
            }
        }

        public void ClearEngUnitDisplay()
        {
            generalCounts.Clear();
            busVoltCounts.Clear();
            refCounts.Clear();
            bitDataControl1.Clear();
        }

        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            // Null packets are skipped and the last readings stay on screen.
            if (rxPacket == null)
                return;
            navDataPacket navData = new navDataPacket();
            // A packet that is not a navDataPacket makes this cast throw InvalidCastException.
            navData = (navDataPacket)rxPacket;
            msgViewGeneralLib.msgViewGenericUpdate(navData, generalCounts, 3, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, busVoltCounts, 4, fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, refCounts, 2, fields3, m_productFields, useUnitsInVolts);
            // The status value is truncated to 16 bits, one per label position prepared in the
            // constructor.
            bitDataControl1.setBITS((ushort)navData.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
        }

        /// <summary>
        /// Here useUnitsInVolts means the parameter, not the field, so the caller decides the units
        /// passed on.
        /// </summary>
        public void UpdateFactoryDisplayCurrentValues(bool useUnitsInVolts)
        {
            msgViewGeneralLib.msgViewGenericUpdateUnits(generalCounts, 3, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(busVoltCounts, 4, fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(refCounts, 2, fields3, m_productFields, useUnitsInVolts);
        }

        public void UpdateFactoryDisplayUnits()
        {
            // Nothing is redrawn unless a change is pending, and a pending architecture change
            // alone only gets its flag cleared.
            if (!unitsHaveChanged && !prodFieldsHaveChanged)
                return;
            if (unitsHaveChanged)
            {
                // Re-renders the values before switching titles and units, both from the stored
                // choice.
                UpdateFactoryDisplayCurrentValues(useUnitsInVolts);
                setAllUnits(useUnitsInVolts);
            }
            if (unitsHaveChanged)
                unitsHaveChanged = false;
            if (prodFieldsHaveChanged)
                prodFieldsHaveChanged = false;
        }

        /// <summary>
        /// Keeps the current configuration and applies a new unit choice. The architecture
        /// self-comparison leaves prodFieldsHaveChanged false.
        /// </summary>
        public void UpdateProductConfigFields(bool useUnitsVolts)
        {
            UpdateProductConfigFields(m_productFields, useUnitsVolts);
        }

        /// <summary>
        /// New configuration with the current unit choice retained.
        /// </summary>
        public void UpdateProductConfigFields(productConfigFields prodValue)
        {
            UpdateProductConfigFields(prodValue, useUnitsInVolts);
        }

        private void UpdateProductConfigFields(productConfigFields prodValue, bool useUnitsVolts)
        {
            // Null leaves all state untouched, including pending flags.
            if (prodValue == null)
                return;
            unitsHaveChanged = true;
            // Whenever the architecture is unchanged, an earlier pending true is overwritten with
            // false.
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
            // Base disposal also disposes the child panels added to Controls.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFact3 = new System.Windows.Forms.Label();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.refCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.busVoltCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.generalCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // lblFact3
            // 
            this.lblFact3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFact3.Location = new System.Drawing.Point(16, 8);
            this.lblFact3.Name = "lblFact3";
            this.lblFact3.Size = new System.Drawing.Size(160, 20);
            this.lblFact3.TabIndex = 9;
            this.lblFact3.Text = "Factory Raw 3 Packet";
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(320, 33);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(213, 248);
            this.bitDataControl1.TabIndex = 10;
            // 
            // refCounts
            // 
            this.refCounts.Location = new System.Drawing.Point(17, 310);
            this.refCounts.Name = "refCounts";
            this.refCounts.Size = new System.Drawing.Size(288, 87);
            this.refCounts.TabIndex = 2;
            // 
            // busVoltCounts
            // 
            this.busVoltCounts.Location = new System.Drawing.Point(17, 158);
            this.busVoltCounts.Name = "busVoltCounts";
            this.busVoltCounts.Size = new System.Drawing.Size(288, 146);
            this.busVoltCounts.TabIndex = 1;
            // 
            // generalCounts
            // 
            this.generalCounts.Location = new System.Drawing.Point(17, 33);
            this.generalCounts.Name = "generalCounts";
            this.generalCounts.Size = new System.Drawing.Size(288, 123);
            this.generalCounts.TabIndex = 0;
            // 
            // Factory3PacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.lblFact3);
            this.Controls.Add(this.refCounts);
            this.Controls.Add(this.busVoltCounts);
            this.Controls.Add(this.generalCounts);
            this.Name = "Factory3PacketCtl";
            this.Size = new System.Drawing.Size(702, 466);
            this.ResumeLayout(false);

        }
    }
}
