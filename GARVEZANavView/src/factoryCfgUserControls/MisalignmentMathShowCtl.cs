/*
 * Shows the six off-diagonal misalignment values of one sensor triad in a fixed 3x3 grid of
 * read-only text boxes. The diagonal boxes get "1" in InitializeComponent, and no method here ever
 * writes to them. The constructor collects the six off-diagonal boxes into offDiagonal, in the
 * order of the value indexes. updateDisplay writes values into those boxes by position, and
 * clearDisplay empties only those boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARVEZA.NavView.factoryCfgUserControls
{
    /// <summary>
    /// Shows the misalignment of one sensor triad as a 3x3 matrix with 1 on the diagonal. The six
    /// values fill the off-diagonal cells row by row: [0] row 1 col 2, [1] row 1 col 3, [2] row 2
    /// col 1, [3] row 2 col 3, [4] row 3 col 1, [5] row 3 col 2. Read-only.
    /// </summary>
    public partial class MisalignmentMathShowCtl : UserControl
    {
        private TextBox[] offDiagonal;

        public MisalignmentMathShowCtl(string title)
        {
            InitializeComponent();
            labelTitle.Text = title;
            // InitializeComponent must run first because it creates these boxes. Built any
            // earlier, the array would hold nulls.
            offDiagonal = new TextBox[] { txt12, txt13, txt21, txt23, txt31, txt32 };
        }

        /// <summary>
        /// Takes the six values of one triad (misalign.misalignFloatData slice). A shorter array
        /// fills only the cells it has.
        /// </summary>
        public void updateDisplay(float[] misalign)
        {
            // The loop stops at the shorter of the two lengths, so extra values are ignored. An
            // empty array changes nothing, and cells past the array's end keep their old text.
            for (int i = 0; i < offDiagonal.Length && i < misalign.Length; i++)
            {
                // The "f6" format always shows six decimals, so 0.5f is shown as 0.500000, using
                // the current culture's decimal separator.
                offDiagonal[i].Text = misalign[i].ToString("f6");
            }
        }

        public void clearDisplay()
        {
            foreach (TextBox tmpText in offDiagonal)
            {
                // The diagonal boxes are not in offDiagonal, so their "1" stays after a clear.
                tmpText.Clear();
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.txt11 = new System.Windows.Forms.TextBox();
            this.txt12 = new System.Windows.Forms.TextBox();
            this.txt13 = new System.Windows.Forms.TextBox();
            this.txt21 = new System.Windows.Forms.TextBox();
            this.txt22 = new System.Windows.Forms.TextBox();
            this.txt23 = new System.Windows.Forms.TextBox();
            this.txt31 = new System.Windows.Forms.TextBox();
            this.txt32 = new System.Windows.Forms.TextBox();
            this.txt33 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(6, 23);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(0, 13);
            this.labelTitle.TabIndex = 0;
            // 
            // txt11
            // 
            this.txt11.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt11.Location = new System.Drawing.Point(70, 0);
            this.txt11.Name = "txt11";
            this.txt11.ReadOnly = true;
            this.txt11.Size = new System.Drawing.Size(90, 20);
            this.txt11.TabIndex = 1;
            this.txt11.Text = "1";
            this.txt11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt12
            // 
            this.txt12.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt12.Location = new System.Drawing.Point(166, 0);
            this.txt12.Name = "txt12";
            this.txt12.ReadOnly = true;
            this.txt12.Size = new System.Drawing.Size(90, 20);
            this.txt12.TabIndex = 2;
            this.txt12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt13
            // 
            this.txt13.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt13.Location = new System.Drawing.Point(262, 0);
            this.txt13.Name = "txt13";
            this.txt13.ReadOnly = true;
            this.txt13.Size = new System.Drawing.Size(90, 20);
            this.txt13.TabIndex = 3;
            this.txt13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt21
            // 
            this.txt21.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt21.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt21.Location = new System.Drawing.Point(70, 20);
            this.txt21.Name = "txt21";
            this.txt21.ReadOnly = true;
            this.txt21.Size = new System.Drawing.Size(90, 20);
            this.txt21.TabIndex = 4;
            this.txt21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt22
            // 
            this.txt22.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt22.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt22.Location = new System.Drawing.Point(166, 20);
            this.txt22.Name = "txt22";
            this.txt22.ReadOnly = true;
            this.txt22.Size = new System.Drawing.Size(90, 20);
            this.txt22.TabIndex = 5;
            this.txt22.Text = "1";
            this.txt22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt23
            // 
            this.txt23.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt23.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt23.Location = new System.Drawing.Point(262, 20);
            this.txt23.Name = "txt23";
            this.txt23.ReadOnly = true;
            this.txt23.Size = new System.Drawing.Size(90, 20);
            this.txt23.TabIndex = 6;
            this.txt23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt31
            // 
            this.txt31.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt31.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt31.Location = new System.Drawing.Point(70, 40);
            this.txt31.Name = "txt31";
            this.txt31.ReadOnly = true;
            this.txt31.Size = new System.Drawing.Size(90, 20);
            this.txt31.TabIndex = 7;
            this.txt31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt32
            // 
            this.txt32.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt32.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt32.Location = new System.Drawing.Point(166, 40);
            this.txt32.Name = "txt32";
            this.txt32.ReadOnly = true;
            this.txt32.Size = new System.Drawing.Size(90, 20);
            this.txt32.TabIndex = 8;
            this.txt32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt33
            // 
            this.txt33.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt33.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt33.Location = new System.Drawing.Point(262, 40);
            this.txt33.Name = "txt33";
            this.txt33.ReadOnly = true;
            this.txt33.Size = new System.Drawing.Size(90, 20);
            this.txt33.TabIndex = 9;
            this.txt33.Text = "1";
            this.txt33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // MisalignmentMathShowCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.txt11);
            this.Controls.Add(this.txt12);
            this.Controls.Add(this.txt13);
            this.Controls.Add(this.txt21);
            this.Controls.Add(this.txt22);
            this.Controls.Add(this.txt23);
            this.Controls.Add(this.txt31);
            this.Controls.Add(this.txt32);
            this.Controls.Add(this.txt33);
            this.Name = "MisalignmentMathShowCtl";
            this.Size = new System.Drawing.Size(360, 60);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox txt11;
        private System.Windows.Forms.TextBox txt12;
        private System.Windows.Forms.TextBox txt13;
        private System.Windows.Forms.TextBox txt21;
        private System.Windows.Forms.TextBox txt22;
        private System.Windows.Forms.TextBox txt23;
        private System.Windows.Forms.TextBox txt31;
        private System.Windows.Forms.TextBox txt32;
        private System.Windows.Forms.TextBox txt33;
    }
}
