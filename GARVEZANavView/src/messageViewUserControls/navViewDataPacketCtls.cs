/*
 * Three WinForms user controls show the decoded contents of received packets. Each implements
 * engUnitInerface, so a host view can blank it with ClearEngUnitDisplay and feed it a packet with
 * UpdateEngUnitDisplay. On update, each control first wraps the raw packet in a typed packet
 * class. If that raises InvalidBasePacketException, the update ends and earlier values stay on
 * screen; otherwise field values are formatted into read-only text boxes or into sub-controls from
 * navView.dataPacketUserControls. The two angle controls label their BIT display once, at
 * construction, and then only set bit states on each update.
 */
using System;


using System.ComponentModel;


using System.Drawing;


using System.Windows.Forms;

using Garveza.packetLib;



using navView.dataPacketUserControls;



namespace GARVEZA.NavView.messageViewUserControls

{
    /// <summary>
    /// Displays the major, minor, patch, stage and build numbers of a version packet in five
    /// read-only boxes laid out in a row.
    /// </summary>
    public class versionDataPacketCtl : System.Windows.Forms.UserControl, engUnitInerface

    {

        private System.ComponentModel.IContainer components;



        private System.Windows.Forms.Label lblSerialNumber;

        private System.Windows.Forms.Label lblIdentify;

        private System.Windows.Forms.TextBox textBox_major;

        private System.Windows.Forms.TextBox textBox_minor;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.TextBox textBox_patch;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.TextBox textBox_stage;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.TextBox textBox_build;

        private System.Windows.Forms.Label label4;



        public versionDataPacketCtl()

        {

            InitializeComponent();

        }



        #region engUnitInterface (for data view compatibility)



        /// <summary>
        /// Empties every version box, so nothing from the last packet stays visible.
        /// </summary>
        public void ClearEngUnitDisplay()

        {

            textBox_major.Clear();

            textBox_minor.Clear();

            textBox_patch.Clear();

            textBox_stage.Clear();

            textBox_build.Clear();

        }



        public void UpdateEngUnitDisplay(packet rxPacket)

        {

            // A null packet is ignored and the boxes keep whatever they showed before.
            if (null == rxPacket) return;



            try

            {

                // validate packet

                garvezaPacket_versionData myPacket = new garvezaPacket_versionData(rxPacket);



                // show values

                textBox_major.Text = myPacket.major.ToString();

                textBox_minor.Text = myPacket.minor.ToString();

                textBox_patch.Text = myPacket.patch.ToString();

                // Stage is cast to versionStageEnum and shown through versionStageEnumToLetter,
                // not as the raw number. A C# enum cast does not range-check, so any stage value
                // reaches the converter.
                garvezaPacket_versionData.versionStageEnum me = (garvezaPacket_versionData.versionStageEnum)myPacket.stage;

                textBox_stage.Text = garvezaPacket_versionData.versionStageEnumToLetter(me);

                textBox_build.Text = myPacket.build.ToString();

            }

            catch (InvalidBasePacketException)

            {

                // Wrapping the packet is the first step in the try block, so when it fails here no
                // box has been written yet.
                return;

            }

        }

        #endregion



        private void versionDataPacketCtl_Load(object sender, EventArgs e)

        {



        }



        #region Component Designer generated code



        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base control
        /// release its child controls.
        /// </summary>
        protected override void Dispose( bool disposing )

        {

         if( disposing && (components != null) )

            {

                components.Dispose();

            }

            base.Dispose( disposing );

        }



        /// <summary>
        /// Each caption label sits at y 64 above its box at y 83. Columns are 53 pixels apart,
        /// starting at x 40.
        /// </summary>
        private void InitializeComponent()

        {

            this.lblSerialNumber = new System.Windows.Forms.Label();

            this.lblIdentify = new System.Windows.Forms.Label();

            this.textBox_major = new System.Windows.Forms.TextBox();

            this.textBox_minor = new System.Windows.Forms.TextBox();

            this.label1 = new System.Windows.Forms.Label();

            this.textBox_patch = new System.Windows.Forms.TextBox();

            this.label2 = new System.Windows.Forms.Label();

            this.textBox_stage = new System.Windows.Forms.TextBox();

            this.label3 = new System.Windows.Forms.Label();

            this.textBox_build = new System.Windows.Forms.TextBox();

            this.label4 = new System.Windows.Forms.Label();

            this.SuspendLayout();

            // 

            // lblSerialNumber

            // 

            this.lblSerialNumber.AutoSize = true;

            this.lblSerialNumber.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblSerialNumber.Location = new System.Drawing.Point(40, 64);

            this.lblSerialNumber.Name = "lblSerialNumber";

            this.lblSerialNumber.Size = new System.Drawing.Size(37, 16);

            this.lblSerialNumber.TabIndex = 17;

            this.lblSerialNumber.Text = "Major";

            this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 

            // lblIdentify

            // 

            this.lblIdentify.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblIdentify.Location = new System.Drawing.Point(20, 8);

            this.lblIdentify.Name = "lblIdentify";

            this.lblIdentify.Size = new System.Drawing.Size(244, 20);

            this.lblIdentify.TabIndex = 13;

            this.lblIdentify.Text = "Version Data Packet";

            // 

            // textBox_major

            // 

            this.textBox_major.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.textBox_major.Location = new System.Drawing.Point(40, 83);

            this.textBox_major.Multiline = true;

            this.textBox_major.Name = "textBox_major";

            this.textBox_major.ReadOnly = true;

            this.textBox_major.Size = new System.Drawing.Size(47, 22);

            this.textBox_major.TabIndex = 18;

            // 

            // textBox_minor

            // 

            this.textBox_minor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.textBox_minor.Location = new System.Drawing.Point(93, 83);

            this.textBox_minor.Multiline = true;

            this.textBox_minor.Name = "textBox_minor";

            this.textBox_minor.ReadOnly = true;

            this.textBox_minor.Size = new System.Drawing.Size(47, 22);

            this.textBox_minor.TabIndex = 20;

            // 

            // label1

            // 

            this.label1.AutoSize = true;

            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.label1.Location = new System.Drawing.Point(93, 64);

            this.label1.Name = "label1";

            this.label1.Size = new System.Drawing.Size(36, 16);

            this.label1.TabIndex = 19;

            this.label1.Text = "Minor";

            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 

            // textBox_patch

            // 

            this.textBox_patch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.textBox_patch.Location = new System.Drawing.Point(146, 83);

            this.textBox_patch.Multiline = true;

            this.textBox_patch.Name = "textBox_patch";

            this.textBox_patch.ReadOnly = true;

            this.textBox_patch.Size = new System.Drawing.Size(47, 22);

            this.textBox_patch.TabIndex = 22;

            // 

            // label2

            // 

            this.label2.AutoSize = true;

            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.label2.Location = new System.Drawing.Point(146, 64);

            this.label2.Name = "label2";

            this.label2.Size = new System.Drawing.Size(37, 16);

            this.label2.TabIndex = 21;

            this.label2.Text = "Patch";

            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 

            // textBox_stage

            // 

            this.textBox_stage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.textBox_stage.Location = new System.Drawing.Point(199, 83);

            this.textBox_stage.Multiline = true;

            this.textBox_stage.Name = "textBox_stage";

            this.textBox_stage.ReadOnly = true;

            this.textBox_stage.Size = new System.Drawing.Size(47, 22);

            this.textBox_stage.TabIndex = 24;

            // 

            // label3

            // 

            this.label3.AutoSize = true;

            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.label3.Location = new System.Drawing.Point(199, 64);

            this.label3.Name = "label3";

            this.label3.Size = new System.Drawing.Size(36, 16);

            this.label3.TabIndex = 23;

            this.label3.Text = "Stage";

            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 

            // textBox_build

            // 

            this.textBox_build.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.textBox_build.Location = new System.Drawing.Point(252, 83);

            this.textBox_build.Multiline = true;

            this.textBox_build.Name = "textBox_build";

            this.textBox_build.ReadOnly = true;

            this.textBox_build.Size = new System.Drawing.Size(47, 22);

            this.textBox_build.TabIndex = 26;

            // 

            // label4

            // 

            this.label4.AutoSize = true;

            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.label4.Location = new System.Drawing.Point(252, 64);

            this.label4.Name = "label4";

            this.label4.Size = new System.Drawing.Size(31, 16);

            this.label4.TabIndex = 25;

            this.label4.Text = "Build";

            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 

            // versionDataPacketCtl

            // 

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

            this.Controls.Add(this.textBox_build);

            this.Controls.Add(this.label4);

            this.Controls.Add(this.textBox_stage);

            this.Controls.Add(this.label3);

            this.Controls.Add(this.textBox_patch);

            this.Controls.Add(this.label2);

            this.Controls.Add(this.textBox_minor);

            this.Controls.Add(this.label1);

            this.Controls.Add(this.textBox_major);

            this.Controls.Add(this.lblSerialNumber);

            this.Controls.Add(this.lblIdentify);

            this.Name = "versionDataPacketCtl";

            this.Size = new System.Drawing.Size(577, 385);

            this.Load += new System.EventHandler(this.versionDataPacketCtl_Load);

            this.ResumeLayout(false);

            this.PerformLayout();

        }

        #endregion

    }





    /// <summary>
    /// Shows roll and pitch from an angle6 packet beside a 16-bit BIT status panel.
    /// </summary>
    public class Angle6PacketCtl : System.Windows.Forms.UserControl, engUnitInerface

    {

        private BITDataControl bitDataControl1;

        private System.Windows.Forms.Label lblTitle;

        private angleTrueDataControl angleTrueDataControl1;

        private System.ComponentModel.Container components = null;



        public Angle6PacketCtl()

        {

            InitializeComponent();

            // All bit rows are hidden first, so only the bits labeled in the loop below appear.
            this.bitDataControl1.setBitsInvisible();

            int iBit;

            string label;

            int setYIndex = 0;



            // sizeof(UInt16) * 8 gives 16 passes, for bits 0 to 15. setYIndex advances only for
            // named bits, which packs the rows without gaps: if bit 1 is "reserved", bit 0 takes
            // row 0 and bit 2 takes row 1.
            for (iBit = 0; iBit < sizeof(UInt16) * 8; iBit++)

            {

                // Angle6 names its bits with masterBitStatusTopEnumToString, while Angle7 uses
                // masterBitStatusEnumToString.
                label = navViewLib.masterBitStatusTopEnumToString(iBit);

                if (label != "reserved")

                {

                    this.bitDataControl1.setLabel(iBit, label, setYIndex++);

                }

            }

        }



        /// <summary>
        /// Replaces the heading that InitializeComponent sets to "Angle6 Packet".
        /// </summary>
        public void setTitle(string newTitle)

        {

            this.lblTitle.Text = newTitle;

        }



        #region Component Designer generated code



        protected override void Dispose( bool disposing )

        {

         if( disposing && (components != null) )

            {

                components.Dispose();

            }

            base.Dispose( disposing );

        }





        private void InitializeComponent()

        {

            this.lblTitle = new System.Windows.Forms.Label();

            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();

            this.angleTrueDataControl1 = new navView.dataPacketUserControls.angleTrueDataControl();

            this.SuspendLayout();

            // 

            // lblTitle

            // 

            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblTitle.Location = new System.Drawing.Point(16, 8);

            this.lblTitle.Name = "lblTitle";

            this.lblTitle.Size = new System.Drawing.Size(160, 20);

            this.lblTitle.TabIndex = 9;

            this.lblTitle.Text = "Angle6 Packet";

            // 

            // bitDataControl1

            // 

            this.bitDataControl1.Location = new System.Drawing.Point(282, 40);

            this.bitDataControl1.Name = "bitDataControl1";

            this.bitDataControl1.Size = new System.Drawing.Size(168, 258);

            this.bitDataControl1.TabIndex = 4;

            // 

            // angleTrueDataControl1

            // 

            this.angleTrueDataControl1.Location = new System.Drawing.Point(19, 40);

            this.angleTrueDataControl1.Name = "angleTrueDataControl1";

            this.angleTrueDataControl1.Size = new System.Drawing.Size(224, 136);

            this.angleTrueDataControl1.TabIndex = 12;

            // 

            // Angle6PacketCtl

            // 

            this.Controls.Add(this.angleTrueDataControl1);

            this.Controls.Add(this.lblTitle);

            this.Controls.Add(this.bitDataControl1);

            this.Name = "Angle6PacketCtl";

            this.Size = new System.Drawing.Size(473, 323);

            this.ResumeLayout(false);

        }

        #endregion



        #region engUnitInterface (for data view compatibility)



        public void ClearEngUnitDisplay()

        {

        }



        public void UpdateEngUnitDisplay(packet rxPacket)

        {

            if (null == rxPacket) return;



            try

            {

                // validate packet

                garvezaPacket_angle6 myPacket = new garvezaPacket_angle6(rxPacket);



                // show data

                this.angleTrueDataControl1.textBox_roll.Text = myPacket.getFieldValue(dataFieldEnum.GARVEZA_ROLL).ToString("f3");

                // "f3" fixes three decimal places, so 1.5 shows as 1.500.
                this.angleTrueDataControl1.textBox_pitch.Text = myPacket.getFieldValue(dataFieldEnum.GARVEZA_PITCH).ToString("f3");

                // The yaw box is hidden only here, on a successful update, so it stays visible
                // until the first valid packet arrives.
                this.angleTrueDataControl1.textBox_yaw.Visible = false;

                // The status value is narrowed to UInt16 to match the 16 bit rows labeled in the
                // constructor.
                this.bitDataControl1.setBITS((UInt16)myPacket.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));

            }

            catch (InvalidBasePacketException)

            {

                return;

            }

        }

        #endregion

    }





    /// <summary>
    /// Shows roll, pitch, three acceleration axes, a timer and BIT status from an angle7 packet.
    /// </summary>
    public class Angle7PacketCtl : System.Windows.Forms.UserControl, engUnitInerface

    {

        private accelDataControl accelDataControl1;

        private BITDataControl bitDataControl1;

        private System.Windows.Forms.Label lblAngle2;

        private angleTrueDataControl angleTrueDataControl1;

        private timeDataControl timeDataControl1;

        private System.ComponentModel.Container components = null;



        public Angle7PacketCtl()

        {

            InitializeComponent();

            this.bitDataControl1.setBitsInvisible();

            int iBit;

            string label;

            int setYIndex = 0;



            for (iBit = 0; iBit < sizeof(UInt16) * 8; iBit++)

            {

                // The loop packs labeled bit rows the same way as in Angle6PacketCtl, but takes
                // its bit names from a different mapping.
                label = navViewLib.masterBitStatusEnumToString(iBit);

                if (label != "reserved")

                {

                    this.bitDataControl1.setLabel(iBit, label, setYIndex++);

                }

            }

        }





        #region Component Designer generated code



        protected override void Dispose( bool disposing )

        {

         if( disposing && (components != null) )

            {

                components.Dispose();

            }

            base.Dispose( disposing );

        }





        private void InitializeComponent()

        {

            this.accelDataControl1 = new navView.dataPacketUserControls.accelDataControl();

            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();

            this.lblAngle2 = new System.Windows.Forms.Label();

            this.angleTrueDataControl1 = new navView.dataPacketUserControls.angleTrueDataControl();

            this.timeDataControl1 = new navView.dataPacketUserControls.timeDataControl();

            this.SuspendLayout();

            // 

            // accelDataControl1

            // 

            this.accelDataControl1.Location = new System.Drawing.Point(16, 176);

            this.accelDataControl1.Name = "accelDataControl1";

            this.accelDataControl1.Size = new System.Drawing.Size(224, 132);

            this.accelDataControl1.TabIndex = 3;

            // 

            // bitDataControl1

            // 

            this.bitDataControl1.Location = new System.Drawing.Point(259, 40);

            this.bitDataControl1.Name = "bitDataControl1";

            this.bitDataControl1.Size = new System.Drawing.Size(168, 350);

            this.bitDataControl1.TabIndex = 4;

            // 

            // lblAngle2

            // 

            this.lblAngle2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblAngle2.Location = new System.Drawing.Point(16, 8);

            this.lblAngle2.Name = "lblAngle2";

            this.lblAngle2.Size = new System.Drawing.Size(160, 20);

            this.lblAngle2.TabIndex = 9;

            this.lblAngle2.Text = "Angle7 Packet";

            // 

            // angleTrueDataControl1

            // 

            this.angleTrueDataControl1.Location = new System.Drawing.Point(16, 40);

            this.angleTrueDataControl1.Name = "angleTrueDataControl1";

            this.angleTrueDataControl1.Size = new System.Drawing.Size(224, 136);

            this.angleTrueDataControl1.TabIndex = 11;

            // 

            // timeDataControl1

            // 

            this.timeDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.timeDataControl1.Location = new System.Drawing.Point(19, 314);

            this.timeDataControl1.Name = "timeDataControl1";

            this.timeDataControl1.Size = new System.Drawing.Size(221, 76);

            this.timeDataControl1.TabIndex = 12;

            // 

            // Angle2PacketCtl

            // 

            this.Controls.Add(this.timeDataControl1);

            this.Controls.Add(this.angleTrueDataControl1);

            this.Controls.Add(this.lblAngle2);

            this.Controls.Add(this.bitDataControl1);

            this.Controls.Add(this.accelDataControl1);

            this.Name = "Angle2PacketCtl";

            this.Size = new System.Drawing.Size(443, 406);

            this.ResumeLayout(false);

        }

        #endregion



        #region engUnitInterface (for data view compatibility)



        /// <summary>
        /// Each of the four sub-controls clears itself, so the BIT panel and the timer are blanked
        /// along with the angle and acceleration values.
        /// </summary>
        public void ClearEngUnitDisplay()

        {

            accelDataControl1.Clear();

            angleTrueDataControl1.Clear();

            bitDataControl1.Clear();

            timeDataControl1.Clear();

        }



        public void UpdateEngUnitDisplay(packet rxPacket)

        {

            if (null == rxPacket) return;



            try

            {

                // validate packet

                garvezaPacket_angle7 myPacket = new garvezaPacket_angle7(rxPacket);



                // show data

                this.angleTrueDataControl1.textBox_roll.Text = myPacket.getFieldValue(dataFieldEnum.GARVEZA_ROLL).ToString("f3");

                this.angleTrueDataControl1.textBox_pitch.Text = myPacket.getFieldValue(dataFieldEnum.GARVEZA_PITCH).ToString("f3");

                this.angleTrueDataControl1.textBox_yaw.Visible = false;

                // Acceleration values get four decimal places, one more than the angles.
                this.accelDataControl1.textBox_x.Text = myPacket.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString("f4");

                this.accelDataControl1.textBox_y.Text = myPacket.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString("f4");

                this.accelDataControl1.textBox_z.Text = myPacket.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4");

                // "g" prints the timer in general format, with no fixed count of decimals.
                this.timeDataControl1.textBox_x.Text = myPacket.getFieldValue(dataFieldEnum.GARVEZA_TIMER).ToString("g");

                // Bit states are set last, after the text fields, and the row labels assigned in
                // the constructor are kept.
                this.bitDataControl1.setBITS((UInt16)myPacket.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));

            }

            catch (InvalidBasePacketException)

            {

                return;

            }

        }

        #endregion

    }

}
