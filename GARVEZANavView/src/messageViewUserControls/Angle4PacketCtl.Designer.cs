namespace GARVEZA.NavView.messageViewUserControls
{
    partial class Angle4PacketCtl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.angRateDataControl1 = new navView.dataPacketUserControls.angRateDataControl();
            this.accelDataControl1 = new navView.dataPacketUserControls.accelDataControl();
            this.magDataControl1 = new navView.dataPacketUserControls.magDataControl();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.lblAngle4 = new System.Windows.Forms.Label();
            this.timeDataControl1 = new navView.dataPacketUserControls.timeDataControl();
            this.genericDataControl_temps = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.angleTrueDataControl1 = new navView.dataPacketUserControls.angleTrueDataControl();
            this.SuspendLayout();
            // 
            // angRateDataControl1
            // 
            this.angRateDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.angRateDataControl1.Location = new System.Drawing.Point(244, 40);
            this.angRateDataControl1.Name = "angRateDataControl1";
            this.angRateDataControl1.Size = new System.Drawing.Size(244, 136);
            this.angRateDataControl1.TabIndex = 1;
            // 
            // accelDataControl1
            // 
            this.accelDataControl1.Location = new System.Drawing.Point(16, 176);
            this.accelDataControl1.Name = "accelDataControl1";
            this.accelDataControl1.Size = new System.Drawing.Size(224, 136);
            this.accelDataControl1.TabIndex = 2;
            // 
            // magDataControl1
            // 
            this.magDataControl1.Location = new System.Drawing.Point(244, 176);
            this.magDataControl1.Name = "magDataControl1";
            this.magDataControl1.Size = new System.Drawing.Size(244, 136);
            this.magDataControl1.TabIndex = 3;
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(492, 40);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(172, 272);
            this.bitDataControl1.TabIndex = 4;
            // 
            // lblAngle4
            // 
            this.lblAngle4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAngle4.Location = new System.Drawing.Point(16, 8);
            this.lblAngle4.Name = "lblAngle4";
            this.lblAngle4.Size = new System.Drawing.Size(160, 20);
            this.lblAngle4.TabIndex = 9;
            this.lblAngle4.Text = "Angle4 Packet";
            // 
            // timeDataControl1
            // 
            this.timeDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeDataControl1.Location = new System.Drawing.Point(16, 312);
            this.timeDataControl1.Name = "timeDataControl1";
            this.timeDataControl1.Size = new System.Drawing.Size(224, 76);
            this.timeDataControl1.TabIndex = 11;
            // 
            // genericDataControl_temps
            // 
            this.genericDataControl_temps.Location = new System.Drawing.Point(246, 312);
            this.genericDataControl_temps.Name = "genericDataControl_temps";
            this.genericDataControl_temps.Size = new System.Drawing.Size(242, 140);
            this.genericDataControl_temps.TabIndex = 12;
            // 
            // angleTrueDataControl1
            // 
            this.angleTrueDataControl1.Location = new System.Drawing.Point(16, 40);
            this.angleTrueDataControl1.Name = "angleTrueDataControl1";
            this.angleTrueDataControl1.Size = new System.Drawing.Size(224, 136);
            this.angleTrueDataControl1.TabIndex = 13;
            // 
            // Angle4PacketCtl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.angleTrueDataControl1);
            this.Controls.Add(this.genericDataControl_temps);
            this.Controls.Add(this.timeDataControl1);
            this.Controls.Add(this.lblAngle4);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.magDataControl1);
            this.Controls.Add(this.accelDataControl1);
            this.Controls.Add(this.angRateDataControl1);
            this.Name = "Angle4PacketCtl";
            this.Size = new System.Drawing.Size(692, 457);
            this.ResumeLayout(false);

        }
        #endregion

        private navView.dataPacketUserControls.angRateDataControl angRateDataControl1;
        private navView.dataPacketUserControls.accelDataControl accelDataControl1;
        private navView.dataPacketUserControls.magDataControl magDataControl1;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
        private System.Windows.Forms.Label lblAngle4;
        private navView.dataPacketUserControls.timeDataControl timeDataControl1;
        private navView.dataPacketUserControls.genericDataControlXYZ genericDataControl_temps;
        private navView.dataPacketUserControls.angleTrueDataControl angleTrueDataControl1;
    }
}
