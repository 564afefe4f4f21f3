namespace GARVEZA.NavView.messageViewUserControls
{
    partial class Factory5PacketCtl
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
            this.lblFact5 = new System.Windows.Forms.Label();
            this.accelCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.rateCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.pressureCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.accelTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.rateTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.pressureTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // lblFact5
            // 
            this.lblFact5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFact5.Location = new System.Drawing.Point(16, 8);
            this.lblFact5.Name = "lblFact5";
            this.lblFact5.Size = new System.Drawing.Size(160, 20);
            this.lblFact5.TabIndex = 11;
            this.lblFact5.Text = "Factory Raw 5 Packet";
            // 
            // accelCounts
            // 
            this.accelCounts.Location = new System.Drawing.Point(19, 47);
            this.accelCounts.Name = "accelCounts";
            this.accelCounts.Size = new System.Drawing.Size(292, 116);
            this.accelCounts.TabIndex = 12;
            // 
            // rateCounts
            // 
            this.rateCounts.Location = new System.Drawing.Point(19, 169);
            this.rateCounts.Name = "rateCounts";
            this.rateCounts.Size = new System.Drawing.Size(292, 121);
            this.rateCounts.TabIndex = 13;
            // 
            // pressureCounts
            // 
            this.pressureCounts.Location = new System.Drawing.Point(19, 296);
            this.pressureCounts.Name = "pressureCounts";
            this.pressureCounts.Size = new System.Drawing.Size(292, 119);
            this.pressureCounts.TabIndex = 14;
            // 
            // accelTempCounts
            // 
            this.accelTempCounts.Location = new System.Drawing.Point(19, 421);
            this.accelTempCounts.Name = "accelTempCounts";
            this.accelTempCounts.Size = new System.Drawing.Size(292, 148);
            this.accelTempCounts.TabIndex = 16;
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(317, 47);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(213, 243);
            this.bitDataControl1.TabIndex = 17;
            // 
            // rateTempCounts
            // 
            this.rateTempCounts.Location = new System.Drawing.Point(317, 296);
            this.rateTempCounts.Name = "rateTempCounts";
            this.rateTempCounts.Size = new System.Drawing.Size(292, 148);
            this.rateTempCounts.TabIndex = 18;
            // 
            // pressureTempCounts
            // 
            this.pressureTempCounts.Location = new System.Drawing.Point(317, 450);
            this.pressureTempCounts.Name = "pressureTempCounts";
            this.pressureTempCounts.Size = new System.Drawing.Size(292, 89);
            this.pressureTempCounts.TabIndex = 19;
            // 
            // Factory5PacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.pressureTempCounts);
            this.Controls.Add(this.rateTempCounts);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.accelTempCounts);
            this.Controls.Add(this.pressureCounts);
            this.Controls.Add(this.rateCounts);
            this.Controls.Add(this.accelCounts);
            this.Controls.Add(this.lblFact5);
            this.Name = "Factory5PacketCtl";
            this.Size = new System.Drawing.Size(713, 572);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Label lblFact5;
        private navView.dataPacketUserControls.genericDataControlXYZ accelCounts;
        private navView.dataPacketUserControls.genericDataControlXYZ rateCounts;
        private navView.dataPacketUserControls.genericDataControlXYZ pressureCounts;
        private navView.dataPacketUserControls.genericDataControlXYZ accelTempCounts;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
        private navView.dataPacketUserControls.genericDataControlXYZ rateTempCounts;
        private navView.dataPacketUserControls.genericDataControlXYZ pressureTempCounts;
    }
}
