/*
 * Shows roll, pitch and yaw in degrees as three rows of the shared layout. The properties map
 * roll, pitch and yaw to boxes one, two and three in that order, so the caption order and the
 * property order must agree.
 */
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// Attitude with the heading taken from the magnetometer.
    /// </summary>
    public class angleMagDataControl : dataValuesControlBase
    {
        public angleMagDataControl()
        {
            showTitle("Attitude (Magnetic)");
            showRows(3);
            showCaptions(new string[] { "Roll", "Pitch", "Yaw" });
            showUnits(new string[] { "deg" });
            setCaptionWidth(44);
        }

        public TextBox textBox_roll
        {
            get { return textBox_1; }
        }

        public TextBox textBox_pitch
        {
            get { return textBox_2; }
        }

        public TextBox textBox_yaw
        {
            get { return textBox_3; }
        }
    }
}
