/*
 * Shows a unit's factory identity and product configuration as a read-only panel. The caller
 * passes already-parsed values to updateDisplay, which fills three identity text boxes, an
 * architecture text box and five ChildUserCtl_ReadOnlyBit flags. clearDisplay blanks the text
 * boxes and sets every flag to false. enableDisplay and disableDisplay toggle the whole control.
 * The constructor must run InitializeComponent before any of these, because that is where the
 * child controls are created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garveza.packetLib;
using GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls;

namespace GARVEZA.NavView.factoryCfgUserControls
{
    public class ReadFactory_FactoryParaCtl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpID;
        private System.Windows.Forms.TextBox txtModelVersion;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.Label lblModelVersion;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.TextBox txtFirmware;
        private System.Windows.Forms.GroupBox grpProductCfg;
        private ChildUserCtl_ReadOnlyBit readOnlyBit_ContainMags;
        private ChildUserCtl_ReadOnlyBit readOnlyBit_InternalGPS;
        private ChildUserCtl_ReadOnlyBit readOnlyBit_ExternalAiding;
        private ChildUserCtl_ReadOnlyBit readOnlyBit_AlgEnabled;
        private Label lblArchitecture;
        private TextBox txtArchitecture;
        private ChildUserCtl_ReadOnlyBit readOnlyBit_IsAdahrs;

        public ReadFactory_FactoryParaCtl()
        {
            InitializeComponent();
        }
        public void updateDisplay(string modelVersion, string firmware, string serialNumber, bool containsMags,
            bool internalGPS, bool algorithmEnabled, bool externalAiding, productConfigFields.architectureEnum architecture, bool isAdahrs)
        {
            // The caller's string is padded for display; serialInt only decides the pad width.
            string newString = serialNumber;
            Int32 serialInt = 0;

            //pad the string with zeros if less than 8 digits.
            try
            {
                // A non-numeric string makes Convert.ToInt32 throw a FormatException. A value
                // beyond Int32 range throws an OverflowException.
                serialInt = Convert.ToInt32(serialNumber);
            }
            catch (Exception)
            {
                // Unparseable input is treated as a large serial, so it gets the 10-character pad.
                // For example, "AB12" becomes "000000AB12".
                serialInt = 100000000;
            }
            // Example: "1234" parses to 1234, which is below 100000000, so it becomes "00001234".
            // "123456789" passes the threshold and becomes "0123456789". PadLeft never shortens a
            // longer string.
            if (serialInt >= 100000000)
            {
                newString = newString.PadLeft(10, '0');
            }
            else
            {
                newString = newString.PadLeft(8, '0');
            }

            txtModelVersion.Text = modelVersion;
            txtFirmware.Text = firmware;
            // MaxLength = 8 on this box limits typing only, not text assigned in code, so a
            // 10-character serial still shows in full.
            txtSerialNumber.Text = newString;

            readOnlyBit_ContainMags.updateDisplay(containsMags);
            readOnlyBit_InternalGPS.updateDisplay(internalGPS);
            readOnlyBit_AlgEnabled.updateDisplay(algorithmEnabled);
            readOnlyBit_ExternalAiding.updateDisplay(externalAiding);
            readOnlyBit_IsAdahrs.updateDisplay(isAdahrs);
            
            // The displayed architecture text comes entirely from
            // productConfigFields.architectureEnumToString.
            txtArchitecture.Text = productConfigFields.architectureEnumToString(architecture);
        }

        public void clearDisplay()
        {
            txtModelVersion.Clear();
            txtFirmware.Clear();
            txtSerialNumber.Clear();
            // Flags are reset to false rather than blanked, so a cleared panel reads as "all
            // features off".
            readOnlyBit_ContainMags.updateDisplay(false);
            readOnlyBit_InternalGPS.updateDisplay(false);
            readOnlyBit_AlgEnabled.updateDisplay(false);
            readOnlyBit_ExternalAiding.updateDisplay(false);
            readOnlyBit_IsAdahrs.updateDisplay(false);
            txtArchitecture.Clear();
        }
        public void enableDisplay()
        {
            this.Enabled = true;
        }
        public void disableDisplay()
        {
            // Setting Enabled to false on the UserControl also disables every child control inside
            // it.
            this.Enabled = false;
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
        /// Lays out two 95-pixel-tall group boxes side by side in a 626-wide control: "Unit ID" at
        /// x=3 and "Product Configuration" at x=308. Each read-only flag gets its label from its
        /// FieldName.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpID = new System.Windows.Forms.GroupBox();
            this.txtModelVersion = new System.Windows.Forms.TextBox();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.lblModelVersion = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.txtFirmware = new System.Windows.Forms.TextBox();
            this.grpProductCfg = new System.Windows.Forms.GroupBox();
            this.readOnlyBit_ExternalAiding = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_ReadOnlyBit();
            this.readOnlyBit_AlgEnabled = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_ReadOnlyBit();
            this.readOnlyBit_InternalGPS = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_ReadOnlyBit();
            this.readOnlyBit_ContainMags = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_ReadOnlyBit();
            this.lblArchitecture = new System.Windows.Forms.Label();
            this.txtArchitecture = new System.Windows.Forms.TextBox();
            this.readOnlyBit_IsAdahrs = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_ReadOnlyBit();
            this.grpID.SuspendLayout();
            this.grpProductCfg.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpID
            // 
            this.grpID.Controls.Add(this.txtModelVersion);
            this.grpID.Controls.Add(this.txtSerialNumber);
            this.grpID.Controls.Add(this.lblModelVersion);
            this.grpID.Controls.Add(this.lblSerialNumber);
            this.grpID.Controls.Add(this.lblFirmware);
            this.grpID.Controls.Add(this.txtFirmware);
            this.grpID.Location = new System.Drawing.Point(3, 0);
            this.grpID.Name = "grpID";
            this.grpID.Size = new System.Drawing.Size(300, 95);
            this.grpID.TabIndex = 0;
            this.grpID.TabStop = false;
            this.grpID.Text = "Unit ID";
            // 
            // txtModelVersion
            // 
            this.txtModelVersion.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtModelVersion.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtModelVersion.Location = new System.Drawing.Point(6, 32);
            this.txtModelVersion.Name = "txtModelVersion";
            this.txtModelVersion.ReadOnly = true;
            this.txtModelVersion.Size = new System.Drawing.Size(119, 20);
            this.txtModelVersion.TabIndex = 7;
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtSerialNumber.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialNumber.Location = new System.Drawing.Point(6, 71);
            this.txtSerialNumber.MaxLength = 8;
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.ReadOnly = true;
            this.txtSerialNumber.Size = new System.Drawing.Size(119, 20);
            this.txtSerialNumber.TabIndex = 11;
            // 
            // lblModelVersion
            // 
            this.lblModelVersion.AutoSize = true;
            this.lblModelVersion.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModelVersion.Location = new System.Drawing.Point(9, 16);
            this.lblModelVersion.Name = "lblModelVersion";
            this.lblModelVersion.Size = new System.Drawing.Size(77, 16);
            this.lblModelVersion.TabIndex = 10;
            this.lblModelVersion.Text = "Model Version";
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNumber.Location = new System.Drawing.Point(9, 55);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(76, 16);
            this.lblSerialNumber.TabIndex = 9;
            this.lblSerialNumber.Text = "Serial Number";
            // 
            // lblFirmware
            // 
            this.lblFirmware.AutoSize = true;
            this.lblFirmware.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmware.Location = new System.Drawing.Point(151, 16);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(55, 16);
            this.lblFirmware.TabIndex = 8;
            this.lblFirmware.Text = "Firmware";
            // 
            // txtFirmware
            // 
            this.txtFirmware.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtFirmware.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFirmware.Location = new System.Drawing.Point(152, 32);
            this.txtFirmware.Name = "txtFirmware";
            this.txtFirmware.ReadOnly = true;
            this.txtFirmware.Size = new System.Drawing.Size(136, 20);
            this.txtFirmware.TabIndex = 6;
            // 
            // grpProductCfg
            // 
            this.grpProductCfg.Controls.Add(this.readOnlyBit_IsAdahrs);
            this.grpProductCfg.Controls.Add(this.readOnlyBit_ExternalAiding);
            this.grpProductCfg.Controls.Add(this.readOnlyBit_AlgEnabled);
            this.grpProductCfg.Controls.Add(this.readOnlyBit_InternalGPS);
            this.grpProductCfg.Controls.Add(this.readOnlyBit_ContainMags);
            this.grpProductCfg.Controls.Add(this.lblArchitecture);
            this.grpProductCfg.Controls.Add(this.txtArchitecture);
            this.grpProductCfg.Location = new System.Drawing.Point(308, 0);
            this.grpProductCfg.Name = "grpProductCfg";
            this.grpProductCfg.Size = new System.Drawing.Size(311, 95);
            this.grpProductCfg.TabIndex = 1;
            this.grpProductCfg.TabStop = false;
            this.grpProductCfg.Text = "Product Configuration";
            // 
            // readOnlyBit_ExternalAiding
            // 
            this.readOnlyBit_ExternalAiding.DisplayFlagBox = true;
            this.readOnlyBit_ExternalAiding.FieldName = "External Aiding";
            this.readOnlyBit_ExternalAiding.Location = new System.Drawing.Point(170, 35);
            this.readOnlyBit_ExternalAiding.Name = "readOnlyBit_ExternalAiding";
            this.readOnlyBit_ExternalAiding.Size = new System.Drawing.Size(114, 20);
            this.readOnlyBit_ExternalAiding.TabIndex = 14;
            // 
            // readOnlyBit_AlgEnabled
            // 
            this.readOnlyBit_AlgEnabled.DisplayFlagBox = true;
            this.readOnlyBit_AlgEnabled.FieldName = "Algorithm Enabled";
            this.readOnlyBit_AlgEnabled.Location = new System.Drawing.Point(3, 34);
            this.readOnlyBit_AlgEnabled.Name = "readOnlyBit_AlgEnabled";
            this.readOnlyBit_AlgEnabled.Size = new System.Drawing.Size(114, 20);
            this.readOnlyBit_AlgEnabled.TabIndex = 13;
            // 
            // readOnlyBit_InternalGPS
            // 
            this.readOnlyBit_InternalGPS.DisplayFlagBox = true;
            this.readOnlyBit_InternalGPS.FieldName = "Internal GPS";
            this.readOnlyBit_InternalGPS.Location = new System.Drawing.Point(170, 16);
            this.readOnlyBit_InternalGPS.Name = "readOnlyBit_InternalGPS";
            this.readOnlyBit_InternalGPS.Size = new System.Drawing.Size(114, 20);
            this.readOnlyBit_InternalGPS.TabIndex = 12;
            // 
            // readOnlyBit_ContainMags
            // 
            this.readOnlyBit_ContainMags.DisplayFlagBox = true;
            this.readOnlyBit_ContainMags.FieldName = "Contains Mags";
            this.readOnlyBit_ContainMags.Location = new System.Drawing.Point(3, 16);
            this.readOnlyBit_ContainMags.Name = "readOnlyBit_ContainMags";
            this.readOnlyBit_ContainMags.Size = new System.Drawing.Size(114, 20);
            this.readOnlyBit_ContainMags.TabIndex = 11;
            // 
            // lblArchitecture
            // 
            this.lblArchitecture.AutoSize = true;
            this.lblArchitecture.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArchitecture.Location = new System.Drawing.Point(6, 54);
            this.lblArchitecture.Name = "lblArchitecture";
            this.lblArchitecture.Size = new System.Drawing.Size(73, 16);
            this.lblArchitecture.TabIndex = 10;
            this.lblArchitecture.Text = "Architecture";
            // 
            // txtArchitecture
            // 
            this.txtArchitecture.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtArchitecture.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtArchitecture.Location = new System.Drawing.Point(6, 72);
            this.txtArchitecture.Name = "txtArchitecture";
            this.txtArchitecture.ReadOnly = true;
            this.txtArchitecture.Size = new System.Drawing.Size(136, 20);
            this.txtArchitecture.TabIndex = 9;
            // 
            // readOnlyBit_IsAdahrs
            // 
            this.readOnlyBit_IsAdahrs.DisplayFlagBox = true;
            this.readOnlyBit_IsAdahrs.FieldName = "IsAdahrs";
            this.readOnlyBit_IsAdahrs.Location = new System.Drawing.Point(170, 54);
            this.readOnlyBit_IsAdahrs.Name = "readOnlyBit_IsAdahrs";
            this.readOnlyBit_IsAdahrs.Size = new System.Drawing.Size(114, 20);
            this.readOnlyBit_IsAdahrs.TabIndex = 15;
            // 
            // ReadFactory_FactoryParaCtl
            // 
            this.AccessibleName = "Factory Parameters";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpProductCfg);
            this.Controls.Add(this.grpID);
            this.Name = "ReadFactory_FactoryParaCtl";
            this.Size = new System.Drawing.Size(626, 95);
            this.grpID.ResumeLayout(false);
            this.grpID.PerformLayout();
            this.grpProductCfg.ResumeLayout(false);
            this.grpProductCfg.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
