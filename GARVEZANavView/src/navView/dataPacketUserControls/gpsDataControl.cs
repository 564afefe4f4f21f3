using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// GPS position: the X, Y and Z boxes hold longitude, latitude and altitude.
    /// </summary>
    public class gpsDataControl : dataValuesControlBase
    {
        public gpsDataControl()
        {
            showTitle("GPS Position");
            showRows(3);
            showCaptions(new string[] { "Longitude", "Latitude", "Altitude" });
            showUnits(new string[] { "deg", "deg", "m" });
            setCaptionWidth(64);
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
