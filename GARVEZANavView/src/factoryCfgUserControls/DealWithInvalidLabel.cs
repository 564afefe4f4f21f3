/*
 * Shows or hides a validation label, and passing true for donotShow hides it.
 */
using System.Windows.Forms;

namespace GARVEZA.NavView.factoryCfgUserControls
{
	internal class DealWithInvalidLabel
	{
		public static void showInvalidLbl(Label tmpLbl, bool donotShow)
		{
			tmpLbl.Visible = !donotShow;
		}
	}
}
