namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    partial class ChildUserCtl_GPSFields
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.grpGPSFields = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbGPSBaud = new System.Windows.Forms.ComboBox();
            this.lbl_InvalidGPSProtocol = new System.Windows.Forms.Label();
            this.lblGPSBaud = new System.Windows.Forms.Label();
            this.lbl_invalidGPSBaud = new System.Windows.Forms.Label();
            this.lblGPSProtocol = new System.Windows.Forms.Label();
            this.cmbGPSProtocol = new System.Windows.Forms.ComboBox();
            this.lbl_NoExternalGPS = new System.Windows.Forms.Label();
            this.grpGPSFields.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGPSFields
            // 
            this.grpGPSFields.Controls.Add(this.panel1);
            this.grpGPSFields.Controls.Add(this.lbl_NoExternalGPS);
            this.grpGPSFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGPSFields.Location = new System.Drawing.Point(0, 0);
            this.grpGPSFields.Name = "grpGPSFields";
            this.grpGPSFields.Size = new System.Drawing.Size(241, 84);
            this.grpGPSFields.TabIndex = 0;
            this.grpGPSFields.TabStop = false;
            this.grpGPSFields.Text = "External GPS";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbGPSBaud);
            this.panel1.Controls.Add(this.lbl_InvalidGPSProtocol);
            this.panel1.Controls.Add(this.lblGPSBaud);
            this.panel1.Controls.Add(this.lbl_invalidGPSBaud);
            this.panel1.Controls.Add(this.lblGPSProtocol);
            this.panel1.Controls.Add(this.cmbGPSProtocol);
            this.panel1.Location = new System.Drawing.Point(3, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(231, 54);
            this.panel1.TabIndex = 173;
            // 
            // cmbGPSBaud
            // 
            this.cmbGPSBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPSBaud.FormattingEnabled = true;
            this.cmbGPSBaud.Location = new System.Drawing.Point(73, 2);
            this.cmbGPSBaud.Name = "cmbGPSBaud";
            this.cmbGPSBaud.Size = new System.Drawing.Size(102, 21);
            this.cmbGPSBaud.TabIndex = 1;
            this.cmbGPSBaud.SelectedIndexChanged += new System.EventHandler(this.cmbGPSBaud_SelectedIndexChanged);
            // 
            // lbl_InvalidGPSProtocol
            // 
            this.lbl_InvalidGPSProtocol.AutoSize = true;
            this.lbl_InvalidGPSProtocol.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_InvalidGPSProtocol.ForeColor = System.Drawing.Color.Red;
            this.lbl_InvalidGPSProtocol.Location = new System.Drawing.Point(178, 30);
            this.lbl_InvalidGPSProtocol.Name = "lbl_InvalidGPSProtocol";
            this.lbl_InvalidGPSProtocol.Size = new System.Drawing.Size(54, 18);
            this.lbl_InvalidGPSProtocol.TabIndex = 172;
            this.lbl_InvalidGPSProtocol.Text = "INVALID";
            // 
            // lblGPSBaud
            // 
            this.lblGPSBaud.AutoSize = true;
            this.lblGPSBaud.Location = new System.Drawing.Point(1, 5);
            this.lblGPSBaud.Name = "lblGPSBaud";
            this.lblGPSBaud.Size = new System.Drawing.Size(57, 13);
            this.lblGPSBaud.TabIndex = 0;
            this.lblGPSBaud.Text = "GPS Baud";
            // 
            // lbl_invalidGPSBaud
            // 
            this.lbl_invalidGPSBaud.AutoSize = true;
            this.lbl_invalidGPSBaud.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_invalidGPSBaud.ForeColor = System.Drawing.Color.Red;
            this.lbl_invalidGPSBaud.Location = new System.Drawing.Point(178, 2);
            this.lbl_invalidGPSBaud.Name = "lbl_invalidGPSBaud";
            this.lbl_invalidGPSBaud.Size = new System.Drawing.Size(54, 18);
            this.lbl_invalidGPSBaud.TabIndex = 171;
            this.lbl_invalidGPSBaud.Text = "INVALID";
            // 
            // lblGPSProtocol
            // 
            this.lblGPSProtocol.AutoSize = true;
            this.lblGPSProtocol.Location = new System.Drawing.Point(1, 33);
            this.lblGPSProtocol.Name = "lblGPSProtocol";
            this.lblGPSProtocol.Size = new System.Drawing.Size(71, 13);
            this.lblGPSProtocol.TabIndex = 2;
            this.lblGPSProtocol.Text = "GPS Protocol";
            // 
            // cmbGPSProtocol
            // 
            this.cmbGPSProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPSProtocol.FormattingEnabled = true;
            this.cmbGPSProtocol.Location = new System.Drawing.Point(73, 30);
            this.cmbGPSProtocol.Name = "cmbGPSProtocol";
            this.cmbGPSProtocol.Size = new System.Drawing.Size(102, 21);
            this.cmbGPSProtocol.TabIndex = 3;
            this.cmbGPSProtocol.SelectedIndexChanged += new System.EventHandler(this.cmbGPSProtocol_SelectedIndexChanged);
            // 
            // lbl_NoExternalGPS
            // 
            this.lbl_NoExternalGPS.AutoSize = true;
            this.lbl_NoExternalGPS.Location = new System.Drawing.Point(95, 11);
            this.lbl_NoExternalGPS.Name = "lbl_NoExternalGPS";
            this.lbl_NoExternalGPS.Size = new System.Drawing.Size(86, 13);
            this.lbl_NoExternalGPS.TabIndex = 4;
            this.lbl_NoExternalGPS.Text = "No external GPS";
            this.lbl_NoExternalGPS.Visible = false;
            // 
            // ChildUserCtl_GPSFields
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpGPSFields);
            this.Name = "ChildUserCtl_GPSFields";
            this.Size = new System.Drawing.Size(241, 84);
            this.grpGPSFields.ResumeLayout(false);
            this.grpGPSFields.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpGPSFields;
        private System.Windows.Forms.ComboBox cmbGPSProtocol;
        private System.Windows.Forms.Label lblGPSProtocol;
        private System.Windows.Forms.ComboBox cmbGPSBaud;
        private System.Windows.Forms.Label lblGPSBaud;
        private System.Windows.Forms.Label lbl_NoExternalGPS;
        private System.Windows.Forms.Label lbl_InvalidGPSProtocol;
        private System.Windows.Forms.Label lbl_invalidGPSBaud;
        private System.Windows.Forms.Panel panel1;
    }
}
