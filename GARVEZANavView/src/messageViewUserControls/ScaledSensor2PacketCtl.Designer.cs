namespace GARVEZA.NavView.messageViewUserControls
{
    partial class ScaledSensor2PacketCtl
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
            this.lblFactory2 = new System.Windows.Forms.Label();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.packetCountDataControl1 = new navView.dataPacketUserControls.packetCountDataControl();
            this.genericDataControl_deltaAng = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.genericDataControl_deltaVel = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // lblFactory2
            // 
            this.lblFactory2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFactory2.Location = new System.Drawing.Point(16, 8);
            this.lblFactory2.Name = "lblFactory2";
            this.lblFactory2.Size = new System.Drawing.Size(216, 20);
            this.lblFactory2.TabIndex = 6;
            this.lblFactory2.Text = "Scaled Sensor 2 Packet";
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
            // genericDataControl_deltaAng
            // 
            this.genericDataControl_deltaAng.Location = new System.Drawing.Point(19, 166);
            this.genericDataControl_deltaAng.Name = "genericDataControl_deltaAng";
            this.genericDataControl_deltaAng.Size = new System.Drawing.Size(260, 123);
            this.genericDataControl_deltaAng.TabIndex = 8;
            // 
            // genericDataControl_deltaVel
            // 
            this.genericDataControl_deltaVel.Location = new System.Drawing.Point(19, 45);
            this.genericDataControl_deltaVel.Name = "genericDataControl_deltaVel";
            this.genericDataControl_deltaVel.Size = new System.Drawing.Size(260, 115);
            this.genericDataControl_deltaVel.TabIndex = 7;
            // 
            // ScaledSensor2PacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.packetCountDataControl1);
            this.Controls.Add(this.genericDataControl_deltaAng);
            this.Controls.Add(this.genericDataControl_deltaVel);
            this.Controls.Add(this.lblFactory2);
            this.Name = "ScaledSensor2PacketCtl";
            this.Size = new System.Drawing.Size(621, 378);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblFactory2;
        private navView.dataPacketUserControls.genericDataControlXYZ genericDataControl_deltaVel;
        private navView.dataPacketUserControls.genericDataControlXYZ genericDataControl_deltaAng;
        private navView.dataPacketUserControls.packetCountDataControl packetCountDataControl1;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
    }
}
