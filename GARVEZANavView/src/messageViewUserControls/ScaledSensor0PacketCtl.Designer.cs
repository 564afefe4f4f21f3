namespace GARVEZA.NavView.messageViewUserControls
{
    partial class ScaledSensor0PacketCtl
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
            this.accelDataControl1 = new navView.dataPacketUserControls.accelDataControl();
            this.angRateDataControl1 = new navView.dataPacketUserControls.angRateDataControl();
            this.magDataControl1 = new navView.dataPacketUserControls.magDataControl();
            this.tempDataControl1 = new navView.dataPacketUserControls.tempDataControl();
            this.lblScaledSensor0 = new System.Windows.Forms.Label();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.gpsItowDataControl1 = new navView.dataPacketUserControls.gpsItowDataControl();
            this.boardTempDataControl1 = new navView.dataPacketUserControls.boardTempDataControl();
            this.SuspendLayout();
            // 
            // accelDataControl1
            // 
            this.accelDataControl1.Location = new System.Drawing.Point(16, 40);
            this.accelDataControl1.Name = "accelDataControl1";
            this.accelDataControl1.Size = new System.Drawing.Size(232, 136);
            this.accelDataControl1.TabIndex = 0;
            // 
            // angRateDataControl1
            // 
            this.angRateDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.angRateDataControl1.Location = new System.Drawing.Point(252, 40);
            this.angRateDataControl1.Name = "angRateDataControl1";
            this.angRateDataControl1.Size = new System.Drawing.Size(248, 136);
            this.angRateDataControl1.TabIndex = 1;
            // 
            // magDataControl1
            // 
            this.magDataControl1.Location = new System.Drawing.Point(16, 176);
            this.magDataControl1.Name = "magDataControl1";
            this.magDataControl1.Size = new System.Drawing.Size(232, 136);
            this.magDataControl1.TabIndex = 2;
            // 
            // tempDataControl1
            // 
            this.tempDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempDataControl1.Location = new System.Drawing.Point(252, 176);
            this.tempDataControl1.Name = "tempDataControl1";
            this.tempDataControl1.Size = new System.Drawing.Size(248, 136);
            this.tempDataControl1.TabIndex = 3;
            // 
            // lblScaledSensor0
            // 
            this.lblScaledSensor0.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScaledSensor0.Location = new System.Drawing.Point(16, 8);
            this.lblScaledSensor0.Name = "lblScaledSensor0";
            this.lblScaledSensor0.Size = new System.Drawing.Size(160, 20);
            this.lblScaledSensor0.TabIndex = 9;
            this.lblScaledSensor0.Text = "ScaledSensor0 Packet";
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(504, 40);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(168, 272);
            this.bitDataControl1.TabIndex = 10;
            // 
            // gpsItowDataControl1
            // 
            this.gpsItowDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpsItowDataControl1.Location = new System.Drawing.Point(16, 312);
            this.gpsItowDataControl1.Name = "gpsItowDataControl1";
            this.gpsItowDataControl1.Size = new System.Drawing.Size(232, 76);
            this.gpsItowDataControl1.TabIndex = 11;
            // 
            // boardTempDataControl1
            // 
            this.boardTempDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boardTempDataControl1.Location = new System.Drawing.Point(252, 312);
            this.boardTempDataControl1.Name = "boardTempDataControl1";
            this.boardTempDataControl1.Size = new System.Drawing.Size(248, 76);
            this.boardTempDataControl1.TabIndex = 12;
            // 
            // ScaledSensor0PacketCtl
            // 
            this.Controls.Add(this.boardTempDataControl1);
            this.Controls.Add(this.gpsItowDataControl1);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.lblScaledSensor0);
            this.Controls.Add(this.tempDataControl1);
            this.Controls.Add(this.magDataControl1);
            this.Controls.Add(this.angRateDataControl1);
            this.Controls.Add(this.accelDataControl1);
            this.Name = "ScaledSensor0PacketCtl";
            this.Size = new System.Drawing.Size(684, 404);
            this.ResumeLayout(false);

        }

        #endregion

        private navView.dataPacketUserControls.accelDataControl accelDataControl1;
        private navView.dataPacketUserControls.angRateDataControl angRateDataControl1;
        private navView.dataPacketUserControls.magDataControl magDataControl1;
        private navView.dataPacketUserControls.tempDataControl tempDataControl1;
        private System.Windows.Forms.Label lblScaledSensor0;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
        private navView.dataPacketUserControls.gpsItowDataControl gpsItowDataControl1;
        private navView.dataPacketUserControls.boardTempDataControl boardTempDataControl1;

    }
}
