namespace GARVEZA.NavView.messageViewUserControls
{
    partial class ScaledSensorMPacketCtl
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
            this.lblsm = new System.Windows.Forms.Label();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.accelDataControl1 = new navView.dataPacketUserControls.accelDataControl();
            this.accelDataControl2 = new navView.dataPacketUserControls.accelDataControl();
            this.accelDataControl3 = new navView.dataPacketUserControls.accelDataControl();
            this.accelDataControl4 = new navView.dataPacketUserControls.accelDataControl();
            this.angRateDataControl1 = new navView.dataPacketUserControls.angRateDataControl();
            this.angRateDataControl2 = new navView.dataPacketUserControls.angRateDataControl();
            this.angRateDataControl3 = new navView.dataPacketUserControls.angRateDataControl();
            this.angRateDataControl4 = new navView.dataPacketUserControls.angRateDataControl();
            this.boardTempDataControl1 = new navView.dataPacketUserControls.boardTempDataControl();
            this.SuspendLayout();
            // 
            // lblsm
            // 
            this.lblsm.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsm.Location = new System.Drawing.Point(16, 8);
            this.lblsm.Name = "lblsm";
            this.lblsm.Size = new System.Drawing.Size(216, 20);
            this.lblsm.TabIndex = 6;
            this.lblsm.Text = "Scaled Sensor M Packet";
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(562, 121);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(209, 285);
            this.bitDataControl1.TabIndex = 11;
            // 
            // accelDataControl1
            // 
            this.accelDataControl1.Location = new System.Drawing.Point(19, 31);
            this.accelDataControl1.Name = "accelDataControl1";
            this.accelDataControl1.Size = new System.Drawing.Size(256, 126);
            this.accelDataControl1.TabIndex = 20;
            // 
            // accelDataControl2
            // 
            this.accelDataControl2.Location = new System.Drawing.Point(19, 163);
            this.accelDataControl2.Name = "accelDataControl2";
            this.accelDataControl2.Size = new System.Drawing.Size(256, 126);
            this.accelDataControl2.TabIndex = 21;
            // 
            // accelDataControl3
            // 
            this.accelDataControl3.Location = new System.Drawing.Point(19, 295);
            this.accelDataControl3.Name = "accelDataControl3";
            this.accelDataControl3.Size = new System.Drawing.Size(256, 126);
            this.accelDataControl3.TabIndex = 22;
            // 
            // accelDataControl4
            // 
            this.accelDataControl4.Location = new System.Drawing.Point(19, 427);
            this.accelDataControl4.Name = "accelDataControl4";
            this.accelDataControl4.Size = new System.Drawing.Size(256, 126);
            this.accelDataControl4.TabIndex = 23;
            // 
            // angRateDataControl1
            // 
            this.angRateDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.angRateDataControl1.Location = new System.Drawing.Point(281, 31);
            this.angRateDataControl1.Name = "angRateDataControl1";
            this.angRateDataControl1.Size = new System.Drawing.Size(256, 126);
            this.angRateDataControl1.TabIndex = 24;
            // 
            // angRateDataControl2
            // 
            this.angRateDataControl2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.angRateDataControl2.Location = new System.Drawing.Point(281, 163);
            this.angRateDataControl2.Name = "angRateDataControl2";
            this.angRateDataControl2.Size = new System.Drawing.Size(256, 126);
            this.angRateDataControl2.TabIndex = 25;
            // 
            // angRateDataControl3
            // 
            this.angRateDataControl3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.angRateDataControl3.Location = new System.Drawing.Point(281, 295);
            this.angRateDataControl3.Name = "angRateDataControl3";
            this.angRateDataControl3.Size = new System.Drawing.Size(256, 126);
            this.angRateDataControl3.TabIndex = 26;
            // 
            // angRateDataControl4
            // 
            this.angRateDataControl4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.angRateDataControl4.Location = new System.Drawing.Point(281, 427);
            this.angRateDataControl4.Name = "angRateDataControl4";
            this.angRateDataControl4.Size = new System.Drawing.Size(256, 126);
            this.angRateDataControl4.TabIndex = 27;
            // 
            // boardTempDataControl1
            // 
            this.boardTempDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boardTempDataControl1.Location = new System.Drawing.Point(543, 31);
            this.boardTempDataControl1.Name = "boardTempDataControl1";
            this.boardTempDataControl1.Size = new System.Drawing.Size(249, 65);
            this.boardTempDataControl1.TabIndex = 28;
            // 
            // ScaledSensorMPacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.boardTempDataControl1);
            this.Controls.Add(this.angRateDataControl4);
            this.Controls.Add(this.angRateDataControl3);
            this.Controls.Add(this.angRateDataControl2);
            this.Controls.Add(this.angRateDataControl1);
            this.Controls.Add(this.accelDataControl4);
            this.Controls.Add(this.accelDataControl3);
            this.Controls.Add(this.accelDataControl2);
            this.Controls.Add(this.accelDataControl1);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.lblsm);
            this.Name = "ScaledSensorMPacketCtl";
            this.Size = new System.Drawing.Size(801, 620);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblsm;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
        private navView.dataPacketUserControls.accelDataControl accelDataControl1;
        private navView.dataPacketUserControls.accelDataControl accelDataControl2;
        private navView.dataPacketUserControls.accelDataControl accelDataControl3;
        private navView.dataPacketUserControls.accelDataControl accelDataControl4;
        private navView.dataPacketUserControls.angRateDataControl angRateDataControl1;
        private navView.dataPacketUserControls.angRateDataControl angRateDataControl2;
        private navView.dataPacketUserControls.angRateDataControl angRateDataControl3;
        private navView.dataPacketUserControls.angRateDataControl angRateDataControl4;
        private navView.dataPacketUserControls.boardTempDataControl boardTempDataControl1;
    }
}
