namespace GARVEZA.NavView.messageViewUserControls
{
    partial class Factory4PacketCtl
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
            this.lblFact3 = new System.Windows.Forms.Label();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.accelExtTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.magCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.accelExtCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.magTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // lblFact3
            // 
            this.lblFact3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFact3.Location = new System.Drawing.Point(16, 8);
            this.lblFact3.Name = "lblFact3";
            this.lblFact3.Size = new System.Drawing.Size(160, 20);
            this.lblFact3.TabIndex = 9;
            this.lblFact3.Text = "Factory Raw 4 Packet";
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(320, 33);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(213, 248);
            this.bitDataControl1.TabIndex = 10;
            // 
            // accelExtTempCounts
            // 
            this.accelExtTempCounts.Location = new System.Drawing.Point(17, 287);
            this.accelExtTempCounts.Name = "accelExtTempCounts";
            this.accelExtTempCounts.Size = new System.Drawing.Size(288, 118);
            this.accelExtTempCounts.TabIndex = 2;
            // 
            // magCounts
            // 
            this.magCounts.Location = new System.Drawing.Point(17, 158);
            this.magCounts.Name = "magCounts";
            this.magCounts.Size = new System.Drawing.Size(288, 123);
            this.magCounts.TabIndex = 1;
            // 
            // accelExtCounts
            // 
            this.accelExtCounts.Location = new System.Drawing.Point(17, 33);
            this.accelExtCounts.Name = "accelExtCounts";
            this.accelExtCounts.Size = new System.Drawing.Size(288, 119);
            this.accelExtCounts.TabIndex = 0;
            // 
            // magTempCounts
            // 
            this.magTempCounts.Location = new System.Drawing.Point(320, 287);
            this.magTempCounts.Name = "magTempCounts";
            this.magTempCounts.Size = new System.Drawing.Size(288, 146);
            this.magTempCounts.TabIndex = 11;
            // 
            // Factory4PacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.magTempCounts);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.lblFact3);
            this.Controls.Add(this.accelExtTempCounts);
            this.Controls.Add(this.magCounts);
            this.Controls.Add(this.accelExtCounts);
            this.Name = "Factory3PacketCtl";
            this.Size = new System.Drawing.Size(702, 450);
            this.ResumeLayout(false);
        }

        #endregion

        private navView.dataPacketUserControls.genericDataControlXYZ accelExtCounts;
        private navView.dataPacketUserControls.genericDataControlXYZ magCounts;
        private navView.dataPacketUserControls.genericDataControlXYZ accelExtTempCounts;
        public System.Windows.Forms.Label lblFact3;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
        private navView.dataPacketUserControls.genericDataControlXYZ magTempCounts;
    }
}
