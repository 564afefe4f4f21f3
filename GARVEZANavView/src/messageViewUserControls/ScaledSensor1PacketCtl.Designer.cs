namespace GARVEZA.NavView.messageViewUserControls
{
    partial class ScaledSensor1PacketCtl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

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
            this.lblScaledSensor1 = new System.Windows.Forms.Label();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.tempDataControl1 = new navView.dataPacketUserControls.tempDataControl();
            this.angRateDataControl1 = new navView.dataPacketUserControls.angRateDataControl();
            this.accelDataControl1 = new navView.dataPacketUserControls.accelDataControl();
            this.boardTempDataControl1 = new navView.dataPacketUserControls.boardTempDataControl();
            this.packetCountDataControl1 = new navView.dataPacketUserControls.packetCountDataControl();
            this.SuspendLayout();
            // 
            // lblScaledSensor1
            // 
            this.lblScaledSensor1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScaledSensor1.Location = new System.Drawing.Point(16, 8);
            this.lblScaledSensor1.Name = "lblScaledSensor1";
            this.lblScaledSensor1.Size = new System.Drawing.Size(160, 20);
            this.lblScaledSensor1.TabIndex = 9;
            this.lblScaledSensor1.Text = "ScaledSensor1 Packet";
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(496, 40);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(192, 268);
            this.bitDataControl1.TabIndex = 10;
            // 
            // tempDataControl1
            // 
            this.tempDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempDataControl1.Location = new System.Drawing.Point(244, 176);
            this.tempDataControl1.Name = "tempDataControl1";
            this.tempDataControl1.Size = new System.Drawing.Size(248, 132);
            this.tempDataControl1.TabIndex = 11;
            // 
            // angRateDataControl1
            // 
            this.angRateDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.angRateDataControl1.Location = new System.Drawing.Point(244, 40);
            this.angRateDataControl1.Name = "angRateDataControl1";
            this.angRateDataControl1.Size = new System.Drawing.Size(248, 136);
            this.angRateDataControl1.TabIndex = 12;
            // 
            // accelDataControl1
            // 
            this.accelDataControl1.Location = new System.Drawing.Point(16, 40);
            this.accelDataControl1.Name = "accelDataControl1";
            this.accelDataControl1.Size = new System.Drawing.Size(224, 136);
            this.accelDataControl1.TabIndex = 13;
            // 
            // boardTempDataControl1
            // 
            this.boardTempDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boardTempDataControl1.Location = new System.Drawing.Point(244, 308);
            this.boardTempDataControl1.Name = "boardTempDataControl1";
            this.boardTempDataControl1.Size = new System.Drawing.Size(248, 76);
            this.boardTempDataControl1.TabIndex = 14;
            // 
            // packetCountDataControl1
            // 
            this.packetCountDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.packetCountDataControl1.Location = new System.Drawing.Point(496, 308);
            this.packetCountDataControl1.Name = "packetCountDataControl1";
            this.packetCountDataControl1.Size = new System.Drawing.Size(192, 76);
            this.packetCountDataControl1.TabIndex = 15;
            // 
            // ScaledSensor1PacketCtl
            // 
            this.Controls.Add(this.packetCountDataControl1);
            this.Controls.Add(this.boardTempDataControl1);
            this.Controls.Add(this.accelDataControl1);
            this.Controls.Add(this.angRateDataControl1);
            this.Controls.Add(this.tempDataControl1);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.lblScaledSensor1);
            this.Name = "ScaledSensor1PacketCtl";
            this.Size = new System.Drawing.Size(696, 392);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblScaledSensor1;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
        private navView.dataPacketUserControls.tempDataControl tempDataControl1;
        private navView.dataPacketUserControls.angRateDataControl angRateDataControl1;
        private navView.dataPacketUserControls.accelDataControl accelDataControl1;
        private navView.dataPacketUserControls.boardTempDataControl boardTempDataControl1;
        private navView.dataPacketUserControls.packetCountDataControl packetCountDataControl1;

    }
}
