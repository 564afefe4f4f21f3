/*
 * Lets the user choose how a magnetometer bias is set, through four radio choices: keep the
 * current values, apply one of two fixed presets, or type values into an embedded
 * ChildUserCtl_MagBiasCfg plus roll and pitch offset boxes. updateDisplay and updateDisplayValues
 * load a bias array and cache it in currentValues. getUIData turns the chosen option into a
 * six-entry array. The radio handlers allow editing only for Set Bias and show the values each
 * choice would produce. Each choice change and each edit in the embedded control raises
 * magBiasSettingChanged, and displayOffsets decides whether the offset boxes are shown and filled.
 */
namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Child user control to set mag bias parameters.
    /// </summary>
    public partial class ChildUserCtl_SetMagBias : UserControl
    {
        /// <summary>
        /// Validity from the latest load or read; getUIData returns it unchanged when no radio
        /// button is checked.
        /// </summary>
        private bool magBiasIsValid;
        /// <summary>
        /// When false, updateMagPresent keeps the roll and pitch offset boxes hidden, and loaded
        /// arrays do not fill them.
        /// </summary>
        private bool displayOffsets = true;
        /// <summary>
        /// Six-entry cache of the last loaded bias, returned by getUIData and redisplayed while Do
        /// Not Change is chosen; entries 4 and 5 feed the roll and pitch offset boxes.
        /// </summary>
        private float[] currentValues = new float[6];

        /// <summary>
        /// Initializes a new instance of the <see cref="ChildUserCtl_SetMagBias"/> class.
        /// </summary>
        public ChildUserCtl_SetMagBias()
        {
            this.InitializeComponent();
            // The designer checks Do Not Change before the handlers are attached, so no handler
            // runs for it; initMagsBias applies the matching disabled state directly.
            this.initMagsBias();
            Array.Clear(this.currentValues, 0, this.currentValues.Length);
        }

        /// <summary>
        /// Gets or sets mag bias setting changed event.
        /// </summary>
        public event setMagBiasDelegate magBiasSettingChanged;

        /// <summary>
        /// Show mag bias offset extended values.
        /// </summary>
        /// <param name="showIt">True to show, false to hide.</param>
        public void showOffsetsExt(bool showIt)
        {
            // Stored first so that later loads and updateMagPresent respect it; the unit labels
            // are toggled only here.
            this.displayOffsets = showIt;
            if (showIt)
            {
                this.setTitle("Ext Mag Bias");
            }
            else
            {
                this.setTitle("Mag Bias");
            }

            this.label_po.Visible = showIt;
            this.label_poUnits.Visible = showIt;
            this.label_ro.Visible = showIt;
            this.label_roUnits.Visible = showIt;
            this.numericUpDown_pitchOffExt.Visible = showIt;
            this.numericUpDown_rollOffExt.Visible = showIt;
        }

        private void updateDisplayGui(float[] magBias)
        {
            // update mag bias
            this.childUserCtl_MagBiasCfg1.updateDisplay(magBias);

            // Arrays shorter than six entries update only the embedded control; entries 4 and 5 go
            // to the roll and pitch boxes.
            if ((magBias.Length >= 6) && this.displayOffsets)
            {
                DealWithNumericUpDown.updateNumericUpDown(this.numericUpDown_rollOffExt, magBias[4]);
                DealWithNumericUpDown.updateNumericUpDown(this.numericUpDown_pitchOffExt, magBias[5]);
            }
        }

        /// <summary>
        /// Update displayed values.
        /// </summary>
        /// <param name="magsPresent">Magnetometer enabled.</param>
        /// <param name="magBias">Magnetometer bias values.</param>
        public void updateDisplayValues(bool magsPresent, float[] magBias)
        {
            // If another choice was checked, this runs the Do Not Change handler first. That
            // handler redisplays the old cache and raises magBiasSettingChanged before the new
            // values are stored below.
            this.radioBtnDonotChange.Checked = true;

            // magBias may not be longer than the six-entry cache, or Array.Copy throws; a shorter
            // array replaces only the leading entries and leaves the rest of the cache as it was.
            Array.Copy(magBias, this.currentValues, magBias.Length);
            this.childUserCtl_MagBiasCfg1.updateDisplay(magsPresent, magBias);

            if ((magBias.Length >= 6) && this.displayOffsets)
            {
                DealWithNumericUpDown.updateNumericUpDown(this.numericUpDown_rollOffExt, magBias[4]);
                DealWithNumericUpDown.updateNumericUpDown(this.numericUpDown_pitchOffExt, magBias[5]);
            }
        }

        /// <summary>
        /// Update the display.
        /// </summary>
        /// <param name="magsPresent">Magnetometers enabled.</param>
        /// <param name="magBias">Magnetometer bias values.</param>
        /// <returns>True if values are valid, false otherwise.</returns>
        public bool updateDisplay(bool magsPresent, float[] magBias)
        {
            this.updateMagPresent(magsPresent);
            this.updateDisplayValues(magsPresent, magBias);

            // Without magnetometers there is nothing to check, so the bias counts as valid
            // whatever the array holds.
            if (magsPresent)
            {
                this.magBiasIsValid = this.childUserCtl_MagBiasCfg1.validMagBias(magBias);
            }
            else
            {
                this.magBiasIsValid = true;
            }

            return this.magBiasIsValid;
        }

        /// <summary>
        /// Set the control title.
        /// </summary>
        /// <param name="title">Title to set.</param>
        public void setTitle(string title)
        {
            this.grpMags.Text = title;
        }

        /// <summary>
        /// Get the user interface data.
        /// </summary>
        /// <param name="magBias">Returned magnetometer bias values.</param>
        /// <returns>True if data values are correct, false otherwise.</returns>
        public bool getUIData(out float[] magBias)
        {
            // set mag bias
            magBias = new float[] { float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN };
            // Every entry starts as NaN, which is what comes back if no radio button is checked;
            // each branch below overwrites all six entries.
            if (this.radioBtnDonotChange.Checked)
            {
                // Gives back the last loaded values, or zeros if nothing has been loaded yet.
                Array.Copy(this.currentValues, magBias, this.currentValues.Length);
                this.magBiasIsValid = true;
            }
            else if (this.radioBtnSetZeroBias.Checked)
            {
                magBias[0] = 0;
                magBias[1] = 0;
                magBias[2] = 1;
                magBias[3] = 0;
                magBias[4] = 0;
                magBias[5] = 0;
                this.magBiasIsValid = true;
            }
            else if (this.radioBtnSetLargeBias.Checked)
            {
                magBias[0] = 1;
                magBias[1] = -1;
                magBias[2] = 1;
                magBias[3] = 0;
                magBias[4] = 0;
                magBias[5] = 0;
                this.magBiasIsValid = true;
            }
            else if (this.radioBtnSetBias.Checked)
            {
                float[] xyzScales = new float[4];
                // Entries 0 to 3 and the validity come from the embedded control. The offsets are
                // taken from the boxes, converted from decimal to float, within the designer range
                // of -180 to 180.
                this.magBiasIsValid = this.childUserCtl_MagBiasCfg1.getUIData(out xyzScales);
                magBias[0] = xyzScales[0];
                magBias[1] = xyzScales[1];
                magBias[2] = xyzScales[2];
                magBias[3] = xyzScales[3];
                magBias[4] = (float)this.numericUpDown_rollOffExt.Value;
                magBias[5] = (float)this.numericUpDown_pitchOffExt.Value;
            }

            return this.magBiasIsValid;
        }

        /// <summary>
        /// Update displayed values whether mags are present.
        /// </summary>
        /// <param name="magsPresent">True if magnetometers are present, false otherwise.</param>
        public void updateMagPresent(bool magsPresent)
        {
            // Without magnetometers only the No Mags label remains visible; the offset boxes and
            // their labels need both magsPresent and displayOffsets.
            this.lblMagsPresent.Visible = !magsPresent;
            this.childUserCtl_MagBiasCfg1.Visible = magsPresent;
            this.numericUpDown_rollOffExt.Visible = magsPresent && this.displayOffsets;
            this.numericUpDown_pitchOffExt.Visible = magsPresent && this.displayOffsets;
            this.label_ro.Visible = magsPresent && this.displayOffsets;
            this.label_po.Visible = magsPresent && this.displayOffsets;
            this.radioBtnDonotChange.Visible = magsPresent;
            this.radioBtnSetLargeBias.Visible = magsPresent;
            this.radioBtnSetZeroBias.Visible = magsPresent;
            this.radioBtnSetBias.Visible = magsPresent;
        }

        /// <summary>
        /// Clear captions for user interface.
        /// </summary>
        public void clearDisplay()
        {
            this.childUserCtl_MagBiasCfg1.clearDisplay();
            // Zero lies inside the boxes' -180 to 180 range, so these assignments are accepted.
            this.numericUpDown_rollOffExt.Value = 0;
            this.numericUpDown_pitchOffExt.Value = 0;
            // If another choice was checked, this runs the Do Not Change handler, which shows the
            // cache again; currentValues itself is not cleared.
            this.radioBtnDonotChange.Checked = true;
            this.lblMagsPresent.Visible = false;
        }

        private void radioBtnSetBias_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being unchecked and the one being checked.
            // This guard lets only the newly chosen option act, so each switch raises one event.
            if (this.radioBtnSetBias.Checked)
            {
                // Set Bias is the only choice that makes the embedded control and the offset boxes
                // editable.
                this.childUserCtl_MagBiasCfg1.enableOrDisableItems(this.radioBtnSetBias.Checked);
                this.numericUpDown_rollOffExt.Enabled = this.radioBtnSetBias.Checked;
                this.numericUpDown_pitchOffExt.Enabled = this.radioBtnSetBias.Checked;

                if (this.magBiasSettingChanged != null)
                {
                    this.magBiasSettingChanged(sender);
                }
            }
        }

        private void radioBtnDonotChange_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioBtnDonotChange.Checked)
            {
                // display current mag bias
                this.updateDisplayGui(this.currentValues);
                this.childUserCtl_MagBiasCfg1.enableOrDisableItems(false);
                this.numericUpDown_rollOffExt.Enabled = false;
                this.numericUpDown_pitchOffExt.Enabled = false;

                if (this.magBiasSettingChanged != null)
                {
                    this.magBiasSettingChanged(sender);
                }
            }
        }

        private void radioBtnSetZeroBias_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioBtnSetZeroBias.Checked)
            {
                float[] tempBias = new float[6];
                this.childUserCtl_MagBiasCfg1.enableOrDisableItems(false);
                this.numericUpDown_rollOffExt.Enabled = false;
                this.numericUpDown_pitchOffExt.Enabled = false;

                // Set Zero Bias is already checked at this point, so getUIData fills the zero
                // preset, which is then shown in the disabled controls; the call also sets
                // magBiasIsValid to true.
                this.getUIData(out tempBias);
                this.updateDisplayGui(tempBias);

                if (this.magBiasSettingChanged != null)
                {
                    this.magBiasSettingChanged(sender);
                }
            }
        }

        private void radioBtnSetLargeBias_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioBtnSetLargeBias.Checked)
            {
                float[] tempBias = new float[6];
                this.childUserCtl_MagBiasCfg1.enableOrDisableItems(false);
                this.numericUpDown_rollOffExt.Enabled = false;
                this.numericUpDown_pitchOffExt.Enabled = false;

                // As with the zero preset, getUIData returns the large preset {1, -1, 1, 0, 0, 0},
                // which is then shown.
                this.getUIData(out tempBias);
                this.updateDisplayGui(tempBias);

                if (this.magBiasSettingChanged != null)
                {
                    this.magBiasSettingChanged(sender);
                }
            }
        }

        private void childUserCtl_MagBiasCfg1_magBiasValuesChanged(object sender)
        {
            // Edits inside the embedded control are passed on with that control as sender,
            // whichever radio button is chosen.
            if (this.magBiasSettingChanged != null)
            {
                this.magBiasSettingChanged(sender);
            }
        }

        /// <summary>
        /// enable/disable controls.
        /// </summary>
        /// <param name="isEnabled">whether to enable.</param>
        public void enableOrDisableItems(bool isEnabled)
        {
            // Disabling the group box disables everything inside it without changing the
            // per-control Enabled settings made by the radio handlers.
            this.grpMags.Enabled = isEnabled;
        }

        private void initMagsBias()
        {
            this.radioBtnDonotChange.Checked = true;
            // Matches the Do Not Change state: the bias and offset fields are shown but cannot be
            // edited.
            this.childUserCtl_MagBiasCfg1.enableOrDisableItems(false);
            this.numericUpDown_rollOffExt.Enabled = false;
            this.numericUpDown_pitchOffExt.Enabled = false;
        }
    }
}
