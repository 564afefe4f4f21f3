/*
 * Shows the GPS time of week in one row, captioned ITOW, in milliseconds.
 */
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// GPS time of week.
    /// </summary>
    public class gpsItowDataControl : dataValuesControlBase
    {
        public gpsItowDataControl()
        {
            showTitle("GPS Time");
            showRows(1);
            showCaptions(new string[] { "ITOW" });
            showUnits(new string[] { "ms" });
            setCaptionWidth(44);
        }

        public TextBox textBox_x
        {
            // The host writes the time of week here; this is the base's first and only shown box.
            get { return textBox_1; }
        }
    }
}
