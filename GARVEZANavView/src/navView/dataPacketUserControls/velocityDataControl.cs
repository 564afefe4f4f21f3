/*
 * Shows velocity in three rows, North, East and Down, in m/s; the host fills them through
 * textBox_x, textBox_y and textBox_z, which expose the base's first three boxes in that order.
 */
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// Velocity: the X, Y and Z boxes hold north, east and down.
    /// </summary>
    public class velocityDataControl : dataValuesControlBase
    {
        public velocityDataControl()
        {
            showTitle("Velocity");
            showRows(3);
            showCaptions(new string[] { "North", "East", "Down" });
            // One unit covers all three rows.
            showUnits(new string[] { "m/s" });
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
