/*
 * Shows the magnetic field in three rows, X, Y and Z, in gauss, and exposes the base's first three
 * boxes so the host can write each axis.
 */
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// Magnetic field along the three axes.
    /// </summary>
    public class magDataControl : dataValuesControlBase
    {
        public magDataControl()
        {
            showTitle("Magnetic Field");
            showRows(3);
            showCaptions(new string[] { "X", "Y", "Z" });
            // A single unit given for three rows goes to every row.
            showUnits(new string[] { "gauss" });
            setCaptionWidth(44);
        }

        public TextBox textBox_x
        {
            get { return textBox_1; }
        }

        public TextBox textBox_y
        {
            get { return textBox_2; }
        }

        public TextBox textBox_z
        {
            get { return textBox_3; }
        }
    }
}
