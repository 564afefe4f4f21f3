namespace GARVEZA.NavView.messageViewUserControls
{
    partial class ScaledSensor3PacketCtl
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
            this.lbls3 = new System.Windows.Forms.Label();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.packetCountDataControl1 = new navView.dataPacketUserControls.packetCountDataControl();
            this.genericDataControl_angRates = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.genericDataControl_accels = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.genericDataControl_pressures = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.genericDataControl_mags = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.genericDataControl_accelExt = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.genericDataControl_temps = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.genericDataControl_rateTemps = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // lbls3
            // 
            this.lbls3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbls3.Location = new System.Drawing.Point(16, 8);
            this.lbls3.Name = "lbls3";
            this.lbls3.Size = new System.Drawing.Size(216, 20);
            this.lbls3.TabIndex = 6;
            this.lbls3.Text = "Scaled Sensor 3 Packet";
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(285, 45);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(225, 188);
            this.bitDataControl1.TabIndex = 11;
            // 
            // packetCountDataControl1
            // 
            this.packetCountDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.packetCountDataControl1.Location = new System.Drawing.Point(285, 239);
            this.packetCountDataControl1.Name = "packetCountDataControl1";
            this.packetCountDataControl1.Size = new System.Drawing.Size(225, 72);
            this.packetCountDataControl1.TabIndex = 10;
            // 
            // genericDataControl_angRates
            // 
            this.genericDataControl_angRates.Location = new System.Drawing.Point(19, 166);
            this.genericDataControl_angRates.Name = "genericDataControl_angRates";
            this.genericDataControl_angRates.Size = new System.Drawing.Size(260, 123);
            this.genericDataControl_angRates.TabIndex = 8;
            // 
            // genericDataControl_accels
            // 
            this.genericDataControl_accels.Location = new System.Drawing.Point(19, 45);
            this.genericDataControl_accels.Name = "genericDataControl_accels";
            this.genericDataControl_accels.Size = new System.Drawing.Size(260, 115);
            this.genericDataControl_accels.TabIndex = 7;
            // 
            // genericDataControl_pressures
            // 
            this.genericDataControl_pressures.Location = new System.Drawing.Point(19, 295);
            this.genericDataControl_pressures.Name = "genericDataControl_pressures";
            this.genericDataControl_pressures.Size = new System.Drawing.Size(260, 145);
            this.genericDataControl_pressures.TabIndex = 12;
            // 
            // genericDataControl_mags
            // 
            this.genericDataControl_mags.Location = new System.Drawing.Point(19, 575);
            this.genericDataControl_mags.Name = "genericDataControl_mags";
            this.genericDataControl_mags.Size = new System.Drawing.Size(260, 123);
            this.genericDataControl_mags.TabIndex = 13;
            // 
            // genericDataControl_accelExt
            // 
            this.genericDataControl_accelExt.Location = new System.Drawing.Point(19, 446);
            this.genericDataControl_accelExt.Name = "genericDataControl_accelExt";
            this.genericDataControl_accelExt.Size = new System.Drawing.Size(260, 123);
            this.genericDataControl_accelExt.TabIndex = 14;
            // 
            // genericDataControl_temps
            // 
            this.genericDataControl_temps.Location = new System.Drawing.Point(285, 446);
            this.genericDataControl_temps.Name = "genericDataControl_temps";
            this.genericDataControl_temps.Size = new System.Drawing.Size(260, 123);
            this.genericDataControl_temps.TabIndex = 15;
            // 
            // genericDataControl_rateTemps
            // 
            this.genericDataControl_rateTemps.Location = new System.Drawing.Point(285, 317);
            this.genericDataControl_rateTemps.Name = "genericDataControl_rateTemps";
            this.genericDataControl_rateTemps.Size = new System.Drawing.Size(260, 123);
            this.genericDataControl_rateTemps.TabIndex = 16;
            // 
            // ScaledSensor3PacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.genericDataControl_rateTemps);
            this.Controls.Add(this.genericDataControl_temps);
            this.Controls.Add(this.genericDataControl_accelExt);
            this.Controls.Add(this.genericDataControl_mags);
            this.Controls.Add(this.genericDataControl_pressures);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.packetCountDataControl1);
            this.Controls.Add(this.genericDataControl_angRates);
            this.Controls.Add(this.genericDataControl_accels);
            this.Controls.Add(this.lbls3);
            this.Name = "ScaledSensor3PacketCtl";
            this.Size = new System.Drawing.Size(673, 779);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbls3;
        private navView.dataPacketUserControls.genericDataControlXYZ genericDataControl_accels;
        private navView.dataPacketUserControls.genericDataControlXYZ genericDataControl_angRates;
        private navView.dataPacketUserControls.packetCountDataControl packetCountDataControl1;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
        private navView.dataPacketUserControls.genericDataControlXYZ genericDataControl_pressures;
        private navView.dataPacketUserControls.genericDataControlXYZ genericDataControl_mags;
        private navView.dataPacketUserControls.genericDataControlXYZ genericDataControl_accelExt;
        private navView.dataPacketUserControls.genericDataControlXYZ genericDataControl_temps;
        private navView.dataPacketUserControls.genericDataControlXYZ genericDataControl_rateTemps;
    }
}
