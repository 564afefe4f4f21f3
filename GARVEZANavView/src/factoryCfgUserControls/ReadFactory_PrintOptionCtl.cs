/*
 * Gathers print choices for a calibration sheet: a customer or engineering radio pair, and six
 * checkboxes recording which tests were performed. init sets the defaults, Customer selected and
 * all boxes unchecked, both at construction and whenever clearDisplay is called. The caller reads
 * PrintMode for the sheet type and calls getTestStatus for a snapshot of the checkboxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARVEZA.NavView.factoryCfgUserControls
{
    public class ReadFactory_PrintOptionCtl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Written only by radioBtnCustomer_CheckedChanged. In the constructor, init checks
        /// Customer after the handler is wired, so the event sets this to customer.
        /// </summary>
        PrintModeEnum printMode;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpCalSheet;
        private System.Windows.Forms.RadioButton radioBtnEngineering;
        private System.Windows.Forms.RadioButton radioBtnCustomer;
        private System.Windows.Forms.GroupBox grpTestStatus;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.CheckBox chkMagnVeri;
        private System.Windows.Forms.CheckBox chkMagnCali;
        private System.Windows.Forms.CheckBox chkInertialVeri;
        private System.Windows.Forms.CheckBox chkInertialCali;
        private System.Windows.Forms.CheckBox chkTempVeri;
        private System.Windows.Forms.CheckBox chkTempCali;
        /// <summary>
        /// Fixed order: temperature, inertial, magnetometer, with calibration before verification
        /// in each pair. It is used only by init to uncheck every box.
        /// </summary>
        CheckBox[] testStatusChks = new CheckBox[6];
        private System.Windows.Forms.Label lblPrintSheet;
        public ReadFactory_PrintOptionCtl()
        {
            InitializeComponent();
            init();
        }

        private void init()
        {
            radioBtnCustomer.Checked = true;
            // The two radio buttons share grpCalSheet, so checking Customer already unchecks
            // Engineering; this line just makes the state explicit.
            radioBtnEngineering.Checked = false;

            lblInstruction.Text = "Examine the traveller and select which tests were performed:";

            testStatusChks[0] = chkTempCali;
            testStatusChks[1] = chkTempVeri;
            testStatusChks[2] = chkInertialCali;
            testStatusChks[3] = chkInertialVeri;
            testStatusChks[4] = chkMagnCali;
            testStatusChks[5] = chkMagnVeri;
            for (int i = 0; i < testStatusChks.Length; i++)
                testStatusChks[i].Checked = false;
        }

        public PrintModeEnum PrintMode
        {
            get { return printMode; }
        }

        /// <summary>
        /// Builds a new TestStatus from the checkboxes' current state on each call, so later clicks
        /// do not change an earlier result.
        /// </summary>
        public TestStatus getTestStatus()
        {
            return new TestStatus {
                TempCalPass = chkTempCali.Checked,
                TempVerifyPass = chkTempVeri.Checked,
                InertialCalPass = chkInertialCali.Checked,
                InertialVerifyPass = chkInertialVeri.Checked,
                MagCalPass = chkMagnCali.Checked,
                MagVerifyPass = chkMagnVeri.Checked
            };

        }
        public void clearDisplay()
        {
            init();
        }
        /// <summary>
        /// Only Customer has a handler. With two buttons in one group, Customer unchecked means
        /// Engineering is selected, so one handler covers both transitions.
        /// </summary>
        private void radioBtnCustomer_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtnCustomer.Checked)
                printMode = PrintModeEnum.customer;
            else
                printMode = PrintModeEnum.engineering;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the "Print Options" heading, the Calibration Sheet group at y=31 and the Test
        /// Status group at y=97 in a 191×304 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpCalSheet = new System.Windows.Forms.GroupBox();
            this.radioBtnEngineering = new System.Windows.Forms.RadioButton();
            this.radioBtnCustomer = new System.Windows.Forms.RadioButton();
            this.grpTestStatus = new System.Windows.Forms.GroupBox();
            this.chkMagnVeri = new System.Windows.Forms.CheckBox();
            this.chkMagnCali = new System.Windows.Forms.CheckBox();
            this.chkInertialVeri = new System.Windows.Forms.CheckBox();
            this.chkInertialCali = new System.Windows.Forms.CheckBox();
            this.chkTempVeri = new System.Windows.Forms.CheckBox();
            this.chkTempCali = new System.Windows.Forms.CheckBox();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblPrintSheet = new System.Windows.Forms.Label();
            this.grpCalSheet.SuspendLayout();
            this.grpTestStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCalSheet
            // 
            this.grpCalSheet.Controls.Add(this.radioBtnEngineering);
            this.grpCalSheet.Controls.Add(this.radioBtnCustomer);
            this.grpCalSheet.Location = new System.Drawing.Point(0, 31);
            this.grpCalSheet.Name = "grpCalSheet";
            this.grpCalSheet.Size = new System.Drawing.Size(188, 63);
            this.grpCalSheet.TabIndex = 0;
            this.grpCalSheet.TabStop = false;
            this.grpCalSheet.Text = "Calibration Sheet";
            // 
            // radioBtnEngineering
            // 
            this.radioBtnEngineering.AutoSize = true;
            this.radioBtnEngineering.Location = new System.Drawing.Point(7, 41);
            this.radioBtnEngineering.Name = "radioBtnEngineering";
            this.radioBtnEngineering.Size = new System.Drawing.Size(89, 16);
            this.radioBtnEngineering.TabIndex = 1;
            this.radioBtnEngineering.TabStop = true;
            this.radioBtnEngineering.Text = "Engineering";
            this.radioBtnEngineering.UseVisualStyleBackColor = true;
            // 
            // radioBtnCustomer
            // 
            this.radioBtnCustomer.AutoSize = true;
            this.radioBtnCustomer.Location = new System.Drawing.Point(7, 18);
            this.radioBtnCustomer.Name = "radioBtnCustomer";
            this.radioBtnCustomer.Size = new System.Drawing.Size(71, 16);
            this.radioBtnCustomer.TabIndex = 0;
            this.radioBtnCustomer.TabStop = true;
            this.radioBtnCustomer.Text = "Customer";
            this.radioBtnCustomer.UseVisualStyleBackColor = true;
            this.radioBtnCustomer.CheckedChanged += new System.EventHandler(this.radioBtnCustomer_CheckedChanged);
            // 
            // grpTestStatus
            // 
            this.grpTestStatus.Controls.Add(this.chkMagnVeri);
            this.grpTestStatus.Controls.Add(this.chkMagnCali);
            this.grpTestStatus.Controls.Add(this.chkInertialVeri);
            this.grpTestStatus.Controls.Add(this.chkInertialCali);
            this.grpTestStatus.Controls.Add(this.chkTempVeri);
            this.grpTestStatus.Controls.Add(this.chkTempCali);
            this.grpTestStatus.Controls.Add(this.lblInstruction);
            this.grpTestStatus.Location = new System.Drawing.Point(0, 97);
            this.grpTestStatus.Name = "grpTestStatus";
            this.grpTestStatus.Size = new System.Drawing.Size(188, 202);
            this.grpTestStatus.TabIndex = 1;
            this.grpTestStatus.TabStop = false;
            this.grpTestStatus.Text = "Test Status";
            // 
            // chkMagnVeri
            // 
            this.chkMagnVeri.AutoSize = true;
            this.chkMagnVeri.Location = new System.Drawing.Point(7, 175);
            this.chkMagnVeri.Name = "chkMagnVeri";
            this.chkMagnVeri.Size = new System.Drawing.Size(174, 16);
            this.chkMagnVeri.TabIndex = 6;
            this.chkMagnVeri.Text = "Magnetometer verification";
            this.chkMagnVeri.UseVisualStyleBackColor = true;
            // 
            // chkMagnCali
            // 
            this.chkMagnCali.AutoSize = true;
            this.chkMagnCali.Location = new System.Drawing.Point(7, 152);
            this.chkMagnCali.Name = "chkMagnCali";
            this.chkMagnCali.Size = new System.Drawing.Size(168, 16);
            this.chkMagnCali.TabIndex = 5;
            this.chkMagnCali.Text = "Magnetometer calibration";
            this.chkMagnCali.UseVisualStyleBackColor = true;
            // 
            // chkInertialVeri
            // 
            this.chkInertialVeri.AutoSize = true;
            this.chkInertialVeri.Location = new System.Drawing.Point(7, 131);
            this.chkInertialVeri.Name = "chkInertialVeri";
            this.chkInertialVeri.Size = new System.Drawing.Size(150, 16);
            this.chkInertialVeri.TabIndex = 4;
            this.chkInertialVeri.Text = "Inertial verification";
            this.chkInertialVeri.UseVisualStyleBackColor = true;
            // 
            // chkInertialCali
            // 
            this.chkInertialCali.AutoSize = true;
            this.chkInertialCali.Location = new System.Drawing.Point(7, 110);
            this.chkInertialCali.Name = "chkInertialCali";
            this.chkInertialCali.Size = new System.Drawing.Size(144, 16);
            this.chkInertialCali.TabIndex = 3;
            this.chkInertialCali.Text = "Inertial calibration";
            this.chkInertialCali.UseVisualStyleBackColor = true;
            // 
            // chkTempVeri
            // 
            this.chkTempVeri.AutoSize = true;
            this.chkTempVeri.Location = new System.Drawing.Point(7, 85);
            this.chkTempVeri.Name = "chkTempVeri";
            this.chkTempVeri.Size = new System.Drawing.Size(162, 16);
            this.chkTempVeri.TabIndex = 2;
            this.chkTempVeri.Text = "Temperature verfication";
            this.chkTempVeri.UseVisualStyleBackColor = true;
            // 
            // chkTempCali
            // 
            this.chkTempCali.AutoSize = true;
            this.chkTempCali.Location = new System.Drawing.Point(7, 61);
            this.chkTempCali.Name = "chkTempCali";
            this.chkTempCali.Size = new System.Drawing.Size(162, 16);
            this.chkTempCali.TabIndex = 1;
            this.chkTempCali.Text = "Temperature calibration";
            this.chkTempCali.UseVisualStyleBackColor = true;
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoEllipsis = true;
            this.lblInstruction.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblInstruction.Location = new System.Drawing.Point(9, 19);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(146, 39);
            this.lblInstruction.TabIndex = 0;
            this.lblInstruction.Text = "lblInstruction";
            // 
            // lblPrintSheet
            // 
            this.lblPrintSheet.AutoEllipsis = true;
            this.lblPrintSheet.AutoSize = true;
            this.lblPrintSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintSheet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrintSheet.Location = new System.Drawing.Point(3, 8);
            this.lblPrintSheet.Name = "lblPrintSheet";
            this.lblPrintSheet.Size = new System.Drawing.Size(96, 16);
            this.lblPrintSheet.TabIndex = 2;
            this.lblPrintSheet.Text = "Print Options";
            // 
            // ReadFactory_PrintOptionCtl
            // 
            this.AccessibleName = "Print Options";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPrintSheet);
            this.Controls.Add(this.grpTestStatus);
            this.Controls.Add(this.grpCalSheet);
            this.Name = "ReadFactory_PrintOptionCtl";
            this.Size = new System.Drawing.Size(191, 304);
            this.grpCalSheet.ResumeLayout(false);
            this.grpCalSheet.PerformLayout();
            this.grpTestStatus.ResumeLayout(false);
            this.grpTestStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
