/*
 * Shows tangential acceleration in three rows, X, Y and Z, in g; textBox_x, textBox_y and
 * textBox_z expose the base's first three boxes for the host to fill.
 */
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// Tangential acceleration along the three axes.
    /// </summary>
    public class tanAccelDataControl : dataValuesControlBase
    {
        public tanAccelDataControl()
        {
            showTitle("Tangential Accel");
            showRows(3);
            showCaptions(new string[] { "X", "Y", "Z" });
            // The single unit is applied to all three rows.
            showUnits(new string[] { "g" });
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
