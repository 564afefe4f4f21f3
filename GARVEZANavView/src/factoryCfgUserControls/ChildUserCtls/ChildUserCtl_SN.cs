/*
 * Edits a serial number in a text box and checks it on each change. The text is valid only when it
 * is exactly ten characters long and digitInput.checkDigitString accepts it. Each check also
 * updates the red hint label and stores the result in serialNumberIsvalid. Typing, updateDisplay
 * and clearDisplay all change the text, so each of them can raise serialNumberChanged with the new
 * validity.
 */
namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class ChildUserCtl_SN : UserControl
    {
        private bool serialNumberIsvalid;
        private System.ComponentModel.IContainer components;
        private Label lbl_invalidSerial;
        private TextBox textBoxSerialNumber;
        private Label lblSerialNumber;
        public event ValidateSNDelegate serialNumberChanged;

        public ChildUserCtl_SN()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Writing the text fires TextChanged only when it differs, so the method validates again
        /// itself and returns the flag even when the text was unchanged.
        /// </summary>
        public bool updateDisplay(string serialNumber)
        {
            this.textBoxSerialNumber.Text = serialNumber;
            this.serialNumberIsvalid = this.validSerialNumber(serialNumber);

            return this.serialNumberIsvalid;
        }

        /// <summary>
        /// Reads the box again rather than relying on the stored flag; an invalid entry gives an
        /// empty string and false.
        /// </summary>
        public bool getUIData(out string serialNumber)
        {
            this.serialNumberIsvalid = this.validSerialNumber(this.textBoxSerialNumber.Text);

            if (this.serialNumberIsvalid)
            {
                serialNumber = this.textBoxSerialNumber.Text;
                return true;
            }
            else
            {
                serialNumber = "";
                return false;
            }
        }

        public void clearDisplay()
        {
            this.textBoxSerialNumber.Clear();
            // Shows the hint directly, because clearing text that is already empty fires no
            // TextChanged.
            this.lbl_invalidSerial.Visible = true;
        }

        public void enableOrDisableItems(bool isEnable)
        {
            this.textBoxSerialNumber.Enabled = isEnable;
        }

        private void textBoxSerialNumber_TextChanged(object sender, EventArgs e)
        {
            this.serialNumberIsvalid = this.validSerialNumber(this.textBoxSerialNumber.Text);

            this.serialNumberChanged(sender, this.serialNumberIsvalid);
        }

        /// <summary>
        /// Example: "123456789" has nine characters and fails on length, while "0123456789" passes
        /// if checkDigitString accepts it. Every call also updates the label as a side effect.
        /// </summary>
        private bool validSerialNumber(string inSN)
        {
            bool validSNflag = true;

            if (inSN.Length != 10)
            {
                validSNflag = false;
            }
            else if (Garveza.packetLib.digitInput.checkDigitString(inSN))
            {
                validSNflag = true;
            }
            else
            {
                validSNflag = false;
            }

            DealWithInvalidLabel.showInvalidLbl(this.lbl_invalidSerial, validSNflag);

            return validSNflag;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_invalidSerial = new Label();
            this.textBoxSerialNumber = new TextBox();
            this.lblSerialNumber = new Label();
            this.SuspendLayout();
            // 
            // lbl_invalidSerial
            // 
            this.lbl_invalidSerial.AutoSize = true;
            this.lbl_invalidSerial.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_invalidSerial.ForeColor = Color.Red;
            this.lbl_invalidSerial.Location = new Point(3, 42);
            this.lbl_invalidSerial.Name = "lbl_invalidSerial";
            this.lbl_invalidSerial.Size = new Size(110, 18);
            this.lbl_invalidSerial.TabIndex = 186;
            this.lbl_invalidSerial.Text = "must be 10 digits";
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.Location = new Point(6, 19);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.Size = new Size(96, 20);
            this.textBoxSerialNumber.TabIndex = 185;
            this.textBoxSerialNumber.TextChanged += new EventHandler(this.textBoxSerialNumber_TextChanged);
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNumber.Location = new Point(3, 0);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new Size(76, 16);
            this.lblSerialNumber.TabIndex = 184;
            this.lblSerialNumber.Text = "Serial Number";
            // 
            // ChildUserCtl_SN
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.lbl_invalidSerial);
            this.Controls.Add(this.textBoxSerialNumber);
            this.Controls.Add(this.lblSerialNumber);
            this.Name = "ChildUserCtl_SN";
            this.Size = new Size(117, 63);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
