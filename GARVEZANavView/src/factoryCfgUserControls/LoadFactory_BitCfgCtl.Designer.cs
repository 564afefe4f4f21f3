namespace GARVEZA.NavView.factoryCfgUserControls
{
    partial class LoadFactory_BitCfgCtl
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
            this.bitDataCtlComm = new navView.dataPacketUserControls.BITDataControl();
            this.bitDataCtlSensor = new navView.dataPacketUserControls.BITDataControl();
            this.bitDataCtlSW = new navView.dataPacketUserControls.BITDataControl();
            this.bitDataCtlHW = new navView.dataPacketUserControls.BITDataControl();
            this.SuspendLayout();
            // 
            // bitDataCtlComm
            // 
            this.bitDataCtlComm.Location = new System.Drawing.Point(3, 322);
            this.bitDataCtlComm.Name = "bitDataCtlComm";
            this.bitDataCtlComm.Size = new System.Drawing.Size(202, 57);
            this.bitDataCtlComm.TabIndex = 7;
            this.bitDataCtlComm.bitDataChanged += new navView.dataPacketUserControls.checkBox_CheckChanged(this.bitDataCtlComm_bitDataChanged);
            // 
            // bitDataCtlSensor
            // 
            this.bitDataCtlSensor.Location = new System.Drawing.Point(3, 247);
            this.bitDataCtlSensor.Name = "bitDataCtlSensor";
            this.bitDataCtlSensor.Size = new System.Drawing.Size(203, 76);
            this.bitDataCtlSensor.TabIndex = 5;
            this.bitDataCtlSensor.bitDataChanged += new navView.dataPacketUserControls.checkBox_CheckChanged(this.bitDataCtlSensor_bitDataChanged);
            // 
            // bitDataCtlSW
            // 
            this.bitDataCtlSW.Location = new System.Drawing.Point(2, 133);
            this.bitDataCtlSW.Name = "bitDataCtlSW";
            this.bitDataCtlSW.Size = new System.Drawing.Size(204, 133);
            this.bitDataCtlSW.TabIndex = 3;
            this.bitDataCtlSW.bitDataChanged += new navView.dataPacketUserControls.checkBox_CheckChanged(this.bitDataCtlSW_bitDataChanged);
            // 
            // bitDataCtlHW
            // 
            this.bitDataCtlHW.Location = new System.Drawing.Point(3, 0);
            this.bitDataCtlHW.Name = "bitDataCtlHW";
            this.bitDataCtlHW.Size = new System.Drawing.Size(204, 124);
            this.bitDataCtlHW.TabIndex = 1;
            this.bitDataCtlHW.bitDataChanged += new navView.dataPacketUserControls.checkBox_CheckChanged(this.bitDataCtlHW_bitDataChanged);
            // 
            // LoadFactory_BitCfgCtl
            // 
            this.AccessibleName = "Bit Configuration";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.bitDataCtlComm);
            this.Controls.Add(this.bitDataCtlSensor);
            this.Controls.Add(this.bitDataCtlSW);
            this.Controls.Add(this.bitDataCtlHW);
            this.Name = "LoadFactory_BitCfgCtl";
            this.Size = new System.Drawing.Size(214, 382);
            this.ResumeLayout(false);

        }

        #endregion

        private navView.dataPacketUserControls.BITDataControl bitDataCtlHW;
        private navView.dataPacketUserControls.BITDataControl bitDataCtlSW;
        private navView.dataPacketUserControls.BITDataControl bitDataCtlSensor;
        private navView.dataPacketUserControls.BITDataControl bitDataCtlComm;


    }
}
