namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    partial class ChildUserCtl_PowerupSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.grpPowerupSetting = new System.Windows.Forms.GroupBox();
            this.lbl_invalidBaud = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.cmbPacketRate = new System.Windows.Forms.ComboBox();
            this.cmbPacketType = new System.Windows.Forms.ComboBox();
            this.lblPacketType = new System.Windows.Forms.Label();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.lblPacketRate = new System.Windows.Forms.Label();
            this.grpPowerupSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPowerupSetting
            // 
            this.grpPowerupSetting.Controls.Add(this.lbl_invalidBaud);
            this.grpPowerupSetting.Controls.Add(this.cmbBaudRate);
            this.grpPowerupSetting.Controls.Add(this.cmbPacketRate);
            this.grpPowerupSetting.Controls.Add(this.cmbPacketType);
            this.grpPowerupSetting.Controls.Add(this.lblPacketType);
            this.grpPowerupSetting.Controls.Add(this.lblBaudRate);
            this.grpPowerupSetting.Controls.Add(this.lblPacketRate);
            this.grpPowerupSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPowerupSetting.Location = new System.Drawing.Point(0, 0);
            this.grpPowerupSetting.Name = "grpPowerupSetting";
            this.grpPowerupSetting.Size = new System.Drawing.Size(229, 114);
            this.grpPowerupSetting.TabIndex = 1;
            this.grpPowerupSetting.TabStop = false;
            this.grpPowerupSetting.Text = "Unit default settings";
            // 
            // lbl_invalidBaud
            // 
            this.lbl_invalidBaud.AutoSize = true;
            this.lbl_invalidBaud.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_invalidBaud.ForeColor = System.Drawing.Color.Red;
            this.lbl_invalidBaud.Location = new System.Drawing.Point(122, 91);
            this.lbl_invalidBaud.Name = "lbl_invalidBaud";
            this.lbl_invalidBaud.Size = new System.Drawing.Size(54, 18);
            this.lbl_invalidBaud.TabIndex = 171;
            this.lbl_invalidBaud.Text = "INVALID";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Location = new System.Drawing.Point(94, 68);
            this.cmbBaudRate.MaxDropDownItems = 16;
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(121, 21);
            this.cmbBaudRate.TabIndex = 15;
            this.cmbBaudRate.SelectedIndexChanged += new System.EventHandler(this.cmbBaudRate_SelectedIndexChanged);
            // 
            // cmbPacketRate
            // 
            this.cmbPacketRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPacketRate.FormattingEnabled = true;
            this.cmbPacketRate.Location = new System.Drawing.Point(94, 42);
            this.cmbPacketRate.MaxDropDownItems = 16;
            this.cmbPacketRate.Name = "cmbPacketRate";
            this.cmbPacketRate.Size = new System.Drawing.Size(121, 21);
            this.cmbPacketRate.TabIndex = 15;
            this.cmbPacketRate.SelectedIndexChanged += new System.EventHandler(this.cmbPacketRate_SelectedIndexChanged);
            // 
            // cmbPacketType
            // 
            this.cmbPacketType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPacketType.FormattingEnabled = true;
            this.cmbPacketType.Location = new System.Drawing.Point(94, 16);
            this.cmbPacketType.MaxDropDownItems = 16;
            this.cmbPacketType.Name = "cmbPacketType";
            this.cmbPacketType.Size = new System.Drawing.Size(121, 21);
            this.cmbPacketType.TabIndex = 14;
            this.cmbPacketType.SelectedIndexChanged += new System.EventHandler(this.cmbPacketType_SelectedIndexChanged);
            // 
            // lblPacketType
            // 
            this.lblPacketType.AutoSize = true;
            this.lblPacketType.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPacketType.Location = new System.Drawing.Point(7, 22);
            this.lblPacketType.Name = "lblPacketType";
            this.lblPacketType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPacketType.Size = new System.Drawing.Size(70, 16);
            this.lblPacketType.TabIndex = 13;
            this.lblPacketType.Text = "Packet Type";
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaudRate.Location = new System.Drawing.Point(7, 70);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(58, 16);
            this.lblBaudRate.TabIndex = 12;
            this.lblBaudRate.Text = "Baud Rate";
            // 
            // lblPacketRate
            // 
            this.lblPacketRate.AutoSize = true;
            this.lblPacketRate.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPacketRate.Location = new System.Drawing.Point(6, 45);
            this.lblPacketRate.Name = "lblPacketRate";
            this.lblPacketRate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPacketRate.Size = new System.Drawing.Size(69, 16);
            this.lblPacketRate.TabIndex = 11;
            this.lblPacketRate.Text = "Packet Rate";
            // 
            // ChildUserCtl_PowerupSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPowerupSetting);
            this.Name = "ChildUserCtl_PowerupSettings";
            this.Size = new System.Drawing.Size(229, 114);
            this.grpPowerupSetting.ResumeLayout(false);
            this.grpPowerupSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPowerupSetting;
        private System.Windows.Forms.Label lbl_invalidBaud;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.ComboBox cmbPacketRate;
        private System.Windows.Forms.ComboBox cmbPacketType;
        private System.Windows.Forms.Label lblPacketType;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.Label lblPacketRate;
    }
}
