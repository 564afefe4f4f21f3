/*
 * Edits four magnetometer calibration values (X and Y hard iron, soft iron ratio and soft iron
 * angle), stored in a float array indexed by GEO.MAGBIAS. Values come in through updateDisplay,
 * which validates them before filling the spin boxes, and go out through getUIData, which reads
 * them back and validates them again. Both record the outcome in magBiasIsValid. Changes to X, Y
 * or soft iron raise magBiasValuesChanged.
 */
using System;
using System.Windows.Forms;

namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    public partial class ChildUserCtl_MagBiasCfg : UserControl
    {
        /// <summary>
        /// Raised with the changed spin box as its argument. Values set in code also raise it
        /// whenever the value actually changes.
        /// </summary>
        public event changeMagBiasValuesDelegate magBiasValuesChanged;

        public ChildUserCtl_MagBiasCfg()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it sets limits on controls created there
            // and overrides the designer's limits.
            initMagsBias();
        }

        bool magBiasIsValid;

        /// <summary>
        /// Writes the four entries without any range check; callers that want validation use the
        /// two-argument overload.
        /// </summary>
        public void updateDisplay(float[] magBias)
        {
            DealWithNumericUpDown.updateNumericUpDown(this.numericXMagBias,
                                                      magBias[(int)GEO.MAGBIAS.HSI_BIAS_X]);
            DealWithNumericUpDown.updateNumericUpDown(this.numericYMagBias,
                                                      magBias[(int)GEO.MAGBIAS.HSI_BIAS_Y]);
            DealWithNumericUpDown.updateNumericUpDown(this.numericUpDownSoftIron,
                                                      magBias[(int)GEO.MAGBIAS.SOFT_IRON]);
            DealWithNumericUpDown.updateNumericUpDown(this.numericUpDownSoftIronAngle,
                                                      magBias[(int)GEO.MAGBIAS.ANGLE]);
        }

        /// <summary>
        /// Returns true when magnetometers are absent, without touching the display. Otherwise an
        /// invalid bias leaves the spin boxes as they were.
        /// </summary>
        public bool updateDisplay(bool magsPresent, float[] magBias)
        {
            // Reset first so that a throw from validMagBias, for example on a short array, yields
            // false.
            magBiasIsValid = false;
            try
            {
                if (magsPresent)
                {
                    magBiasIsValid = validMagBias(magBias);
                    if (magBiasIsValid)
                    {
                        updateDisplay(magBias);
                    }
                }
                else
                {
                    magBiasIsValid = true;
                }
            }
            catch
            {
                // Exceptions are swallowed, and the flag is returned as it stood when the throw
                // happened.
                return magBiasIsValid;
            }
            return magBiasIsValid;
        }

        /// <summary>
        /// Always returns a new four-element array, even when the values are invalid, so callers
        /// must check the result before using it.
        /// </summary>
        public bool getUIData(out float[] magBias)
        {
            magBias = new float[4];
            magBias[(int)GEO.MAGBIAS.HSI_BIAS_X] = (float)numericXMagBias.Value;
            magBias[(int)GEO.MAGBIAS.HSI_BIAS_Y] = (float)numericYMagBias.Value;
            magBias[(int)GEO.MAGBIAS.SOFT_IRON] = (float)numericUpDownSoftIron.Value;
            magBias[(int)GEO.MAGBIAS.ANGLE] = (float)numericUpDownSoftIronAngle.Value;

            magBiasIsValid = validMagBias(magBias);
            return magBiasIsValid;
        }

        public void clearDisplay()
        {
            numericXMagBias.Value = 0;
            numericYMagBias.Value = 0;
            // Soft iron resets to 1, not 0. Each assignment fires ValueChanged when the value
            // differs from the current one.
            numericUpDownSoftIron.Value = 1;
            numericUpDownSoftIronAngle.Value = 0;
        }

        public void enableOrDisableItems(bool isEnabled)
        {
            numericXMagBias.Enabled = isEnabled;
            numericYMagBias.Enabled = isEnabled;
            numericUpDownSoftIron.Enabled = isEnabled;
            numericUpDownSoftIronAngle.Enabled = isEnabled;
        }

        /// <summary>
        /// NaN is rejected first because every comparison with NaN is false, so NaN would pass the
        /// range checks. Example: X = 1.0 exceeds 0.99997 and fails, while angle -180 passes.
        /// </summary>
        public bool validMagBias(float[] magBias)
        {
            if (float.IsNaN(magBias[(int)GEO.MAGBIAS.HSI_BIAS_X]) ||
                float.IsNaN(magBias[(int)GEO.MAGBIAS.HSI_BIAS_Y]) ||
                float.IsNaN(magBias[(int)GEO.MAGBIAS.SOFT_IRON]) ||
                float.IsNaN(magBias[(int)GEO.MAGBIAS.ANGLE]))
            {
                return false;
            }

            if ((magBias[(int)GEO.MAGBIAS.HSI_BIAS_X] > 0.99997f) ||
                (magBias[(int)GEO.MAGBIAS.HSI_BIAS_X] < -1f))
            {
                return false;
            }

            if ((magBias[(int)GEO.MAGBIAS.HSI_BIAS_Y] > 0.99997f) ||
                (magBias[(int)GEO.MAGBIAS.HSI_BIAS_Y] < -1f))
            {
                return false;
            }

            if ((magBias[(int)GEO.MAGBIAS.SOFT_IRON] > 1.99997f) ||
                (magBias[(int)GEO.MAGBIAS.SOFT_IRON] < 0f))
            {
                return false;
            }

            if ((magBias[(int)GEO.MAGBIAS.ANGLE] > 180) ||
                (magBias[(int)GEO.MAGBIAS.ANGLE] < -180))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// These bounds mirror the validMagBias ranges and replace the designer's maxima of 1 and
        /// 2.
        /// </summary>
        private void initMagsBias()
        {
            numericXMagBias.Minimum = -1m;
            numericXMagBias.Maximum = 0.99997m;
            numericXMagBias.DecimalPlaces = 5;

            numericYMagBias.Minimum = -1m;
            numericYMagBias.Maximum = 0.99997m;
            numericYMagBias.DecimalPlaces = 5;

            numericUpDownSoftIron.Minimum = 0m;
            numericUpDownSoftIron.Maximum = 1.99997m;
            numericUpDownSoftIron.DecimalPlaces = 5;

            numericUpDownSoftIronAngle.Minimum = -180m;
            numericUpDownSoftIronAngle.Maximum = 180m;
            // The angle uses two decimal places, while the other three use five.
            numericUpDownSoftIronAngle.DecimalPlaces = 2;
        }

        private void numericXMagBias_ValueChanged(object sender, EventArgs e)
        {
            if (magBiasValuesChanged != null)
                magBiasValuesChanged(sender);
        }

        private void numericYMagBias_ValueChanged(object sender, EventArgs e)
        {
            if (magBiasValuesChanged != null)
                magBiasValuesChanged(sender);
        }

        private void numericUpDownSoftIron_ValueChanged(object sender, EventArgs e)
        {
            if (magBiasValuesChanged != null)
                magBiasValuesChanged(sender);
        }

    }
}
