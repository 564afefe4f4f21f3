/*
 * Shows three temperatures in deg C under the default captions X, Y and Z; the host writes the
 * values into the exposed boxes and may retitle the group or rename the rows through setTitle and
 * setLabels.
 */
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// Three temperatures; the host may rename the title and captions.
    /// </summary>
    public class tempDataControl : dataValuesControlBase
    {
        public tempDataControl()
        {
            showTitle("Temperature");
            showRows(3);
            showCaptions(new string[] { "X", "Y", "Z" });
            showUnits(new string[] { "deg C" });
            // Same caption width as the other single-letter-caption controls; the GPS control uses
            // 64.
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

        public void setTitle(string title)
        {
            showTitle(title);
        }

        public void setLabels(string label_x, string label_y, string label_z)
        {
            // The three labels become the captions of rows one to three in order, so they match
            // textBox_x, textBox_y and textBox_z.
            showCaptions(new string[] { label_x, label_y, label_z });
        }
    }
}
