/*
 * Displays one received navigation packet's raw sensor readings in five value panels
 * (accelerometer, rate, their temperatures and board temperature) and shows its 16-bit
 * built-in-test status word in a BIT panel. UpdateEngUnitDisplay reads the packet's fields through
 * msgViewGeneralLib and shows them in volts or counts, depending on useUnitsInVolts. Unit and
 * product-configuration changes are deferred. UpdateProductConfigFields stores the new settings
 * and raises flags. A later UpdateFactoryDisplayUnits call then re-renders the panels and their
 * unit labels and clears the flags. A configuration change therefore shows only after that second
 * call.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using navView.dataPacketUserControls;
using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
    public class Factory1PacketCtl : UserControl, factoryEngUnitInterface, engUnitInerface
    {
        /// <summary>
        /// Product configuration passed to every msgViewGeneralLib call. UpdateProductConfigFields
        /// replaces it whole, and its architecture member decides prodFieldsHaveChanged.
        /// </summary>
        private productConfigFields m_productFields = new productConfigFields();
        /// <summary>
        /// Set by every non-null UpdateProductConfigFields call, even one that repeats the current
        /// settings. UpdateFactoryDisplayUnits acts on it and then clears it.
        /// </summary>
        private bool unitsHaveChanged = false;
        /// <summary>
        /// Starts true, so a new control labels and renders its panels in volts until
        /// UpdateProductConfigFields supplies another choice.
        /// </summary>
        private bool useUnitsInVolts = true;
        /// <summary>
        /// Raised only when the incoming architecture differs from the stored one.
        /// UpdateFactoryDisplayUnits clears it but triggers no redraw because of it.
        /// </summary>
        private bool prodFieldsHaveChanged = false;

        private System.ComponentModel.IContainer components = null;

        private genericDataControlXYZ accelCounts;
        private genericDataControlXYZ rateCounts;
        private genericDataControlXYZ rateTempCounts;
        private genericDataControlXYZ accelTempCounts;
        private genericDataControlXYZ boardTempCounts;
        private BITDataControl bitDataControl1;
        public System.Windows.Forms.Label lblFact3;

        /// <summary>
        /// Each array lists one panel's packet fields in display order. Its length must equal the
        /// count passed with it to msgViewGeneralLib (3, 3, 3, 3 and 1 for fields1 to fields5).
        /// </summary>
        private dataFieldEnum[] fields1 = { dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS };
        private dataFieldEnum[] fields2 = { dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS };
        private dataFieldEnum[] fields3 = { dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS, dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS };
        private dataFieldEnum[] fields4 = { dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS, dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS, dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS };
        private dataFieldEnum[] fields5 = { dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS };

        public Factory1PacketCtl()
        {
            InitializeComponent();

            // These value counts must match the lengths of the field arrays that
            // UpdateEngUnitDisplay pairs with each panel.
            accelCounts.setNumValues(3);
            accelCounts.setTitle("Accel");
            rateCounts.setNumValues(3);
            rateCounts.setTitle("Rate");

            accelTempCounts.setNumValues(3);
            accelTempCounts.setTitle("Accel Temps");
            rateTempCounts.setNumValues(3);
            rateTempCounts.setTitle("Rate Temps");

            boardTempCounts.setNumValues(1);
            boardTempCounts.setTitle("Board Temp");

            // Uses the field's initial value, so the unit labels read Volts from construction
            // onward.
            setAllUnits(useUnitsInVolts);
            // bit
            bitDataControl1.setBitsInvisible();
            int i;
            string tempStr;
            int j = 0;
            // Visits all 16 bits of the status word. i stays the bit index, while j advances only
            // for non-reserved bits, so the labels fill consecutive rows. For example, if bit 2
            // returned "reserved", bit 3 would take row 2.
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
                accelTempCounts.setUnits("Volts");
                rateTempCounts.setUnits("Volts");
                boardTempCounts.setUnits("Volts");
            }
            else
            {
                accelCounts.setUnits("Counts");
                rateCounts.setUnits("Counts");
                accelTempCounts.setUnits("Counts");
                rateTempCounts.setUnits("Counts");
                boardTempCounts.setUnits("Counts");
            }
        }

        public void ClearEngUnitDisplay()
        {
            accelCounts.Clear();
            rateCounts.Clear();
            accelTempCounts.Clear();
            rateTempCounts.Clear();
            boardTempCounts.Clear();
            bitDataControl1.Clear();
        }

        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            // A null packet leaves every panel showing its previous values.
            if (rxPacket == null)
                return;
            navDataPacket navData = new navDataPacket();
            // If the packet is not a navDataPacket, this cast throws InvalidCastException, so only
            // navigation data packets may be passed.
            navData = (navDataPacket)rxPacket;
            msgViewGeneralLib.msgViewGenericUpdate(navData, accelCounts, 3, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, rateCounts, 3, fields2, m_productFields, useUnitsInVolts);

            msgViewGeneralLib.msgViewGenericUpdate(navData, accelTempCounts, 3, fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, rateTempCounts, 3, fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, boardTempCounts, 1, fields5, m_productFields, useUnitsInVolts);
            // The status field is narrowed to 16 bits, one bit per label position set up in the
            // constructor.
            bitDataControl1.setBITS((ushort)navData.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the caller's value, not the stored
        /// setting, reaches msgViewGenericUpdateUnits. The BIT panel is not included.
        /// </summary>
        public void UpdateFactoryDisplayCurrentValues(bool useUnitsInVolts)
        {
            msgViewGeneralLib.msgViewGenericUpdateUnits(accelCounts, 3, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(rateCounts, 3, fields2, m_productFields, useUnitsInVolts);

            msgViewGeneralLib.msgViewGenericUpdateUnits(accelTempCounts, 3, fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(rateTempCounts, 3, fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(boardTempCounts, 1, fields5, m_productFields, useUnitsInVolts);
        }

        public void UpdateFactoryDisplayUnits()
        {
            // Returns without touching the panels when neither flag is set, so one configuration
            // change causes at most one redraw.
            if (!unitsHaveChanged && !prodFieldsHaveChanged)
                return;
            if (unitsHaveChanged)
            {
                // Values are handed over for re-rendering before the unit labels change, and both
                // steps use the stored unit choice.
                UpdateFactoryDisplayCurrentValues(useUnitsInVolts);
                setAllUnits(useUnitsInVolts);
            }
            // Clearing both flags here means each change is acted on once per
            // UpdateProductConfigFields call.
            if (unitsHaveChanged)
                unitsHaveChanged = false;
            if (prodFieldsHaveChanged)
                prodFieldsHaveChanged = false;
        }

        /// <summary>
        /// Keeps the stored configuration and changes only the units. Because the architecture is
        /// compared with itself, prodFieldsHaveChanged always ends false on this path.
        /// </summary>
        public void UpdateProductConfigFields(bool useUnitsVolts)
        {
            UpdateProductConfigFields(m_productFields, useUnitsVolts);
        }

        /// <summary>
        /// Accepts new product settings while keeping the current unit choice.
        /// </summary>
        public void UpdateProductConfigFields(productConfigFields prodValue)
        {
            UpdateProductConfigFields(prodValue, useUnitsInVolts);
        }

        private void UpdateProductConfigFields(productConfigFields prodValue, bool useUnitsVolts)
        {
            // A null configuration is ignored, and flags, settings and units stay as they were.
            if (prodValue == null)
                return;
            unitsHaveChanged = true;
            // A same-architecture call also clears a prodFieldsHaveChanged that an earlier call
            // raised before UpdateFactoryDisplayUnits could see it.
            if (m_productFields.architecture != prodValue.architecture)
                prodFieldsHaveChanged = true;
            else
                prodFieldsHaveChanged = false;
            m_productFields = prodValue;
            useUnitsInVolts = useUnitsVolts;
        }
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal also disposes the child panels that InitializeComponent added to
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
            this.boardTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.accelTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.rateTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.rateCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.accelCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // lblFact3
            // 
            this.lblFact3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFact3.Location = new System.Drawing.Point(16, 8);
            this.lblFact3.Name = "lblFact3";
            this.lblFact3.Size = new System.Drawing.Size(160, 20);
            this.lblFact3.TabIndex = 10;
            this.lblFact3.Text = "Factory Raw 1 Packet";
            // 
            // boardTempCounts
            // 
            this.boardTempCounts.Location = new System.Drawing.Point(313, 231);
            this.boardTempCounts.Name = "boardTempCounts";
            this.boardTempCounts.Size = new System.Drawing.Size(271, 63);
            this.boardTempCounts.TabIndex = 11;
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(313, 42);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(271, 183);
            this.bitDataControl1.TabIndex = 6;
            // 
            // accelTempCounts
            // 
            this.accelTempCounts.Location = new System.Drawing.Point(19, 300);
            this.accelTempCounts.Name = "accelTempCounts";
            this.accelTempCounts.Size = new System.Drawing.Size(288, 123);
            this.accelTempCounts.TabIndex = 5;
            // 
            // rateTempCounts
            // 
            this.rateTempCounts.Location = new System.Drawing.Point(313, 300);
            this.rateTempCounts.Name = "rateTempCounts";
            this.rateTempCounts.Size = new System.Drawing.Size(271, 124);
            this.rateTempCounts.TabIndex = 4;
            // 
            // rateCounts
            // 
            this.rateCounts.Location = new System.Drawing.Point(19, 171);
            this.rateCounts.Name = "rateCounts";
            this.rateCounts.Size = new System.Drawing.Size(288, 123);
            this.rateCounts.TabIndex = 3;
            // 
            // accelCounts
            // 
            this.accelCounts.Location = new System.Drawing.Point(19, 42);
            this.accelCounts.Name = "accelCounts";
            this.accelCounts.Size = new System.Drawing.Size(288, 123);
            this.accelCounts.TabIndex = 2;
            // 
            // Factory1PacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.boardTempCounts);
            this.Controls.Add(this.lblFact3);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.accelTempCounts);
            this.Controls.Add(this.rateTempCounts);
            this.Controls.Add(this.rateCounts);
            this.Controls.Add(this.accelCounts);
            this.Name = "Factory1PacketCtl";
            this.Size = new System.Drawing.Size(666, 520);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
