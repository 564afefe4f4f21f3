/*
 * Shows a product configuration value as five check boxes and an architecture list, and turns the
 * user's edits back into a productConfigFields value. updateDisplay loads a value into the
 * controls and getUIData reads it back. Both treat the architecture's list position as its enum
 * value. Every check box and the list pass their change events to triggerEvent, which rebuilds the
 * value and hands it, with its validity, to ProductCfgChanged subscribers. Loading a value changes
 * the controls, so it raises those events too, including for the cleared state in between.
 */
namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    using System;
    using System.Windows.Forms;
    using Garveza.packetLib;

    /// <summary>
    /// Child user control for setting the product configuration.
    /// </summary>
    public partial class ChildUserCtl_ProductCfgField : UserControl
    {
        /// <summary>
        /// Result of the latest architecture range check; validProductCfg, getUIData and
        /// triggerEvent all overwrite it.
        /// </summary>
        private bool productCfgIsValid;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChildUserCtl_ProductCfgField"/> class.
        /// </summary>
        public ChildUserCtl_ProductCfgField()
        {
            this.InitializeComponent();
            // The list is filled here, right after the designer creates it, so it is ready before
            // any architecture index is selected or read back.
            this.initArchi();
        }

        /// <summary>
        /// Raised when the product configuration changes.
        /// </summary>
        public event ValidateProductCfgFieldDelegate ProductCfgChanged;

        /// <summary>
        /// Update the user interface with product configuration field values.
        /// </summary>
        /// <param name="productCfgs"> Product configuration field values.</param>
        /// <returns>True if data is correct, false otherwise.</returns>
        public bool updateDisplay(productConfigFields productCfgs)
        {
            // Clearing first resets every control so nothing from an earlier value survives; each
            // change made here can raise ProductCfgChanged through the change handlers.
            this.clearDisplay();
            this.chkContainsMags.Checked = productCfgs.hasMags;
            this.chkInternalGPS.Checked = productCfgs.hasGps;
            this.chkAlgorithmEnabled.Checked = productCfgs.algorithm;
            this.chkExternalAiding.Checked = productCfgs.extAiding;
            this.chkAdahrs.Checked = productCfgs.isAdahrs;

            // The enum value is used directly as a list index: architecture 9 selects the tenth
            // item, while 10 or a negative value fails the check and the method returns false.
            if (this.validProductCfg((int)productCfgs.architecture))
            {
                // The helper runs before SelectedIndex is set, so the index applies to the list in
                // the state the helper leaves it.
                DealwithComboBox.removeInvalid(this.cmbArchitecture);
                this.cmbArchitecture.SelectedIndex = (int)productCfgs.architecture;
                return true;
            }
            else
            {
                DealwithComboBox.appendInvalid(this.cmbArchitecture);
                return false;
            }
        }

        /// <summary>
        /// Gets the user interface data of product config fields.
        /// </summary>
        /// <param name="productCfgs"> Returned value of product cfg fields.</param>
        /// <returns>True if data is correct, false otherwise.</returns>
        public bool getUIData(out productConfigFields productCfgs)
        {
            productCfgs = new productConfigFields();
            // With no selection SelectedIndex is -1, and the cast carries it into the enum
            // unchanged; the range check below then reports false for it.
            productCfgs.setProductConfigWord(
                this.chkContainsMags.Checked,
                this.chkInternalGPS.Checked,
                this.chkAlgorithmEnabled.Checked,
                this.chkExternalAiding.Checked,
                (productConfigFields.architectureEnum)this.cmbArchitecture.SelectedIndex,
                this.chkAdahrs.Checked);
            this.productCfgIsValid = this.validProductCfg(this.cmbArchitecture.SelectedIndex);
            return this.productCfgIsValid;
        }

        /// <summary>
        /// Clear the display.
        /// </summary>
        public void clearDisplay()
        {
            this.chkContainsMags.Checked = false;
            this.chkInternalGPS.Checked = false;
            this.chkExternalAiding.Checked = false;
            this.chkAlgorithmEnabled.Checked = false;
            this.chkAdahrs.Checked = false;
            // A null SelectedItem leaves SelectedIndex at -1, which getUIData and validProductCfg
            // treat as invalid.
            this.cmbArchitecture.SelectedItem = null;
        }

        /// <summary>
        /// Enable or disable the user interface.
        /// </summary>
        /// <param name="isEnable">True to enable, false to disable.</param>
        public void enableOrDisableItems(bool isEnable)
        {
            // Only the inner controls are toggled; the group box itself stays enabled.
            this.chkContainsMags.Enabled = isEnable;
            this.chkInternalGPS.Enabled = isEnable;
            this.chkAlgorithmEnabled.Enabled = isEnable;
            this.chkExternalAiding.Enabled = isEnable;
            this.chkAdahrs.Enabled = isEnable;
            this.cmbArchitecture.Enabled = isEnable;
        }

        /// <summary>
        /// Accepts 0 through 9, the positions of the ten items initArchi inserts; -1 (no selection)
        /// and 10 both give false.
        /// </summary>
        private bool validProductCfg(int architecture)
        {
            if ((architecture >= 0) && (architecture <= 9))
            {
                this.productCfgIsValid = true;
            }
            else
            {
                this.productCfgIsValid = false;
            }

            return this.productCfgIsValid;
        }

        private void initArchi()
        {
            // Clearing first keeps a repeated call from duplicating items. Items go in the same
            // order as their enum values, so list position and enum value stay interchangeable.
            this.cmbArchitecture.Items.Clear();
            int i = 0;
            this.cmbArchitecture.Items.Insert(i++, productConfigFields.architectureEnumToString(productConfigFields.architectureEnum.standard));
            this.cmbArchitecture.Items.Insert(i++, productConfigFields.architectureEnumToString(productConfigFields.architectureEnum.international));
            this.cmbArchitecture.Items.Insert(i++, productConfigFields.architectureEnumToString(productConfigFields.architectureEnum.VG325));
            this.cmbArchitecture.Items.Insert(i++, productConfigFields.architectureEnumToString(productConfigFields.architectureEnum.VG327));
            this.cmbArchitecture.Items.Insert(i++, productConfigFields.architectureEnumToString(productConfigFields.architectureEnum.KFD840));
            this.cmbArchitecture.Items.Insert(i++, productConfigFields.architectureEnumToString(productConfigFields.architectureEnum.KFD840_2));
            this.cmbArchitecture.Items.Insert(i++, productConfigFields.architectureEnumToString(productConfigFields.architectureEnum.AHC525));
            this.cmbArchitecture.Items.Insert(i++, productConfigFields.architectureEnumToString(productConfigFields.architectureEnum.VG350));
            this.cmbArchitecture.Items.Insert(i++, productConfigFields.architectureEnumToString(productConfigFields.architectureEnum.DMU380));
            this.cmbArchitecture.Items.Insert(i++, productConfigFields.architectureEnumToString(productConfigFields.architectureEnum.DMU810));
        }

        private void cmbArchitecture_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change handler forwards its own sender, so subscribers can tell which control
            // changed.
            this.triggerEvent(sender);
        }

        private void chkContainsMags_CheckedChanged(object sender, EventArgs e)
        {
            this.triggerEvent(sender);
        }

        private void chkAlgorithmEnabled_CheckedChanged(object sender, EventArgs e)
        {
            this.triggerEvent(sender);
        }

        private void chkInternalGPS_CheckedChanged(object sender, EventArgs e)
        {
            this.triggerEvent(sender);
        }

        private void chkExternalAiding_CheckedChanged(object sender, EventArgs e)
        {
            this.triggerEvent(sender);
        }

        private void chkAdahrs_CheckedChanged(object sender, EventArgs e)
        {
            this.triggerEvent(sender);
        }

        private void triggerEvent(object sender)
        {
            // The value is rebuilt only when someone is subscribed; with no subscribers a change
            // has no further effect.
            if (this.ProductCfgChanged != null)
            {
                productConfigFields productCfgs;
                this.productCfgIsValid = this.getUIData(out productCfgs);

                // Subscribers get the sender, the range-check result and the rebuilt value, even
                // when that result is false.
                this.ProductCfgChanged(sender, this.productCfgIsValid, productCfgs);
            }
        }
    }
}
