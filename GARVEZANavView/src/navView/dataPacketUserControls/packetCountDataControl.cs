/*
 * Shows the packet counter in one row with an empty unit; the host writes it through setValue or
 * straight into textBox_x.
 */
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// The packet counter.
    /// </summary>
    public class packetCountDataControl : dataValuesControlBase
    {
        public packetCountDataControl()
        {
            showTitle("Packet Count");
            showRows(1);
            showCaptions(new string[] { "Count" });
            showUnits(new string[] { "" });
            setCaptionWidth(44);
        }

        public TextBox textBox_x
        {
            get { return textBox_1; }
        }

        public void setValue(string value)
        {
            // Goes through the property, so the text lands in the base's first box.
            textBox_x.Text = value;
        }
    }
}
