/*
 * Has the same three-row X, Y, Z layout as the acceleration panel, titled Angular Rate and
 * measured in deg/s; the three properties return boxes one to three.
 */
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// Angular rate about the three axes.
    /// </summary>
    public class angRateDataControl : dataValuesControlBase
    {
        public angRateDataControl()
        {
            showTitle("Angular Rate");
            showRows(3);
            showCaptions(new string[] { "X", "Y", "Z" });
            showUnits(new string[] { "deg/s" });
            // A caption column of 44 puts each box's left edge at 6 + 44 + 2 = 52.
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
