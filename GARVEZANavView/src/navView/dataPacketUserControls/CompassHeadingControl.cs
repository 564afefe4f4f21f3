/*
 * Sets up the shared layout as a single Heading row in degrees, with a wider caption column, and
 * exposes that row's box as textBox_x for the host to fill.
 */
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// Compass heading.
    /// </summary>
    public class CompassHeadingControl : dataValuesControlBase
    {
        public CompassHeadingControl()
        {
            showTitle("Compass Heading");
            showRows(1);
            showCaptions(new string[] { "Heading" });
            showUnits(new string[] { "deg" });
            setCaptionWidth(64);
        }

        public TextBox textBox_x
        {
            get { return textBox_1; }
        }
    }
}
