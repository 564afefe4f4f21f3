/*
 * Shows a single temperature row in deg C whose title and caption can still change after
 * construction. setTitle and setLabels forward to the protected base methods, and textBox_x
 * returns the one box.
 */
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// One temperature; the host may rename the title and caption.
    /// </summary>
    public class boardTempDataControl : dataValuesControlBase
    {
        public boardTempDataControl()
        {
            showTitle("Board Temperature");
            showRows(1);
            showCaptions(new string[] { "Temp" });
            showUnits(new string[] { "deg C" });
            setCaptionWidth(44);
        }

        public TextBox textBox_x
        {
            get { return textBox_1; }
        }

        public void setTitle(string title)
        {
            showTitle(title);
        }

        /// <summary>
        /// Only the first row's caption changes; the unit stays deg C.
        /// </summary>
        public void setLabels(string label_x)
        {
            showCaptions(new string[] { label_x });
        }
    }
}
