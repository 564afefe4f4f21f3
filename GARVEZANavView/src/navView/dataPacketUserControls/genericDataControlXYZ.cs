namespace navView.dataPacketUserControls
{
    /// <summary>
    /// One to four values whose title, captions and units the host sets. getValues reads back
    /// the texts that setValues put in the boxes, so the host can convert what is shown.
    /// </summary>
    public class genericDataControlXYZ : dataValuesControlBase
    {
        public genericDataControlXYZ()
        {
            showTitle("");
            showRows(3);
        }

        /// <summary>
        /// Shows the first numValues rows (1 to 4).
        /// </summary>
        public void setNumValues(int numValues)
        {
            showRows(numValues);
        }

        public void setTitle(string title)
        {
            showTitle(title);
        }

        public void setLabel(params string[] labels)
        {
            showCaptions(labels);
        }

        /// <summary>
        /// A single unit goes to every row.
        /// </summary>
        public void setUnits(params string[] unitNames)
        {
            showUnits(unitNames);
        }

        public void setValues(params string[] values)
        {
            showValues(values);
        }

        public void getValues(out double value1)
        {
            value1 = valueOfRow(0);
        }

        public void getValues(out double value1, out double value2)
        {
            value1 = valueOfRow(0);
            value2 = valueOfRow(1);
        }

        public void getValues(out double value1, out double value2, out double value3)
        {
            value1 = valueOfRow(0);
            value2 = valueOfRow(1);
            value3 = valueOfRow(2);
        }

        public void getValues(out double value1, out double value2, out double value3, out double value4)
        {
            value1 = valueOfRow(0);
            value2 = valueOfRow(1);
            value3 = valueOfRow(2);
            value4 = valueOfRow(3);
        }
    }
}
