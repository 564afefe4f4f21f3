using System.Windows.Forms;

using Garveza.packetLib;           // GarveZa packet parsing library
using navView.dataPacketUserControls;

namespace GARVEZA.NavView.messageViewUserControls
{
    /// <summary>
    /// WinForms User control which displays the M Packet.
    /// </summary>
    public class FactoryMPacketCtl : UserControl
                                    , factoryEngUnitInterface
                                    , engUnitInerface
    { 
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // The following variables are explicitly required by the designer.
        private genericDataControlXYZ accelCounts0;
        private genericDataControlXYZ accelCounts1;
        private genericDataControlXYZ accelCounts2;
        public System.Windows.Forms.Label lblFact3;
        private genericDataControlXYZ accelCounts3;
        private genericDataControlXYZ rateCounts3;
        private genericDataControlXYZ rateCounts2;
        private genericDataControlXYZ rateCounts1;
        private genericDataControlXYZ rateCounts0;
        // Product fields required to determine accel and rate sensitivities
        private productConfigFields m_productFields = new productConfigFields();

        /// <summary>
        /// Passed to every value update and units refresh, so it decides whether values are shown
        /// in volts or LSB counts.
        /// </summary>
        private bool useUnitsInVolts = true;           // If TRUE, use units in volts, otherwise use LSB

        /// <summary>
        /// Set by UpdateProductConfigFields and cleared by UpdateFactoryDisplayUnits once it has
        /// handled them.
        /// </summary>
        private bool unitsHaveChanged;
        private bool prodFieldsHaveChanged;
        /// <summary>
        /// Constructor for the M Packet user control.
        /// </summary>
        public FactoryMPacketCtl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            //
            //  Need to initialize the dataPacketField wrappers
            //
            accelCounts0.setNumValues(3);
            // Three values per panel: the three sensor readings. The packet carries no reference
            // value.
            accelCounts0.setTitle("Accel 0");
            accelCounts1.setNumValues(3);
            accelCounts1.setTitle("Accel 1");
            accelCounts2.setNumValues(3);
            accelCounts2.setTitle("Accel 2");
            accelCounts3.setNumValues(3);
            accelCounts3.setTitle("Accel 3");

            rateCounts0.setNumValues(3);
            rateCounts0.setTitle("Rate 0");
            rateCounts1.setNumValues(3);
            rateCounts1.setTitle("Rate 1");
            rateCounts2.setNumValues(3);
            rateCounts2.setTitle("Rate 2");
            rateCounts3.setNumValues(3);
            rateCounts3.setTitle("Rate 3");

            // Labels start in the units of useUnitsInVolts until UpdateFactoryDisplayUnits applies
            // the stored units choice.
            setAllUnits(useUnitsInVolts);
        }

        // The following arrays determine which data fields are referenced when displaying
        // the data fields in the different display objects of the M Packet.

        private dataFieldEnum[] fields0 = { dataFieldEnum.GARVEZA_X_ACCEL_COUNTS1,
                                        dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS1,
                                        dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS1};
        /// <summary>
        /// Each array lists the three sensor values. Its length must stay 3 to match
        /// setNumValues(3) and the count passed to msgViewGenericUpdate.
        /// </summary>
        private dataFieldEnum[] fields1 = { dataFieldEnum.GARVEZA_X_ACCEL_COUNTS2,
                                        dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS2,
                                        dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS2};
        private dataFieldEnum[] fields2 = { dataFieldEnum.GARVEZA_X_ACCEL_COUNTS3,
                                        dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS3,
                                        dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS3};
        private dataFieldEnum[] fields3 = { dataFieldEnum.GARVEZA_X_ACCEL_COUNTS4,
                                        dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS4,
                                        dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS4};
        private dataFieldEnum[] fields4 = { dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS1,
                                        dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS1,
                                        dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS1
                                    };
        private dataFieldEnum[] fields5 = { dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS2,
                                        dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS2,
                                        dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS2
                                    };
        private dataFieldEnum[] fields6 = { dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS3,
                                        dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS3,
                                        dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS3
                                    };
        private dataFieldEnum[] fields7 = { dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS4,
                                        dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS4,
                                        dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS4
                                    };
        /// <summary>
        /// Sets the displayed names of the units to either Volts or Counts.
        /// </summary>
        /// <param name="inVolts">If true, display value is shown in volts, else units are in counts.</param>
        private void setAllUnits(bool inVolts)
        {

            // This changes only the unit labels. Values are converted by msgViewGenericUpdate and
            // msgViewGenericUpdateUnits.
            if (inVolts)
            {
                accelCounts0.setUnits("Volts");
                accelCounts1.setUnits("Volts");
                accelCounts2.setUnits("Volts");
                accelCounts3.setUnits("Volts");

                rateCounts0.setUnits("Volts");
                rateCounts1.setUnits("Volts");
                rateCounts2.setUnits("Volts");
                rateCounts3.setUnits("Volts");
            }
            else
            {
                accelCounts0.setUnits("Counts");
                accelCounts1.setUnits("Counts");
                accelCounts2.setUnits("Counts");
                accelCounts3.setUnits("Counts");

                rateCounts0.setUnits("Counts");
                rateCounts1.setUnits("Counts");
                rateCounts2.setUnits("Counts");
                rateCounts3.setUnits("Counts");
            }
        }   // setAllUnits

        #region Display Function Members
        //
        //  Display functions
        //
        //

        /// <summary>
        /// Clears the data fields in the visible display.
        /// </summary>
        public void ClearEngUnitDisplay()
        {
            // Clears values only. The unit labels stay as they are.
            accelCounts0.Clear();
            accelCounts1.Clear();
            accelCounts2.Clear();
            accelCounts3.Clear();

            rateCounts0.Clear();
            rateCounts1.Clear();
            rateCounts2.Clear();
            rateCounts3.Clear();
        }

        /// <summary>
        /// Upon receipt of new packet data will update the display.
        /// </summary>
        /// <param name="rxPacket">
        /// The <see>navDataPacket</see> received from the UUT.
        /// </param>
        public void UpdateEngUnitDisplay(Garveza.packetLib.packet rxPacket)
        {
            // A null packet leaves the last shown values on screen.
            if (null == rxPacket)
                return;

            // Treat the packet as a navDataPacket object
            navDataPacket navData = new navDataPacket();
            // The cast throws if the packet is not a navDataPacket.
            navData = (navDataPacket)rxPacket;

            // Every panel is refreshed with the same product fields and units, so they all stay in
            // the same units as each other.
            msgViewGeneralLib.msgViewGenericUpdate(navData, accelCounts0, 3, fields0, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, accelCounts1, 3, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, accelCounts2, 3, fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, accelCounts3, 3, fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, rateCounts0, 3, fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, rateCounts1, 3, fields5, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, rateCounts2, 3, fields6, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdate(navData, rateCounts3, 3, fields7, m_productFields, useUnitsInVolts);
        }   // UpdateEngUnitDisplay
        #endregion Display Function Members

        /// <summary>
        /// Updates the display without updating the internal values with packet values
        /// </summary>
        public void UpdateFactoryDisplayCurrentValues(bool useUnitsInVolts)
        {
            // Update displayed units
            msgViewGeneralLib.msgViewGenericUpdateUnits(accelCounts0, 3, fields0, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(accelCounts1, 3, fields1, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(accelCounts2, 3, fields2, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(accelCounts3, 3, fields3, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(rateCounts0, 3, fields4, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(rateCounts1, 3, fields5, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(rateCounts2, 3, fields6, m_productFields, useUnitsInVolts);
            msgViewGeneralLib.msgViewGenericUpdateUnits(rateCounts3, 3, fields7, m_productFields, useUnitsInVolts);
        }

        /// <summary>
        /// Updates the displayed units of the factory display algorithm.
        /// </summary>
        public void UpdateFactoryDisplayUnits()
        {
            // Nothing has been requested since the last call, so the display is left as it is.
            if (!unitsHaveChanged && !prodFieldsHaveChanged)
                return;

            if (unitsHaveChanged)
            {
                // Refresh visible fields using current values and new units
                UpdateFactoryDisplayCurrentValues(useUnitsInVolts);
                // Values are refreshed first, then the unit labels are set to match them.
                setAllUnits(useUnitsInVolts);
            }

            // The flags are cleared only after the refresh, so the next call does nothing until
            // UpdateProductConfigFields sets them again.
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
    /// Updates the units of the display.
    /// </summary>
    /// <param name="useUnitsVolts">If true, use units of volts, else use units of counts.</param>
    public void UpdateProductConfigFields(bool useUnitsVolts)
    {
        // Passes the current fields back in, so the architecture matches and only the units
        // request is recorded.
        UpdateProductConfigFields(m_productFields, useUnitsVolts);
    }

    /// <summary>
    /// Updates the product fields in memory of this UI display item.
    /// Does not update display.
    /// </summary>
    /// <param name="prodValue">
    /// Reference copy of the product configuration fields.
    /// </param>
    public void UpdateProductConfigFields(productConfigFields prodValue)
    {
        // Keeps the current units choice and replaces only the product fields.
        UpdateProductConfigFields(prodValue, useUnitsInVolts);
    }   // UpdateProductConfigFields overload

    /// <summary>
    /// Updates the product fields and the units of the display.
    /// </summary>
    /// <param name="prodValue"></param>
    /// <param name="useUnitsVolts"></param>
    private void UpdateProductConfigFields(productConfigFields prodValue, bool useUnitsVolts)
    {
        if (null == prodValue)
            return;

        // Set on every call, so any product field or units update makes the next
        // UpdateFactoryDisplayUnits refresh the display.
        unitsHaveChanged = true;        // Units request from cal scheme selector to change
        // This must run before m_productFields is replaced, or the architecture would be compared
        // with itself and never differ.
        prodFieldsHaveChanged = (this.m_productFields.architecture != prodValue.architecture);

        // Keeps the caller's object rather than copying it, so later changes to that object show
        // up in the displayed values.
        m_productFields = prodValue;            // Transfer the current product fields

        this.useUnitsInVolts = useUnitsVolts;   // Copy new units based upon current product units
    }   // UpdateProductConfigFields

    #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only from Dispose(true). A finalizer call leaves it alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFact3 = new System.Windows.Forms.Label();
            this.accelCounts2 = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.accelCounts1 = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.accelCounts0 = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.accelCounts3 = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.rateCounts3 = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.rateCounts2 = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.rateCounts1 = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.rateCounts0 = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // lblFact3
            // 
            this.lblFact3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFact3.Location = new System.Drawing.Point(16, 8);
            this.lblFact3.Name = "lblFact3";
            this.lblFact3.Size = new System.Drawing.Size(160, 20);
            this.lblFact3.TabIndex = 10;
            this.lblFact3.Text = "Factory Raw M Packet";
            // 
            // accelCounts2
            // 
            this.accelCounts2.Location = new System.Drawing.Point(19, 300);
            this.accelCounts2.Name = "accelCounts2";
            this.accelCounts2.Size = new System.Drawing.Size(288, 123);
            this.accelCounts2.TabIndex = 5;
            // 
            // accelCounts1
            // 
            this.accelCounts1.Location = new System.Drawing.Point(19, 171);
            this.accelCounts1.Name = "accelCounts1";
            this.accelCounts1.Size = new System.Drawing.Size(288, 123);
            this.accelCounts1.TabIndex = 3;
            // 
            // accelCounts0
            // 
            this.accelCounts0.Location = new System.Drawing.Point(19, 42);
            this.accelCounts0.Name = "accelCounts0";
            this.accelCounts0.Size = new System.Drawing.Size(288, 123);
            this.accelCounts0.TabIndex = 2;
            // 
            // accelCounts3
            // 
            this.accelCounts3.Location = new System.Drawing.Point(19, 429);
            this.accelCounts3.Name = "accelCounts3";
            this.accelCounts3.Size = new System.Drawing.Size(288, 123);
            this.accelCounts3.TabIndex = 12;
            // 
            // rateCounts3
            // 
            this.rateCounts3.Location = new System.Drawing.Point(339, 429);
            this.rateCounts3.Name = "rateCounts3";
            this.rateCounts3.Size = new System.Drawing.Size(288, 123);
            this.rateCounts3.TabIndex = 16;
            // 
            // rateCounts2
            // 
            this.rateCounts2.Location = new System.Drawing.Point(339, 300);
            this.rateCounts2.Name = "rateCounts2";
            this.rateCounts2.Size = new System.Drawing.Size(288, 123);
            this.rateCounts2.TabIndex = 15;
            // 
            // rateCounts1
            // 
            this.rateCounts1.Location = new System.Drawing.Point(339, 171);
            this.rateCounts1.Name = "rateCounts1";
            this.rateCounts1.Size = new System.Drawing.Size(288, 123);
            this.rateCounts1.TabIndex = 14;
            // 
            // rateCounts0
            // 
            this.rateCounts0.Location = new System.Drawing.Point(339, 42);
            this.rateCounts0.Name = "rateCounts0";
            this.rateCounts0.Size = new System.Drawing.Size(288, 123);
            this.rateCounts0.TabIndex = 13;
            // 
            // FactoryMPacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.rateCounts3);
            this.Controls.Add(this.rateCounts2);
            this.Controls.Add(this.rateCounts1);
            this.Controls.Add(this.rateCounts0);
            this.Controls.Add(this.accelCounts3);
            this.Controls.Add(this.lblFact3);
            this.Controls.Add(this.accelCounts2);
            this.Controls.Add(this.accelCounts1);
            this.Controls.Add(this.accelCounts0);
            this.Name = "FactoryMPacketCtl";
            this.Size = new System.Drawing.Size(666, 585);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion Component Designer generated code
    }   // FactoryMPacket Contol
}   // GarveZa.NavView.messageViewUserControls
