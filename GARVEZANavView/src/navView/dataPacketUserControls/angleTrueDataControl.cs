/*
 * Uses the same layout as the magnetic attitude panel apart from the title: three rows in degrees
 * (Roll, Pitch, Yaw), with properties returning boxes one to three. Hiding textBox_yaw leaves its
 * caption and unit label visible.
 */
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// Attitude with true heading. Hosts without a heading hide textBox_yaw.
    /// </summary>
    public class angleTrueDataControl : dataValuesControlBase
    {
        public angleTrueDataControl()
        {
            showTitle("Attitude (True)");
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
