/*
 * Shows a 16-bit word as up to 16 rows, each a coloured light, a check box and a text label, and
 * reads a word back from the ticked boxes. The constructor gathers the designer's controls into
 * three arrays indexed by bit number, which every other method works through. Which parts of a row
 * are visible is decided only in showBit, from a per-bit hidden flag and two mode flags; each
 * method that changes one of them calls showBit afterwards. setLabel un-hides its row, so
 * setBitsInvisible must come before the setLabel calls or it hides those rows again. Changes made
 * by setBITS are kept out of bitDataChanged, so the event reports only the user's ticks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// Shows a 16-bit BIT or status word as one row per labelled bit: a light that is lit while
    /// the bit is set and, for the editors, a check box the user ticks to build a word. Rows are
    /// placed by the host (setLabel), so reserved bits leave no gaps.
    /// </summary>
    public class BITDataControl : UserControl
    {
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.Label label_light0;
        private System.Windows.Forms.CheckBox checkBox_bit0;
        private System.Windows.Forms.Label label_bit0;
        private System.Windows.Forms.Label label_light1;
        private System.Windows.Forms.CheckBox checkBox_bit1;
        private System.Windows.Forms.Label label_bit1;
        private System.Windows.Forms.Label label_light2;
        private System.Windows.Forms.CheckBox checkBox_bit2;
        private System.Windows.Forms.Label label_bit2;
        private System.Windows.Forms.Label label_light3;
        private System.Windows.Forms.CheckBox checkBox_bit3;
        private System.Windows.Forms.Label label_bit3;
        private System.Windows.Forms.Label label_light4;
        private System.Windows.Forms.CheckBox checkBox_bit4;
        private System.Windows.Forms.Label label_bit4;
        private System.Windows.Forms.Label label_light5;
        private System.Windows.Forms.CheckBox checkBox_bit5;
        private System.Windows.Forms.Label label_bit5;
        private System.Windows.Forms.Label label_light6;
        private System.Windows.Forms.CheckBox checkBox_bit6;
        private System.Windows.Forms.Label label_bit6;
        private System.Windows.Forms.Label label_light7;
        private System.Windows.Forms.CheckBox checkBox_bit7;
        private System.Windows.Forms.Label label_bit7;
        private System.Windows.Forms.Label label_light8;
        private System.Windows.Forms.CheckBox checkBox_bit8;
        private System.Windows.Forms.Label label_bit8;
        private System.Windows.Forms.Label label_light9;
        private System.Windows.Forms.CheckBox checkBox_bit9;
        private System.Windows.Forms.Label label_bit9;
        private System.Windows.Forms.Label label_light10;
        private System.Windows.Forms.CheckBox checkBox_bit10;
        private System.Windows.Forms.Label label_bit10;
        private System.Windows.Forms.Label label_light11;
        private System.Windows.Forms.CheckBox checkBox_bit11;
        private System.Windows.Forms.Label label_bit11;
        private System.Windows.Forms.Label label_light12;
        private System.Windows.Forms.CheckBox checkBox_bit12;
        private System.Windows.Forms.Label label_bit12;
        private System.Windows.Forms.Label label_light13;
        private System.Windows.Forms.CheckBox checkBox_bit13;
        private System.Windows.Forms.Label label_bit13;
        private System.Windows.Forms.Label label_light14;
        private System.Windows.Forms.CheckBox checkBox_bit14;
        private System.Windows.Forms.Label label_bit14;
        private System.Windows.Forms.Label label_light15;
        private System.Windows.Forms.CheckBox checkBox_bit15;
        private System.Windows.Forms.Label label_bit15;
        private System.ComponentModel.Container components = null;

        // Top of display row 0, and the distance between rows.
        private const int firstRowTop = 20;
        /// <summary>
        /// Row n has its top at 20 + 15 * n, so row 3 is at 65, the same place the designer put bit
        /// 3.
        /// </summary>
        private const int rowPitch = 15;

        /// <summary>
        /// lightOff is the same DarkGray the designer gives every light, so an untouched light
        /// already reads as off.
        /// </summary>
        private static readonly Color lightOn = Color.Red;
        private static readonly Color lightOff = Color.DarkGray;

        /// <summary>
        /// Element n of each array is bit n's control; setLabel, setBITS, getCheckedBits and
        /// showBit all index by bit number.
        /// </summary>
        private Label[] lights;
        private CheckBox[] checkBoxes;
        private Label[] labels;

        // setBitsInvisible hides every bit's row; setLabel shows its bit's row again.
        private bool[] bitHidden = new bool[16];
        /// <summary>
        /// These defaults match the designer, where the lights are visible and every check box has
        /// Visible set to false.
        /// </summary>
        private bool lightsShown = true;
        private bool checkBoxesShown = false;

        // Set while the code changes the check boxes, so only the user's ticks raise bitDataChanged.
        private bool settingChecks = false;

        /// <summary>
        /// Raised when the user ticks or clears one of the check boxes.
        /// </summary>
        public event checkBox_CheckChanged bitDataChanged;

        public BITDataControl()
        {
            InitializeComponent();

            // This must follow InitializeComponent, because the controls are null until it creates
            // them.
            lights = new Label[] { label_light0, label_light1, label_light2, label_light3, label_light4, label_light5, label_light6, label_light7, label_light8, label_light9, label_light10, label_light11, label_light12, label_light13, label_light14, label_light15 };
            checkBoxes = new CheckBox[] { checkBox_bit0, checkBox_bit1, checkBox_bit2, checkBox_bit3, checkBox_bit4, checkBox_bit5, checkBox_bit6, checkBox_bit7, checkBox_bit8, checkBox_bit9, checkBox_bit10, checkBox_bit11, checkBox_bit12, checkBox_bit13, checkBox_bit14, checkBox_bit15 };
            labels = new Label[] { label_bit0, label_bit1, label_bit2, label_bit3, label_bit4, label_bit5, label_bit6, label_bit7, label_bit8, label_bit9, label_bit10, label_bit11, label_bit12, label_bit13, label_bit14, label_bit15 };
        }

        public void setTitle(string title)
        {
            label_title.Text = title;
        }

        /// <summary>
        /// Hides the rows of all 16 bits.
        /// </summary>
        public void setBitsInvisible()
        {
            for (int bit = 0; bit < 16; bit++)
            {
                bitHidden[bit] = true;
                // The row stays hidden whatever the two mode flags say, because showBit checks the
                // hidden flag first.
                showBit(bit);
            }
        }

        /// <summary>
        /// Shows bit's row with the given label on display row row (0 at the top).
        /// </summary>
        public void setLabel(int bit, string label, int row)
        {
            // For example, row 2 gives a top of 20 + 30 = 50. Neither bit nor row is
            // range-checked: a bit outside 0 to 15 throws, and two bits given the same row
            // overlap.
            int top = firstRowTop + row * rowPitch;

            labels[bit].Text = label;
            labels[bit].Top = top;
            checkBoxes[bit].Top = top;
            // The 11-pixel light, moved down 2, sits in the middle of the 15-pixel row.
            lights[bit].Top = top + 2;
            bitHidden[bit] = false;
            showBit(bit);
        }

        /// <summary>
        /// Lights the row of every set bit and ticks its check box; clear bits go dark and
        /// unticked.
        /// </summary>
        public void setBITS(ushort bits)
        {
            // Setting Checked raises CheckedChanged on each box whose value changes, and the
            // handler returns early while this flag is set.
            settingChecks = true;
            for (int bit = 0; bit < 16; bit++)
            {
                // For bits = 0x0005, bits 0 and 2 give 1 and light up, while bit 1 gives (5 >> 1)
                // & 1 = 0 and goes dark.
                bool isSet = ((bits >> bit) & 1) != 0;
                lights[bit].BackColor = isSet ? lightOn : lightOff;
                // Boxes are ticked even when hidden or in lights-only mode, so a later
                // getCheckedBits still returns this word.
                checkBoxes[bit].Checked = isSet;
            }
            settingChecks = false;
        }

        /// <summary>
        /// All lights dark and all check boxes clear.
        /// </summary>
        public void Clear()
        {
            setBITS(0);
        }

        /// <summary>
        /// Does the same as Clear.
        /// </summary>
        public void clearChecksAndBITLights()
        {
            Clear();
        }

        /// <summary>
        /// The word of the ticked check boxes, bit n for the box of bit n.
        /// </summary>
        public ushort getCheckedBits()
        {
            // An int is enough here, since 1 << 15 = 32768, and the cast keeps all 16 bits. For
            // example, ticks on bits 0 and 15 give 0x8001 = 32769.
            int bits = 0;
            for (int bit = 0; bit < 16; bit++)
            {
                // Every box is read, visible or not, so hidden rows still add whatever setBITS
                // last left in them.
                if (checkBoxes[bit].Checked)
                {
                    bits |= (1 << bit);
                }
            }
            return (ushort)bits;
        }

        /// <summary>
        /// Fits the height to the title and the given number of display rows.
        /// </summary>
        public void autoSetHeight(int rows)
        {
            // For 4 rows: 20 + 60 + 4 = 84, which leaves a 4-pixel margin under the last row.
            this.Height = firstRowTop + rows * rowPitch + 4;
        }

        /// <summary>
        /// true shows the rows with check boxes and no lights.
        /// </summary>
        public void enableCheckBoxesOnly(bool checkBoxesOnly)
        {
            // This changes only the lights; the check boxes keep whatever enableCheckboxes last
            // set, so passing true here does not show them by itself.
            lightsShown = !checkBoxesOnly;
            for (int bit = 0; bit < 16; bit++)
            {
                showBit(bit);
            }
        }

        /// <summary>
        /// Shows or hides the check boxes of the labelled rows.
        /// </summary>
        public void enableCheckboxes(bool enable)
        {
            checkBoxesShown = enable;
            for (int bit = 0; bit < 16; bit++)
            {
                showBit(bit);
            }
        }

        private void showBit(int bit)
        {
            // The label depends only on the hidden flag, so a labelled row stays visible even when
            // its light and box are both turned off.
            labels[bit].Visible = !bitHidden[bit];
            lights[bit].Visible = !bitHidden[bit] && lightsShown;
            checkBoxes[bit].Visible = !bitHidden[bit] && checkBoxesShown;
        }

        /// <summary>
        /// One handler serves all 16 boxes. The event passes only this control and the new state,
        /// not which bit changed; the whole word is available from getCheckedBits.
        /// </summary>
        private void checkBox_bit_CheckedChanged(object sender, EventArgs e)
        {
            if (settingChecks)
            {
                return;
            }
            // With no subscribers the event is null, and user ticks are ignored.
            if (bitDataChanged != null)
            {
                bitDataChanged(this, ((CheckBox)sender).Checked);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_title = new System.Windows.Forms.Label();
            this.label_light0 = new System.Windows.Forms.Label();
            this.checkBox_bit0 = new System.Windows.Forms.CheckBox();
            this.label_bit0 = new System.Windows.Forms.Label();
            this.label_light1 = new System.Windows.Forms.Label();
            this.checkBox_bit1 = new System.Windows.Forms.CheckBox();
            this.label_bit1 = new System.Windows.Forms.Label();
            this.label_light2 = new System.Windows.Forms.Label();
            this.checkBox_bit2 = new System.Windows.Forms.CheckBox();
            this.label_bit2 = new System.Windows.Forms.Label();
            this.label_light3 = new System.Windows.Forms.Label();
            this.checkBox_bit3 = new System.Windows.Forms.CheckBox();
            this.label_bit3 = new System.Windows.Forms.Label();
            this.label_light4 = new System.Windows.Forms.Label();
            this.checkBox_bit4 = new System.Windows.Forms.CheckBox();
            this.label_bit4 = new System.Windows.Forms.Label();
            this.label_light5 = new System.Windows.Forms.Label();
            this.checkBox_bit5 = new System.Windows.Forms.CheckBox();
            this.label_bit5 = new System.Windows.Forms.Label();
            this.label_light6 = new System.Windows.Forms.Label();
            this.checkBox_bit6 = new System.Windows.Forms.CheckBox();
            this.label_bit6 = new System.Windows.Forms.Label();
            this.label_light7 = new System.Windows.Forms.Label();
            this.checkBox_bit7 = new System.Windows.Forms.CheckBox();
            this.label_bit7 = new System.Windows.Forms.Label();
            this.label_light8 = new System.Windows.Forms.Label();
            this.checkBox_bit8 = new System.Windows.Forms.CheckBox();
            this.label_bit8 = new System.Windows.Forms.Label();
            this.label_light9 = new System.Windows.Forms.Label();
            this.checkBox_bit9 = new System.Windows.Forms.CheckBox();
            this.label_bit9 = new System.Windows.Forms.Label();
            this.label_light10 = new System.Windows.Forms.Label();
            this.checkBox_bit10 = new System.Windows.Forms.CheckBox();
            this.label_bit10 = new System.Windows.Forms.Label();
            this.label_light11 = new System.Windows.Forms.Label();
            this.checkBox_bit11 = new System.Windows.Forms.CheckBox();
            this.label_bit11 = new System.Windows.Forms.Label();
            this.label_light12 = new System.Windows.Forms.Label();
            this.checkBox_bit12 = new System.Windows.Forms.CheckBox();
            this.label_bit12 = new System.Windows.Forms.Label();
            this.label_light13 = new System.Windows.Forms.Label();
            this.checkBox_bit13 = new System.Windows.Forms.CheckBox();
            this.label_bit13 = new System.Windows.Forms.Label();
            this.label_light14 = new System.Windows.Forms.Label();
            this.checkBox_bit14 = new System.Windows.Forms.CheckBox();
            this.label_bit14 = new System.Windows.Forms.Label();
            this.label_light15 = new System.Windows.Forms.Label();
            this.checkBox_bit15 = new System.Windows.Forms.CheckBox();
            this.label_bit15 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_title
            // 
            this.label_title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_title.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_title.Location = new System.Drawing.Point(4, 2);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(160, 18);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "BIT Status";
            // 
            // label_light0
            // 
            this.label_light0.BackColor = System.Drawing.Color.DarkGray;
            this.label_light0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light0.Location = new System.Drawing.Point(6, 22);
            this.label_light0.Name = "label_light0";
            this.label_light0.Size = new System.Drawing.Size(11, 11);
            this.label_light0.TabIndex = 1;
            // 
            // checkBox_bit0
            // 
            this.checkBox_bit0.Location = new System.Drawing.Point(20, 20);
            this.checkBox_bit0.Name = "checkBox_bit0";
            this.checkBox_bit0.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit0.TabIndex = 2;
            this.checkBox_bit0.Visible = false;
            this.checkBox_bit0.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit0
            // 
            this.label_bit0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit0.Location = new System.Drawing.Point(36, 20);
            this.label_bit0.Name = "label_bit0";
            this.label_bit0.Size = new System.Drawing.Size(128, 15);
            this.label_bit0.TabIndex = 3;
            this.label_bit0.Text = "bit 0";
            this.label_bit0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light1
            // 
            this.label_light1.BackColor = System.Drawing.Color.DarkGray;
            this.label_light1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light1.Location = new System.Drawing.Point(6, 37);
            this.label_light1.Name = "label_light1";
            this.label_light1.Size = new System.Drawing.Size(11, 11);
            this.label_light1.TabIndex = 4;
            // 
            // checkBox_bit1
            // 
            this.checkBox_bit1.Location = new System.Drawing.Point(20, 35);
            this.checkBox_bit1.Name = "checkBox_bit1";
            this.checkBox_bit1.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit1.TabIndex = 5;
            this.checkBox_bit1.Visible = false;
            this.checkBox_bit1.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit1
            // 
            this.label_bit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit1.Location = new System.Drawing.Point(36, 35);
            this.label_bit1.Name = "label_bit1";
            this.label_bit1.Size = new System.Drawing.Size(128, 15);
            this.label_bit1.TabIndex = 6;
            this.label_bit1.Text = "bit 1";
            this.label_bit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light2
            // 
            this.label_light2.BackColor = System.Drawing.Color.DarkGray;
            this.label_light2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light2.Location = new System.Drawing.Point(6, 52);
            this.label_light2.Name = "label_light2";
            this.label_light2.Size = new System.Drawing.Size(11, 11);
            this.label_light2.TabIndex = 7;
            // 
            // checkBox_bit2
            // 
            this.checkBox_bit2.Location = new System.Drawing.Point(20, 50);
            this.checkBox_bit2.Name = "checkBox_bit2";
            this.checkBox_bit2.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit2.TabIndex = 8;
            this.checkBox_bit2.Visible = false;
            this.checkBox_bit2.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit2
            // 
            this.label_bit2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit2.Location = new System.Drawing.Point(36, 50);
            this.label_bit2.Name = "label_bit2";
            this.label_bit2.Size = new System.Drawing.Size(128, 15);
            this.label_bit2.TabIndex = 9;
            this.label_bit2.Text = "bit 2";
            this.label_bit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light3
            // 
            this.label_light3.BackColor = System.Drawing.Color.DarkGray;
            this.label_light3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light3.Location = new System.Drawing.Point(6, 67);
            this.label_light3.Name = "label_light3";
            this.label_light3.Size = new System.Drawing.Size(11, 11);
            this.label_light3.TabIndex = 10;
            // 
            // checkBox_bit3
            // 
            this.checkBox_bit3.Location = new System.Drawing.Point(20, 65);
            this.checkBox_bit3.Name = "checkBox_bit3";
            this.checkBox_bit3.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit3.TabIndex = 11;
            this.checkBox_bit3.Visible = false;
            this.checkBox_bit3.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit3
            // 
            this.label_bit3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit3.Location = new System.Drawing.Point(36, 65);
            this.label_bit3.Name = "label_bit3";
            this.label_bit3.Size = new System.Drawing.Size(128, 15);
            this.label_bit3.TabIndex = 12;
            this.label_bit3.Text = "bit 3";
            this.label_bit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light4
            // 
            this.label_light4.BackColor = System.Drawing.Color.DarkGray;
            this.label_light4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light4.Location = new System.Drawing.Point(6, 82);
            this.label_light4.Name = "label_light4";
            this.label_light4.Size = new System.Drawing.Size(11, 11);
            this.label_light4.TabIndex = 13;
            // 
            // checkBox_bit4
            // 
            this.checkBox_bit4.Location = new System.Drawing.Point(20, 80);
            this.checkBox_bit4.Name = "checkBox_bit4";
            this.checkBox_bit4.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit4.TabIndex = 14;
            this.checkBox_bit4.Visible = false;
            this.checkBox_bit4.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit4
            // 
            this.label_bit4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit4.Location = new System.Drawing.Point(36, 80);
            this.label_bit4.Name = "label_bit4";
            this.label_bit4.Size = new System.Drawing.Size(128, 15);
            this.label_bit4.TabIndex = 15;
            this.label_bit4.Text = "bit 4";
            this.label_bit4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light5
            // 
            this.label_light5.BackColor = System.Drawing.Color.DarkGray;
            this.label_light5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light5.Location = new System.Drawing.Point(6, 97);
            this.label_light5.Name = "label_light5";
            this.label_light5.Size = new System.Drawing.Size(11, 11);
            this.label_light5.TabIndex = 16;
            // 
            // checkBox_bit5
            // 
            this.checkBox_bit5.Location = new System.Drawing.Point(20, 95);
            this.checkBox_bit5.Name = "checkBox_bit5";
            this.checkBox_bit5.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit5.TabIndex = 17;
            this.checkBox_bit5.Visible = false;
            this.checkBox_bit5.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit5
            // 
            this.label_bit5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit5.Location = new System.Drawing.Point(36, 95);
            this.label_bit5.Name = "label_bit5";
            this.label_bit5.Size = new System.Drawing.Size(128, 15);
            this.label_bit5.TabIndex = 18;
            this.label_bit5.Text = "bit 5";
            this.label_bit5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light6
            // 
            this.label_light6.BackColor = System.Drawing.Color.DarkGray;
            this.label_light6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light6.Location = new System.Drawing.Point(6, 112);
            this.label_light6.Name = "label_light6";
            this.label_light6.Size = new System.Drawing.Size(11, 11);
            this.label_light6.TabIndex = 19;
            // 
            // checkBox_bit6
            // 
            this.checkBox_bit6.Location = new System.Drawing.Point(20, 110);
            this.checkBox_bit6.Name = "checkBox_bit6";
            this.checkBox_bit6.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit6.TabIndex = 20;
            this.checkBox_bit6.Visible = false;
            this.checkBox_bit6.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit6
            // 
            this.label_bit6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit6.Location = new System.Drawing.Point(36, 110);
            this.label_bit6.Name = "label_bit6";
            this.label_bit6.Size = new System.Drawing.Size(128, 15);
            this.label_bit6.TabIndex = 21;
            this.label_bit6.Text = "bit 6";
            this.label_bit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light7
            // 
            this.label_light7.BackColor = System.Drawing.Color.DarkGray;
            this.label_light7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light7.Location = new System.Drawing.Point(6, 127);
            this.label_light7.Name = "label_light7";
            this.label_light7.Size = new System.Drawing.Size(11, 11);
            this.label_light7.TabIndex = 22;
            // 
            // checkBox_bit7
            // 
            this.checkBox_bit7.Location = new System.Drawing.Point(20, 125);
            this.checkBox_bit7.Name = "checkBox_bit7";
            this.checkBox_bit7.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit7.TabIndex = 23;
            this.checkBox_bit7.Visible = false;
            this.checkBox_bit7.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit7
            // 
            this.label_bit7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit7.Location = new System.Drawing.Point(36, 125);
            this.label_bit7.Name = "label_bit7";
            this.label_bit7.Size = new System.Drawing.Size(128, 15);
            this.label_bit7.TabIndex = 24;
            this.label_bit7.Text = "bit 7";
            this.label_bit7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light8
            // 
            this.label_light8.BackColor = System.Drawing.Color.DarkGray;
            this.label_light8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light8.Location = new System.Drawing.Point(6, 142);
            this.label_light8.Name = "label_light8";
            this.label_light8.Size = new System.Drawing.Size(11, 11);
            this.label_light8.TabIndex = 25;
            // 
            // checkBox_bit8
            // 
            this.checkBox_bit8.Location = new System.Drawing.Point(20, 140);
            this.checkBox_bit8.Name = "checkBox_bit8";
            this.checkBox_bit8.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit8.TabIndex = 26;
            this.checkBox_bit8.Visible = false;
            this.checkBox_bit8.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit8
            // 
            this.label_bit8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit8.Location = new System.Drawing.Point(36, 140);
            this.label_bit8.Name = "label_bit8";
            this.label_bit8.Size = new System.Drawing.Size(128, 15);
            this.label_bit8.TabIndex = 27;
            this.label_bit8.Text = "bit 8";
            this.label_bit8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light9
            // 
            this.label_light9.BackColor = System.Drawing.Color.DarkGray;
            this.label_light9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light9.Location = new System.Drawing.Point(6, 157);
            this.label_light9.Name = "label_light9";
            this.label_light9.Size = new System.Drawing.Size(11, 11);
            this.label_light9.TabIndex = 28;
            // 
            // checkBox_bit9
            // 
            this.checkBox_bit9.Location = new System.Drawing.Point(20, 155);
            this.checkBox_bit9.Name = "checkBox_bit9";
            this.checkBox_bit9.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit9.TabIndex = 29;
            this.checkBox_bit9.Visible = false;
            this.checkBox_bit9.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit9
            // 
            this.label_bit9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit9.Location = new System.Drawing.Point(36, 155);
            this.label_bit9.Name = "label_bit9";
            this.label_bit9.Size = new System.Drawing.Size(128, 15);
            this.label_bit9.TabIndex = 30;
            this.label_bit9.Text = "bit 9";
            this.label_bit9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light10
            // 
            this.label_light10.BackColor = System.Drawing.Color.DarkGray;
            this.label_light10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light10.Location = new System.Drawing.Point(6, 172);
            this.label_light10.Name = "label_light10";
            this.label_light10.Size = new System.Drawing.Size(11, 11);
            this.label_light10.TabIndex = 31;
            // 
            // checkBox_bit10
            // 
            this.checkBox_bit10.Location = new System.Drawing.Point(20, 170);
            this.checkBox_bit10.Name = "checkBox_bit10";
            this.checkBox_bit10.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit10.TabIndex = 32;
            this.checkBox_bit10.Visible = false;
            this.checkBox_bit10.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit10
            // 
            this.label_bit10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit10.Location = new System.Drawing.Point(36, 170);
            this.label_bit10.Name = "label_bit10";
            this.label_bit10.Size = new System.Drawing.Size(128, 15);
            this.label_bit10.TabIndex = 33;
            this.label_bit10.Text = "bit 10";
            this.label_bit10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light11
            // 
            this.label_light11.BackColor = System.Drawing.Color.DarkGray;
            this.label_light11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light11.Location = new System.Drawing.Point(6, 187);
            this.label_light11.Name = "label_light11";
            this.label_light11.Size = new System.Drawing.Size(11, 11);
            this.label_light11.TabIndex = 34;
            // 
            // checkBox_bit11
            // 
            this.checkBox_bit11.Location = new System.Drawing.Point(20, 185);
            this.checkBox_bit11.Name = "checkBox_bit11";
            this.checkBox_bit11.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit11.TabIndex = 35;
            this.checkBox_bit11.Visible = false;
            this.checkBox_bit11.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit11
            // 
            this.label_bit11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit11.Location = new System.Drawing.Point(36, 185);
            this.label_bit11.Name = "label_bit11";
            this.label_bit11.Size = new System.Drawing.Size(128, 15);
            this.label_bit11.TabIndex = 36;
            this.label_bit11.Text = "bit 11";
            this.label_bit11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light12
            // 
            this.label_light12.BackColor = System.Drawing.Color.DarkGray;
            this.label_light12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light12.Location = new System.Drawing.Point(6, 202);
            this.label_light12.Name = "label_light12";
            this.label_light12.Size = new System.Drawing.Size(11, 11);
            this.label_light12.TabIndex = 37;
            // 
            // checkBox_bit12
            // 
            this.checkBox_bit12.Location = new System.Drawing.Point(20, 200);
            this.checkBox_bit12.Name = "checkBox_bit12";
            this.checkBox_bit12.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit12.TabIndex = 38;
            this.checkBox_bit12.Visible = false;
            this.checkBox_bit12.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit12
            // 
            this.label_bit12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit12.Location = new System.Drawing.Point(36, 200);
            this.label_bit12.Name = "label_bit12";
            this.label_bit12.Size = new System.Drawing.Size(128, 15);
            this.label_bit12.TabIndex = 39;
            this.label_bit12.Text = "bit 12";
            this.label_bit12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light13
            // 
            this.label_light13.BackColor = System.Drawing.Color.DarkGray;
            this.label_light13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light13.Location = new System.Drawing.Point(6, 217);
            this.label_light13.Name = "label_light13";
            this.label_light13.Size = new System.Drawing.Size(11, 11);
            this.label_light13.TabIndex = 40;
            // 
            // checkBox_bit13
            // 
            this.checkBox_bit13.Location = new System.Drawing.Point(20, 215);
            this.checkBox_bit13.Name = "checkBox_bit13";
            this.checkBox_bit13.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit13.TabIndex = 41;
            this.checkBox_bit13.Visible = false;
            this.checkBox_bit13.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit13
            // 
            this.label_bit13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit13.Location = new System.Drawing.Point(36, 215);
            this.label_bit13.Name = "label_bit13";
            this.label_bit13.Size = new System.Drawing.Size(128, 15);
            this.label_bit13.TabIndex = 42;
            this.label_bit13.Text = "bit 13";
            this.label_bit13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light14
            // 
            this.label_light14.BackColor = System.Drawing.Color.DarkGray;
            this.label_light14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light14.Location = new System.Drawing.Point(6, 232);
            this.label_light14.Name = "label_light14";
            this.label_light14.Size = new System.Drawing.Size(11, 11);
            this.label_light14.TabIndex = 43;
            // 
            // checkBox_bit14
            // 
            this.checkBox_bit14.Location = new System.Drawing.Point(20, 230);
            this.checkBox_bit14.Name = "checkBox_bit14";
            this.checkBox_bit14.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit14.TabIndex = 44;
            this.checkBox_bit14.Visible = false;
            this.checkBox_bit14.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit14
            // 
            this.label_bit14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit14.Location = new System.Drawing.Point(36, 230);
            this.label_bit14.Name = "label_bit14";
            this.label_bit14.Size = new System.Drawing.Size(128, 15);
            this.label_bit14.TabIndex = 45;
            this.label_bit14.Text = "bit 14";
            this.label_bit14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_light15
            // 
            this.label_light15.BackColor = System.Drawing.Color.DarkGray;
            this.label_light15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_light15.Location = new System.Drawing.Point(6, 247);
            this.label_light15.Name = "label_light15";
            this.label_light15.Size = new System.Drawing.Size(11, 11);
            this.label_light15.TabIndex = 46;
            // 
            // checkBox_bit15
            // 
            this.checkBox_bit15.Location = new System.Drawing.Point(20, 245);
            this.checkBox_bit15.Name = "checkBox_bit15";
            this.checkBox_bit15.Size = new System.Drawing.Size(14, 14);
            this.checkBox_bit15.TabIndex = 47;
            this.checkBox_bit15.Visible = false;
            this.checkBox_bit15.CheckedChanged += new System.EventHandler(this.checkBox_bit_CheckedChanged);
            // 
            // label_bit15
            // 
            this.label_bit15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_bit15.Location = new System.Drawing.Point(36, 245);
            this.label_bit15.Name = "label_bit15";
            this.label_bit15.Size = new System.Drawing.Size(128, 15);
            this.label_bit15.TabIndex = 48;
            this.label_bit15.Text = "bit 15";
            this.label_bit15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BITDataControl
            // 
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.label_light0);
            this.Controls.Add(this.checkBox_bit0);
            this.Controls.Add(this.label_bit0);
            this.Controls.Add(this.label_light1);
            this.Controls.Add(this.checkBox_bit1);
            this.Controls.Add(this.label_bit1);
            this.Controls.Add(this.label_light2);
            this.Controls.Add(this.checkBox_bit2);
            this.Controls.Add(this.label_bit2);
            this.Controls.Add(this.label_light3);
            this.Controls.Add(this.checkBox_bit3);
            this.Controls.Add(this.label_bit3);
            this.Controls.Add(this.label_light4);
            this.Controls.Add(this.checkBox_bit4);
            this.Controls.Add(this.label_bit4);
            this.Controls.Add(this.label_light5);
            this.Controls.Add(this.checkBox_bit5);
            this.Controls.Add(this.label_bit5);
            this.Controls.Add(this.label_light6);
            this.Controls.Add(this.checkBox_bit6);
            this.Controls.Add(this.label_bit6);
            this.Controls.Add(this.label_light7);
            this.Controls.Add(this.checkBox_bit7);
            this.Controls.Add(this.label_bit7);
            this.Controls.Add(this.label_light8);
            this.Controls.Add(this.checkBox_bit8);
            this.Controls.Add(this.label_bit8);
            this.Controls.Add(this.label_light9);
            this.Controls.Add(this.checkBox_bit9);
            this.Controls.Add(this.label_bit9);
            this.Controls.Add(this.label_light10);
            this.Controls.Add(this.checkBox_bit10);
            this.Controls.Add(this.label_bit10);
            this.Controls.Add(this.label_light11);
            this.Controls.Add(this.checkBox_bit11);
            this.Controls.Add(this.label_bit11);
            this.Controls.Add(this.label_light12);
            this.Controls.Add(this.checkBox_bit12);
            this.Controls.Add(this.label_bit12);
            this.Controls.Add(this.label_light13);
            this.Controls.Add(this.checkBox_bit13);
            this.Controls.Add(this.label_bit13);
            this.Controls.Add(this.label_light14);
            this.Controls.Add(this.checkBox_bit14);
            this.Controls.Add(this.label_bit14);
            this.Controls.Add(this.label_light15);
            this.Controls.Add(this.checkBox_bit15);
            this.Controls.Add(this.label_bit15);
            this.Name = "BITDataControl";
            this.Size = new System.Drawing.Size(168, 264);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
