namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    public partial class ChildUserCtl_ProductCfgField
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpProductCfg;
        private System.Windows.Forms.ComboBox cmbArchitecture;
        private System.Windows.Forms.Label lblArchitecture;
        private System.Windows.Forms.CheckBox chkExternalAiding;
        private System.Windows.Forms.CheckBox chkAlgorithmEnabled;
        private System.Windows.Forms.CheckBox chkInternalGPS;
        private System.Windows.Forms.CheckBox chkContainsMags;
        private System.Windows.Forms.CheckBox chkAdahrs;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpProductCfg = new System.Windows.Forms.GroupBox();
            this.chkAdahrs = new System.Windows.Forms.CheckBox();
            this.cmbArchitecture = new System.Windows.Forms.ComboBox();
            this.lblArchitecture = new System.Windows.Forms.Label();
            this.chkExternalAiding = new System.Windows.Forms.CheckBox();
            this.chkAlgorithmEnabled = new System.Windows.Forms.CheckBox();
            this.chkInternalGPS = new System.Windows.Forms.CheckBox();
            this.chkContainsMags = new System.Windows.Forms.CheckBox();
            this.grpProductCfg.SuspendLayout();
            this.SuspendLayout();
            //
            // grpProductCfg
            //
            this.grpProductCfg.Controls.Add(this.chkAdahrs);
            this.grpProductCfg.Controls.Add(this.cmbArchitecture);
            this.grpProductCfg.Controls.Add(this.lblArchitecture);
            this.grpProductCfg.Controls.Add(this.chkExternalAiding);
            this.grpProductCfg.Controls.Add(this.chkAlgorithmEnabled);
            this.grpProductCfg.Controls.Add(this.chkInternalGPS);
            this.grpProductCfg.Controls.Add(this.chkContainsMags);
            this.grpProductCfg.Location = new System.Drawing.Point(3, 3);
            this.grpProductCfg.Name = "grpProductCfg";
            this.grpProductCfg.Size = new System.Drawing.Size(324, 128);
            this.grpProductCfg.TabIndex = 4;
            this.grpProductCfg.TabStop = false;
            this.grpProductCfg.Text = "Product Configuration";
            //
            // chkAdahrs
            //
            this.chkAdahrs.AutoSize = true;
            this.chkAdahrs.Location = new System.Drawing.Point(210, 71);
            this.chkAdahrs.Name = "chkAdahrs";
            this.chkAdahrs.Size = new System.Drawing.Size(78, 16);
            this.chkAdahrs.TabIndex = 12;
            this.chkAdahrs.Text = "Is Adahrs";
            this.chkAdahrs.UseVisualStyleBackColor = true;
            this.chkAdahrs.CheckedChanged += new System.EventHandler(this.chkAdahrs_CheckedChanged);
            //
            // cmbArchitecture
            //
            this.cmbArchitecture.BackColor = System.Drawing.SystemColors.Window;
            this.cmbArchitecture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArchitecture.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbArchitecture.ItemHeight = 18;
            this.cmbArchitecture.Location = new System.Drawing.Point(19, 93);
            this.cmbArchitecture.Name = "cmbArchitecture";
            this.cmbArchitecture.Size = new System.Drawing.Size(152, 26);
            this.cmbArchitecture.TabIndex = 11;
            this.cmbArchitecture.SelectedIndexChanged += new System.EventHandler(this.cmbArchitecture_SelectedIndexChanged);
            //
            // lblArchitecture
            //
            this.lblArchitecture.AutoSize = true;
            this.lblArchitecture.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArchitecture.Location = new System.Drawing.Point(16, 74);
            this.lblArchitecture.Name = "lblArchitecture";
            this.lblArchitecture.Size = new System.Drawing.Size(73, 16);
            this.lblArchitecture.TabIndex = 10;
            this.lblArchitecture.Text = "Architecture";
            //
            // chkExternalAiding
            //
            this.chkExternalAiding.AutoSize = true;
            this.chkExternalAiding.Location = new System.Drawing.Point(210, 48);
            this.chkExternalAiding.Name = "chkExternalAiding";
            this.chkExternalAiding.Size = new System.Drawing.Size(114, 16);
            this.chkExternalAiding.TabIndex = 3;
            this.chkExternalAiding.Text = "External Aiding";
            this.chkExternalAiding.UseVisualStyleBackColor = true;
            this.chkExternalAiding.CheckedChanged += new System.EventHandler(this.chkExternalAiding_CheckedChanged);
            //
            // chkAlgorithmEnabled
            //
            this.chkAlgorithmEnabled.AutoSize = true;
            this.chkAlgorithmEnabled.Location = new System.Drawing.Point(19, 48);
            this.chkAlgorithmEnabled.Name = "chkAlgorithmEnabled";
            this.chkAlgorithmEnabled.Size = new System.Drawing.Size(126, 16);
            this.chkAlgorithmEnabled.TabIndex = 2;
            this.chkAlgorithmEnabled.Text = "Algorithm Enabled";
            this.chkAlgorithmEnabled.UseVisualStyleBackColor = true;
            this.chkAlgorithmEnabled.CheckedChanged += new System.EventHandler(this.chkAlgorithmEnabled_CheckedChanged);
            //
            // chkInternalGPS
            //
            this.chkInternalGPS.AutoSize = true;
            this.chkInternalGPS.Location = new System.Drawing.Point(210, 25);
            this.chkInternalGPS.Name = "chkInternalGPS";
            this.chkInternalGPS.Size = new System.Drawing.Size(96, 16);
            this.chkInternalGPS.TabIndex = 1;
            this.chkInternalGPS.Text = "Internal GPS";
            this.chkInternalGPS.UseVisualStyleBackColor = true;
            this.chkInternalGPS.CheckedChanged += new System.EventHandler(this.chkInternalGPS_CheckedChanged);
            //
            // chkContainsMags
            //
            this.chkContainsMags.AutoSize = true;
            this.chkContainsMags.BackColor = System.Drawing.SystemColors.Control;
            this.chkContainsMags.Location = new System.Drawing.Point(19, 25);
            this.chkContainsMags.Name = "chkContainsMags";
            this.chkContainsMags.Size = new System.Drawing.Size(102, 16);
            this.chkContainsMags.TabIndex = 0;
            this.chkContainsMags.Text = "Contains Mags";
            this.chkContainsMags.UseVisualStyleBackColor = false;
            this.chkContainsMags.CheckedChanged += new System.EventHandler(this.chkContainsMags_CheckedChanged);
            //
            // ChildUserCtl_ProductCfgField
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpProductCfg);
            this.Name = "ChildUserCtl_ProductCfgField";
            this.Size = new System.Drawing.Size(330, 136);
            this.grpProductCfg.ResumeLayout(false);
            this.grpProductCfg.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
