/*
 * Writes a float into a NumericUpDown, first clamping it to the control's Maximum and Minimum so
 * the value stays in the control's range.
 */
using System.Windows.Forms;

namespace GARVEZA.NavView.factoryCfgUserControls
{
	internal class DealWithNumericUpDown
	{
		public static void updateNumericUpDown(NumericUpDown numeric, float tmpVal)
		{
			if (tmpVal > (float)numeric.Maximum)
			{
				numeric.Value = numeric.Maximum;
			}
			else if (tmpVal < (float)numeric.Minimum)
			{
				numeric.Value = numeric.Minimum;
			}
			else
			{
				numeric.Value = (decimal)tmpVal;
			}
		}
	}
}
