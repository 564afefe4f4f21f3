/*
 * Provides a dialog that collects a flash start address and segment length in hexadecimal, plus a
 * save folder. It checks that the range fits in 0x80000 bytes before returning OK, and the caller
 * reads the results from the public fields.
 */
using System;
using System.Windows.Forms;

namespace navView
{
    public partial class FirmwareReadForm : Form
    {
        public int startAddr = 0;

        /// <summary>
        /// 512 KiB, which the constructor shows as "80000". It is also the largest length allowed
        /// from a start address of zero.
        /// </summary>
        public int segLength = 1024 * 1024/2;
        public string filePath = "";
        public FirmwareReadForm()
        {
            InitializeComponent();
            // The boxes show hexadecimal without a prefix, matching the base-16 parse in
            // button1_Click.
            textBox_startAddr.Text = Convert.ToString(startAddr,16);
            textBox_length.Text = Convert.ToString(segLength,16);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == folderBrowserDialog1.ShowDialog())
            {
                textBox_path.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Parse errors, such as bad hex digits or values too large for int, go to the
                // catch block. The fields are written before the range checks, so they may hold
                // rejected values while the dialog stays open.
                startAddr = Convert.ToInt32(textBox_startAddr.Text, 16);
                segLength = Convert.ToInt32(textBox_length.Text, 16);
                filePath = textBox_path.Text;

                // Offsets count from the start of flash. For example, 0x7FFFF is accepted and
                // 0x80000 is rejected.
                if (startAddr < 0 || startAddr > (0x08080000- 0x08000000 -1))
                {
                    MessageBox.Show("Start Address Out Of Range!");
                    return;
                }

                // The sum may end exactly at 0x80000. For example, start 0x20000 with length
                // 0x60000 passes, but length 0x60001 fails. A negative result catches a sum that
                // has wrapped past int.MaxValue.
                if (startAddr + segLength < 0 || startAddr + segLength > (0x08080000 - 0x08000000))
                {
                    MessageBox.Show("Segment Length Out Of Range!");
                    return;
                }

                // Setting DialogResult closes the modal dialog. An empty folder is passed through
                // unchanged.
                DialogResult = System.Windows.Forms.DialogResult.OK;


            }
            catch (Exception)
            {
                MessageBox.Show("Invalid Input");
            }
        }
    }
}
