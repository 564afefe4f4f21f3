/*
 * Shows up to three version records from a packet, one row of five read-only boxes per record. The
 * constructor groups the boxes into five column arrays indexed by row, after InitializeComponent
 * has created them. UpdateEngUnitDisplay wraps the raw packet and works out the record count from
 * its data byte count. It then clears every row and, for each record, sets versionAllType on the
 * wrapper before reading that record's fields. ClearEngUnitDisplay serves both as the interface's
 * clear call and as the first step of every accepted update.
 */
using System;
using System.Windows.Forms;

using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
    /// <summary>
    /// Shows the version records of a VERSION_ALL packet, one row of five read-only boxes per
    /// record (main version first, then the sub versions), laid out like versionDataPacketCtl.
    /// Stage is shown as a letter and the other fields as numbers.
    /// </summary>
    public class VersionAllDataPacketCtl : System.Windows.Forms.UserControl, engUnitInerface
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblIdentify;
        private System.Windows.Forms.Label label_major;
        private System.Windows.Forms.Label label_minor;
        private System.Windows.Forms.Label label_patch;
        private System.Windows.Forms.Label label_stage;
        private System.Windows.Forms.Label label_build;
        private System.Windows.Forms.Label label_record0;
        private System.Windows.Forms.TextBox textBox_major0;
        private System.Windows.Forms.TextBox textBox_minor0;
        private System.Windows.Forms.TextBox textBox_patch0;
        private System.Windows.Forms.TextBox textBox_stage0;
        private System.Windows.Forms.TextBox textBox_build0;
        private System.Windows.Forms.Label label_record1;
        private System.Windows.Forms.TextBox textBox_major1;
        private System.Windows.Forms.TextBox textBox_minor1;
        private System.Windows.Forms.TextBox textBox_patch1;
        private System.Windows.Forms.TextBox textBox_stage1;
        private System.Windows.Forms.TextBox textBox_build1;
        private System.Windows.Forms.Label label_record2;
        private System.Windows.Forms.TextBox textBox_major2;
        private System.Windows.Forms.TextBox textBox_minor2;
        private System.Windows.Forms.TextBox textBox_patch2;
        private System.Windows.Forms.TextBox textBox_stage2;
        private System.Windows.Forms.TextBox textBox_build2;

        // Row r of the boxes shows record r.
        private TextBox[] majorBoxes;
        private TextBox[] minorBoxes;
        private TextBox[] patchBoxes;
        private TextBox[] stageBoxes;
        private TextBox[] buildBoxes;

        public VersionAllDataPacketCtl()
        {
            InitializeComponent();

            // All five arrays must have the same length, because the clear and update loops take
            // their bound from majorBoxes alone.
            majorBoxes = new TextBox[] { textBox_major0, textBox_major1, textBox_major2 };
            minorBoxes = new TextBox[] { textBox_minor0, textBox_minor1, textBox_minor2 };
            patchBoxes = new TextBox[] { textBox_patch0, textBox_patch1, textBox_patch2 };
            stageBoxes = new TextBox[] { textBox_stage0, textBox_stage1, textBox_stage2 };
            buildBoxes = new TextBox[] { textBox_build0, textBox_build1, textBox_build2 };
        }

        #region engUnitInterface (for data view compatibility)

        public void ClearEngUnitDisplay()
        {
            for (int r = 0; r < majorBoxes.Length; r++)
            {
                majorBoxes[r].Clear();
                minorBoxes[r].Clear();
                patchBoxes[r].Clear();
                stageBoxes[r].Clear();
                buildBoxes[r].Clear();
            }
        }

        /// <summary>
        /// A null packet, or one whose wrapper constructor throws InvalidBasePacketException,
        /// returns without touching the boxes. Rows past the packet's last record are blanked;
        /// records past the last row are not shown.
        /// </summary>
        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            // A null packet leaves the previous display unchanged.
            if (null == rxPacket) return;

            try
            {
                // validate packet
                garvezaPacket_versionAllData myPacket = new garvezaPacket_versionAllData(rxPacket);

                // five bytes per record
                int numRecords = myPacket.dataBytes / 5;

                // The clear comes after the wrapper is built, so a rejected packet keeps the old
                // display. An accepted packet with fewer records gets its unused rows blanked.
                // Example: 12 data bytes give 12 / 5 = 2 records, so rows 0 and 1 are filled and
                // row 2 stays blank, and integer division drops the 2 leftover bytes.
                ClearEngUnitDisplay();
                for (int r = 0; r < numRecords && r < majorBoxes.Length; r++)
                {
                    // versionAllType is set to the row index before the field reads below, so each
                    // row is read with its own index.
                    myPacket.versionAllType = r;

                    majorBoxes[r].Text = myPacket.major.ToString();
                    minorBoxes[r].Text = myPacket.minor.ToString();
                    patchBoxes[r].Text = myPacket.patch.ToString();

                    // The raw stage value is cast to the wrapper's enum and turned into a letter
                    // by the wrapper's helper. The other fields are shown as plain ToString
                    // numbers.
                    garvezaPacket_versionAllData.versionAllStageEnum me = (garvezaPacket_versionAllData.versionAllStageEnum)myPacket.stage;
                    stageBoxes[r].Text = garvezaPacket_versionAllData.versionAllStageEnumToLetter(me);

                    buildBoxes[r].Text = myPacket.build.ToString();
                }
            }
            catch (InvalidBasePacketException)
            {
                // Only this exception type is caught. Any other exception from the wrapper or its
                // properties propagates to the caller, possibly after some rows were already
                // cleared or filled.
                return;
            }
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Rows sit 28 pixels apart (y = 62, 90, 118) and columns 53 apart starting at x = 90, so
        /// the box for row r, column c is at (90 + 53c, 62 + 28r). A fourth record would need a new
        /// row of boxes and a new entry in each of the five arrays.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIdentify = new System.Windows.Forms.Label();
            this.label_major = new System.Windows.Forms.Label();
            this.label_minor = new System.Windows.Forms.Label();
            this.label_patch = new System.Windows.Forms.Label();
            this.label_stage = new System.Windows.Forms.Label();
            this.label_build = new System.Windows.Forms.Label();
            this.label_record0 = new System.Windows.Forms.Label();
            this.textBox_major0 = new System.Windows.Forms.TextBox();
            this.textBox_minor0 = new System.Windows.Forms.TextBox();
            this.textBox_patch0 = new System.Windows.Forms.TextBox();
            this.textBox_stage0 = new System.Windows.Forms.TextBox();
            this.textBox_build0 = new System.Windows.Forms.TextBox();
            this.label_record1 = new System.Windows.Forms.Label();
            this.textBox_major1 = new System.Windows.Forms.TextBox();
            this.textBox_minor1 = new System.Windows.Forms.TextBox();
            this.textBox_patch1 = new System.Windows.Forms.TextBox();
            this.textBox_stage1 = new System.Windows.Forms.TextBox();
            this.textBox_build1 = new System.Windows.Forms.TextBox();
            this.label_record2 = new System.Windows.Forms.Label();
            this.textBox_major2 = new System.Windows.Forms.TextBox();
            this.textBox_minor2 = new System.Windows.Forms.TextBox();
            this.textBox_patch2 = new System.Windows.Forms.TextBox();
            this.textBox_stage2 = new System.Windows.Forms.TextBox();
            this.textBox_build2 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblIdentify
            // 
            this.lblIdentify.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdentify.Location = new System.Drawing.Point(20, 8);
            this.lblIdentify.Name = "lblIdentify";
            this.lblIdentify.Size = new System.Drawing.Size(244, 20);
            this.lblIdentify.TabIndex = 1;
            this.lblIdentify.Text = "Version All Data Packet";
            this.lblIdentify.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_major
            // 
            this.label_major.Location = new System.Drawing.Point(90, 40);
            this.label_major.Name = "label_major";
            this.label_major.Size = new System.Drawing.Size(47, 20);
            this.label_major.TabIndex = 2;
            this.label_major.Text = "Major";
            this.label_major.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_minor
            // 
            this.label_minor.Location = new System.Drawing.Point(143, 40);
            this.label_minor.Name = "label_minor";
            this.label_minor.Size = new System.Drawing.Size(47, 20);
            this.label_minor.TabIndex = 3;
            this.label_minor.Text = "Minor";
            this.label_minor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_patch
            // 
            this.label_patch.Location = new System.Drawing.Point(196, 40);
            this.label_patch.Name = "label_patch";
            this.label_patch.Size = new System.Drawing.Size(47, 20);
            this.label_patch.TabIndex = 4;
            this.label_patch.Text = "Patch";
            this.label_patch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_stage
            // 
            this.label_stage.Location = new System.Drawing.Point(249, 40);
            this.label_stage.Name = "label_stage";
            this.label_stage.Size = new System.Drawing.Size(47, 20);
            this.label_stage.TabIndex = 5;
            this.label_stage.Text = "Stage";
            this.label_stage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_build
            // 
            this.label_build.Location = new System.Drawing.Point(302, 40);
            this.label_build.Name = "label_build";
            this.label_build.Size = new System.Drawing.Size(47, 20);
            this.label_build.TabIndex = 6;
            this.label_build.Text = "Build";
            this.label_build.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_record0
            // 
            this.label_record0.Location = new System.Drawing.Point(20, 62);
            this.label_record0.Name = "label_record0";
            this.label_record0.Size = new System.Drawing.Size(64, 20);
            this.label_record0.TabIndex = 7;
            this.label_record0.Text = "Main";
            this.label_record0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_major0
            // 
            this.textBox_major0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_major0.Location = new System.Drawing.Point(90, 62);
            this.textBox_major0.Name = "textBox_major0";
            this.textBox_major0.ReadOnly = true;
            this.textBox_major0.Size = new System.Drawing.Size(47, 22);
            this.textBox_major0.TabIndex = 8;
            // 
            // textBox_minor0
            // 
            this.textBox_minor0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_minor0.Location = new System.Drawing.Point(143, 62);
            this.textBox_minor0.Name = "textBox_minor0";
            this.textBox_minor0.ReadOnly = true;
            this.textBox_minor0.Size = new System.Drawing.Size(47, 22);
            this.textBox_minor0.TabIndex = 9;
            // 
            // textBox_patch0
            // 
            this.textBox_patch0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_patch0.Location = new System.Drawing.Point(196, 62);
            this.textBox_patch0.Name = "textBox_patch0";
            this.textBox_patch0.ReadOnly = true;
            this.textBox_patch0.Size = new System.Drawing.Size(47, 22);
            this.textBox_patch0.TabIndex = 10;
            // 
            // textBox_stage0
            // 
            this.textBox_stage0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_stage0.Location = new System.Drawing.Point(249, 62);
            this.textBox_stage0.Name = "textBox_stage0";
            this.textBox_stage0.ReadOnly = true;
            this.textBox_stage0.Size = new System.Drawing.Size(47, 22);
            this.textBox_stage0.TabIndex = 11;
            // 
            // textBox_build0
            // 
            this.textBox_build0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_build0.Location = new System.Drawing.Point(302, 62);
            this.textBox_build0.Name = "textBox_build0";
            this.textBox_build0.ReadOnly = true;
            this.textBox_build0.Size = new System.Drawing.Size(47, 22);
            this.textBox_build0.TabIndex = 12;
            // 
            // label_record1
            // 
            this.label_record1.Location = new System.Drawing.Point(20, 90);
            this.label_record1.Name = "label_record1";
            this.label_record1.Size = new System.Drawing.Size(64, 20);
            this.label_record1.TabIndex = 13;
            this.label_record1.Text = "Sub 1";
            this.label_record1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_major1
            // 
            this.textBox_major1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_major1.Location = new System.Drawing.Point(90, 90);
            this.textBox_major1.Name = "textBox_major1";
            this.textBox_major1.ReadOnly = true;
            this.textBox_major1.Size = new System.Drawing.Size(47, 22);
            this.textBox_major1.TabIndex = 14;
            // 
            // textBox_minor1
            // 
            this.textBox_minor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_minor1.Location = new System.Drawing.Point(143, 90);
            this.textBox_minor1.Name = "textBox_minor1";
            this.textBox_minor1.ReadOnly = true;
            this.textBox_minor1.Size = new System.Drawing.Size(47, 22);
            this.textBox_minor1.TabIndex = 15;
            // 
            // textBox_patch1
            // 
            this.textBox_patch1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_patch1.Location = new System.Drawing.Point(196, 90);
            this.textBox_patch1.Name = "textBox_patch1";
            this.textBox_patch1.ReadOnly = true;
            this.textBox_patch1.Size = new System.Drawing.Size(47, 22);
            this.textBox_patch1.TabIndex = 16;
            // 
            // textBox_stage1
            // 
            this.textBox_stage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_stage1.Location = new System.Drawing.Point(249, 90);
            this.textBox_stage1.Name = "textBox_stage1";
            this.textBox_stage1.ReadOnly = true;
            this.textBox_stage1.Size = new System.Drawing.Size(47, 22);
            this.textBox_stage1.TabIndex = 17;
            // 
            // textBox_build1
            // 
            this.textBox_build1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_build1.Location = new System.Drawing.Point(302, 90);
            this.textBox_build1.Name = "textBox_build1";
            this.textBox_build1.ReadOnly = true;
            this.textBox_build1.Size = new System.Drawing.Size(47, 22);
            this.textBox_build1.TabIndex = 18;
            // 
            // label_record2
            // 
            this.label_record2.Location = new System.Drawing.Point(20, 118);
            this.label_record2.Name = "label_record2";
            this.label_record2.Size = new System.Drawing.Size(64, 20);
            this.label_record2.TabIndex = 19;
            this.label_record2.Text = "Sub 2";
            this.label_record2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_major2
            // 
            this.textBox_major2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_major2.Location = new System.Drawing.Point(90, 118);
            this.textBox_major2.Name = "textBox_major2";
            this.textBox_major2.ReadOnly = true;
            this.textBox_major2.Size = new System.Drawing.Size(47, 22);
            this.textBox_major2.TabIndex = 20;
            // 
            // textBox_minor2
            // 
            this.textBox_minor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_minor2.Location = new System.Drawing.Point(143, 118);
            this.textBox_minor2.Name = "textBox_minor2";
            this.textBox_minor2.ReadOnly = true;
            this.textBox_minor2.Size = new System.Drawing.Size(47, 22);
            this.textBox_minor2.TabIndex = 21;
            // 
            // textBox_patch2
            // 
            this.textBox_patch2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_patch2.Location = new System.Drawing.Point(196, 118);
            this.textBox_patch2.Name = "textBox_patch2";
            this.textBox_patch2.ReadOnly = true;
            this.textBox_patch2.Size = new System.Drawing.Size(47, 22);
            this.textBox_patch2.TabIndex = 22;
            // 
            // textBox_stage2
            // 
            this.textBox_stage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_stage2.Location = new System.Drawing.Point(249, 118);
            this.textBox_stage2.Name = "textBox_stage2";
            this.textBox_stage2.ReadOnly = true;
            this.textBox_stage2.Size = new System.Drawing.Size(47, 22);
            this.textBox_stage2.TabIndex = 23;
            // 
            // textBox_build2
            // 
            this.textBox_build2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_build2.Location = new System.Drawing.Point(302, 118);
            this.textBox_build2.Name = "textBox_build2";
            this.textBox_build2.ReadOnly = true;
            this.textBox_build2.Size = new System.Drawing.Size(47, 22);
            this.textBox_build2.TabIndex = 24;
            // 
            // VersionAllDataPacketCtl
            // 
            this.Controls.Add(this.lblIdentify);
            this.Controls.Add(this.label_major);
            this.Controls.Add(this.label_minor);
            this.Controls.Add(this.label_patch);
            this.Controls.Add(this.label_stage);
            this.Controls.Add(this.label_build);
            this.Controls.Add(this.label_record0);
            this.Controls.Add(this.textBox_major0);
            this.Controls.Add(this.textBox_minor0);
            this.Controls.Add(this.textBox_patch0);
            this.Controls.Add(this.textBox_stage0);
            this.Controls.Add(this.textBox_build0);
            this.Controls.Add(this.label_record1);
            this.Controls.Add(this.textBox_major1);
            this.Controls.Add(this.textBox_minor1);
            this.Controls.Add(this.textBox_patch1);
            this.Controls.Add(this.textBox_stage1);
            this.Controls.Add(this.textBox_build1);
            this.Controls.Add(this.label_record2);
            this.Controls.Add(this.textBox_major2);
            this.Controls.Add(this.textBox_minor2);
            this.Controls.Add(this.textBox_patch2);
            this.Controls.Add(this.textBox_stage2);
            this.Controls.Add(this.textBox_build2);
            this.Name = "VersionAllDataPacketCtl";
            this.Size = new System.Drawing.Size(384, 160);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
