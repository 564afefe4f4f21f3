/*
 * Shows one time stamp, captioned Timer, in milliseconds; the host writes it into textBox_x, the
 * base's first box.
 */
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// One time stamp.
    /// </summary>
    public class timeDataControl : dataValuesControlBase
    {
        public timeDataControl()
        {
            showTitle("Time");
            showRows(1);
            showCaptions(new string[] { "Timer" });
            showUnits(new string[] { "ms" });
            setCaptionWidth(44);
        }

        public TextBox textBox_x
        {
            get { return textBox_1; }
        }
    }
}
