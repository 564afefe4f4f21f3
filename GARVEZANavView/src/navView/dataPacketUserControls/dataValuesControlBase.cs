/*
 * Builds thirteen designer controls, then gathers the row labels, boxes and unit labels into three
 * parallel arrays so that each protected method can loop over rows by index. Subclass constructors
 * call showTitle, showRows, showCaptions, showUnits and setCaptionWidth to shape the panel. Values
 * are written through the subclass box properties or showValues, and valueOfRow parses them back.
 * The fourth row starts hidden in the designer settings.
 */
using System;
using System.Windows.Forms;

namespace navView.dataPacketUserControls
{
    /// <summary>
    /// Shared layout of the data controls: a title over up to four rows, each row a caption, a
    /// read-only box and a units label. The subclasses give the boxes their names and set the
    /// captions; the boxes stretch with the width the host gives the control.
    /// </summary>
    public class dataValuesControlBase : UserControl
    {
        protected System.Windows.Forms.Label label_title;
        protected System.Windows.Forms.Label label_1;
        protected System.Windows.Forms.Label label_2;
        protected System.Windows.Forms.Label label_3;
        protected System.Windows.Forms.Label label_4;
        protected System.Windows.Forms.TextBox textBox_1;
        protected System.Windows.Forms.TextBox textBox_2;
        protected System.Windows.Forms.TextBox textBox_3;
        protected System.Windows.Forms.TextBox textBox_4;
        protected System.Windows.Forms.Label label_units1;
        protected System.Windows.Forms.Label label_units2;
        protected System.Windows.Forms.Label label_units3;
        protected System.Windows.Forms.Label label_units4;
        private System.ComponentModel.Container components = null;

        // Row i of the layout is labels[i], boxes[i] and units[i].
        private Label[] labels;
        private TextBox[] boxes;
        private Label[] units;

        public dataValuesControlBase()
        {
            // This call must run before the arrays are built, because the designer fields are null
            // until it runs. Every show method indexes these arrays, and subclass constructors
            // call those methods only after this constructor returns.
            InitializeComponent();

            labels = new Label[] { label_1, label_2, label_3, label_4 };
            boxes = new TextBox[] { textBox_1, textBox_2, textBox_3, textBox_4 };
            units = new Label[] { label_units1, label_units2, label_units3, label_units4 };
        }

        /// <summary>
        /// Blanks every value box. Captions and units stay.
        /// </summary>
        public void Clear()
        {
            textBox_1.Clear();
            textBox_2.Clear();
            textBox_3.Clear();
            textBox_4.Clear();
        }

        protected void showTitle(string title)
        {
            label_title.Text = title;
        }

        /// <summary>
        /// Shows the first numRows rows (1 to 4) and hides the others.
        /// </summary>
        protected void showRows(int numRows)
        {
            // A numRows above 4 shows all four rows; zero or less hides them all.
            for (int i = 0; i < 4; i++)
            {
                labels[i].Visible = (i < numRows);
                boxes[i].Visible = (i < numRows);
                units[i].Visible = (i < numRows);
            }
        }

        /// <summary>
        /// Captions for the rows from the top; rows past the last caption keep theirs.
        /// </summary>
        protected void showCaptions(string[] captions)
        {
            // Captions beyond the fourth are ignored.
            for (int i = 0; i < captions.Length && i < 4; i++)
            {
                labels[i].Text = captions[i];
            }
        }

        /// <summary>
        /// One unit applies to every row; more than one go to the rows from the top.
        /// </summary>
        protected void showUnits(string[] unitNames)
        {
            for (int i = 0; i < 4; i++)
            {
                // With a single unit, hidden rows get it too, so a later showRows reveals them
                // already labelled; an empty array changes nothing.
                if (unitNames.Length == 1)
                {
                    units[i].Text = unitNames[0];
                }
                else if (i < unitNames.Length)
                {
                    units[i].Text = unitNames[i];
                }
            }
        }

        protected void showValues(string[] values)
        {
            // Fewer than four values leave the remaining boxes holding their old text; values past
            // the fourth are dropped.
            for (int i = 0; i < values.Length && i < 4; i++)
            {
                boxes[i].Text = values[i];
            }
        }

        /// <summary>
        /// Reads row i's box back as a number. Text that does not parse throws FormatException.
        /// </summary>
        protected double valueOfRow(int i)
        {
            // Parses with the current culture. An empty box also throws FormatException, and an i
            // outside 0 to 3 throws IndexOutOfRangeException.
            return Convert.ToDouble(boxes[i].Text);
        }

        /// <summary>
        /// Narrows or widens the caption column; the boxes keep their right edge.
        /// </summary>
        protected void setCaptionWidth(int width)
        {
            for (int i = 0; i < 4; i++)
            {
                // The right edge is read before the label resizes so the new box width can be
                // derived from it. With the designer sizes and a width of 44, label_1 spans 6 to
                // 50, and the box moves to 52 and widens from 96 to 148, still ending at 200.
                int right = boxes[i].Right;
                labels[i].Width = width;
                boxes[i].Left = labels[i].Left + width + 2;
                boxes[i].Width = right - boxes[i].Left;
            }
        }

        /// <summary>
        /// components is only ever null here, so the base class alone disposes the child controls.
        /// </summary>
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
            this.label_1 = new System.Windows.Forms.Label();
            this.label_2 = new System.Windows.Forms.Label();
            this.label_3 = new System.Windows.Forms.Label();
            this.label_4 = new System.Windows.Forms.Label();
            this.textBox_1 = new System.Windows.Forms.TextBox();
            this.textBox_2 = new System.Windows.Forms.TextBox();
            this.textBox_3 = new System.Windows.Forms.TextBox();
            this.textBox_4 = new System.Windows.Forms.TextBox();
            this.label_units1 = new System.Windows.Forms.Label();
            this.label_units2 = new System.Windows.Forms.Label();
            this.label_units3 = new System.Windows.Forms.Label();
            this.label_units4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_title
            // 
            this.label_title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_title.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_title.Location = new System.Drawing.Point(4, 2);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(242, 18);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "Data";
            // 
            // label_1
            // 
            this.label_1.Location = new System.Drawing.Point(6, 24);
            this.label_1.Name = "label_1";
            this.label_1.Size = new System.Drawing.Size(96, 20);
            this.label_1.TabIndex = 1;
            this.label_1.Text = "X";
            this.label_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_1
            // 
            this.textBox_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_1.Location = new System.Drawing.Point(104, 24);
            this.textBox_1.Name = "textBox_1";
            this.textBox_1.ReadOnly = true;
            this.textBox_1.Size = new System.Drawing.Size(96, 20);
            this.textBox_1.TabIndex = 2;
            this.textBox_1.TabStop = false;
            this.textBox_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_units1
            // 
            this.label_units1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_units1.Location = new System.Drawing.Point(202, 24);
            this.label_units1.Name = "label_units1";
            this.label_units1.Size = new System.Drawing.Size(46, 20);
            this.label_units1.TabIndex = 3;
            this.label_units1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_2
            // 
            this.label_2.Location = new System.Drawing.Point(6, 50);
            this.label_2.Name = "label_2";
            this.label_2.Size = new System.Drawing.Size(96, 20);
            this.label_2.TabIndex = 4;
            this.label_2.Text = "Y";
            this.label_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_2
            // 
            this.textBox_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_2.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_2.Location = new System.Drawing.Point(104, 50);
            this.textBox_2.Name = "textBox_2";
            this.textBox_2.ReadOnly = true;
            this.textBox_2.Size = new System.Drawing.Size(96, 20);
            this.textBox_2.TabIndex = 5;
            this.textBox_2.TabStop = false;
            this.textBox_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_units2
            // 
            this.label_units2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_units2.Location = new System.Drawing.Point(202, 50);
            this.label_units2.Name = "label_units2";
            this.label_units2.Size = new System.Drawing.Size(46, 20);
            this.label_units2.TabIndex = 6;
            this.label_units2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_3
            // 
            this.label_3.Location = new System.Drawing.Point(6, 76);
            this.label_3.Name = "label_3";
            this.label_3.Size = new System.Drawing.Size(96, 20);
            this.label_3.TabIndex = 7;
            this.label_3.Text = "Z";
            this.label_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_3
            // 
            this.textBox_3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_3.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_3.Location = new System.Drawing.Point(104, 76);
            this.textBox_3.Name = "textBox_3";
            this.textBox_3.ReadOnly = true;
            this.textBox_3.Size = new System.Drawing.Size(96, 20);
            this.textBox_3.TabIndex = 8;
            this.textBox_3.TabStop = false;
            this.textBox_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_units3
            // 
            this.label_units3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_units3.Location = new System.Drawing.Point(202, 76);
            this.label_units3.Name = "label_units3";
            this.label_units3.Size = new System.Drawing.Size(46, 20);
            this.label_units3.TabIndex = 9;
            this.label_units3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_4
            // 
            this.label_4.Location = new System.Drawing.Point(6, 102);
            this.label_4.Name = "label_4";
            this.label_4.Size = new System.Drawing.Size(96, 20);
            this.label_4.TabIndex = 10;
            this.label_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_4.Visible = false;
            // 
            // textBox_4
            // 
            this.textBox_4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_4.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_4.Location = new System.Drawing.Point(104, 102);
            this.textBox_4.Name = "textBox_4";
            this.textBox_4.ReadOnly = true;
            this.textBox_4.Size = new System.Drawing.Size(96, 20);
            this.textBox_4.TabIndex = 11;
            this.textBox_4.TabStop = false;
            this.textBox_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_4.Visible = false;
            // 
            // label_units4
            // 
            this.label_units4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_units4.Location = new System.Drawing.Point(202, 102);
            this.label_units4.Name = "label_units4";
            this.label_units4.Size = new System.Drawing.Size(46, 20);
            this.label_units4.TabIndex = 12;
            this.label_units4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_units4.Visible = false;
            // 
            // dataValuesControlBase
            // 
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.label_1);
            this.Controls.Add(this.textBox_1);
            this.Controls.Add(this.label_units1);
            this.Controls.Add(this.label_2);
            this.Controls.Add(this.textBox_2);
            this.Controls.Add(this.label_units2);
            this.Controls.Add(this.label_3);
            this.Controls.Add(this.textBox_3);
            this.Controls.Add(this.label_units3);
            this.Controls.Add(this.label_4);
            this.Controls.Add(this.textBox_4);
            this.Controls.Add(this.label_units4);
            this.Name = "dataValuesControlBase";
            this.Size = new System.Drawing.Size(250, 126);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
