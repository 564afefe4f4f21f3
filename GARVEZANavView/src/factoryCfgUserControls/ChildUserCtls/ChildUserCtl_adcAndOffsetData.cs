using System;
using System.Windows.Forms;

namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    /// <summary>
    /// This is a usercontrl that handles the baro correction and the roll/pitch/yaw offset
    /// entries of the factory configuration.
    /// These variables are set at a level above individual dialogs (which show only part of 
    /// the full factory configuration settings file), so individual dialogues do not need them.
    /// </summary>
    public partial class ChildUserCtl_adcAndOffsetData : UserControl
    {
        public ChildUserCtl_adcAndOffsetData()
        {
            InitializeComponent();
        }

        //=============================Display & UI Functions
        public bool updateDisplay(float baroCorr, float rollOffset, float pitchOffset, float yawOffset)
        {
            // Setting Value on a NumericUpDown raises ValueChanged, so loading the baro correction
            // also fires adcAndExtMagChanged.
            DealWithNumericUpDown.updateNumericUpDown(numericUpDown_baroCorr, baroCorr);
            DealWithNumericUpDown.updateNumericUpDown(numericUpDown_rollOffset, rollOffset);
            DealWithNumericUpDown.updateNumericUpDown(numericUpDown_pitchOffset, pitchOffset);
            DealWithNumericUpDown.updateNumericUpDown(numericUpDown_yawOffset, yawOffset);
            // Always returns true; no range check is made on the supplied values.
            itemsValid = true;
            return itemsValid;
        }

        public bool getUIData(out float baroCorr, out float rollOffset, out float pitchOffset, out float yawOffset)
        {           
            // Converts decimal to double to float, so a value such as 29.921 comes back as the
            // nearest float, about 29.9209995.
            baroCorr = (float)Convert.ToDouble(numericUpDown_baroCorr.Value);
            rollOffset = (float)Convert.ToDouble(numericUpDown_rollOffset.Value); 
            pitchOffset = (float)Convert.ToDouble(numericUpDown_pitchOffset.Value);
            yawOffset = (float)Convert.ToDouble(numericUpDown_yawOffset.Value);
            itemsValid = true;
            return itemsValid;
        }

        public void clearDisplay()
        {
            // 25.0 is the baro Minimum set in the designer; a value outside Minimum..Maximum would
            // throw ArgumentOutOfRangeException.
            numericUpDown_baroCorr.Value = 25.0m;
            numericUpDown_rollOffset.Value = 0;
            numericUpDown_pitchOffset.Value = 0;
            numericUpDown_yawOffset.Value = 0;
        }

        public void enableOrDisableItems(bool isEnable)
        {           
            numericUpDown_baroCorr.Enabled = isEnable;
            numericUpDown_rollOffset.Enabled = isEnable;
            numericUpDown_pitchOffset.Enabled = isEnable;
            numericUpDown_yawOffset.Enabled = isEnable;
        }

        /// <summary>
        /// funciton to determine if baroCorr is within the valid range [inHg]
        /// </summary>
        /// <param name="baroCorr"></param>
        /// <returns></returns>
        private Boolean validItems(float baroCorr)
        {
            if (baroCorr < 25f)
                return false;
            if (baroCorr > 35f)
                return false;

            return true;
        }
        //==============================Event Handlers
        private void numericUpDown_baroCorr_ValueChanged(object sender, EventArgs e)
        {
            // Only the baro correction is wired to this handler, so offset edits raise no event.
            // The null check covers the case of no subscribers.
            if (adcAndExtMagChanged != null)
                adcAndExtMagChanged(sender);
        }
        //==============================External Interface
        public event adcAndExtMagDelegate adcAndExtMagChanged;
        //==============================Data Members
        private Boolean itemsValid = true;
    }
}
