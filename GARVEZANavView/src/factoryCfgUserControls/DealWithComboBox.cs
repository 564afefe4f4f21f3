/*
 * Keeps a ComboBox in step with a value that may be invalid: a valid string selects its matching
 * item after any trailing "invalid" placeholder is dropped, while an invalid one adds that
 * placeholder as the last item or reuses it, and selects it.
 */
using System.Windows.Forms;

namespace GARVEZA.NavView.factoryCfgUserControls
{
	internal class DealwithComboBox
	{
		public static void updateComboBox(ComboBox cmb, string inStr, bool isValid)
		{
			if (isValid)
			{
				removeInvalid(cmb);
				// If no item's text matches inStr, no new index is set.
				for (int i = 0; i < cmb.Items.Count; i++)
				{
					if (cmb.Items[i].ToString() == inStr)
					{
						cmb.SelectedIndex = i;
						break;
					}
				}
			}
			else
			{
				appendInvalid(cmb);
			}
		}

		public static string getStringFromComboBox(ComboBox tempCmb)
		{
			if (tempCmb.SelectedItem == null)
			{
				return "";
			}
			return tempCmb.SelectedItem.ToString();
		}

		public static void appendInvalid(ComboBox cmbBox)
		{
			int count = cmbBox.Items.Count;
			if (count > 0)
			{
				// Only the last item is checked, so repeated invalid calls add one placeholder.
				if (cmbBox.Items[count - 1].ToString() != "invalid")
				{
					cmbBox.Items.Add("invalid");
					cmbBox.SelectedIndex = count;
				}
				else
				{
					cmbBox.SelectedIndex = count - 1;
				}
			}
			else
			{
				cmbBox.Items.Add("invalid");
				cmbBox.SelectedIndex = count;
			}
		}

		public static void removeInvalid(ComboBox cmbBox)
		{
			int count = cmbBox.Items.Count;
			if (count > 0 && cmbBox.Items[count - 1].ToString() == "invalid")
			{
				cmbBox.Items.RemoveAt(count - 1);
			}
		}

	}
}
