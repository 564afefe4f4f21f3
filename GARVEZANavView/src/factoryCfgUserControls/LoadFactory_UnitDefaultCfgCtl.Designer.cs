namespace GARVEZA.NavView.factoryCfgUserControls
{
    partial class LoadFactory_UnitDefaultCfgCtl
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
            this.childUserCtl_OrientExt = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_Orient();
            this.childUserCtl_adcAndOffsetFields = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_adcAndOffsetData();
            this.childUserCtl_SetMagBiasExt1 = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_SetMagBias();
            this.childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1 = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_HdgTrackOffsetAndTurnSwitchThreshold();
            this.childUserCtl_GPSFields1 = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_GPSFields();
            this.childUserCtl_SetMagBias1 = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_SetMagBias();
            this.childUserCtl_Orient1 = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_Orient();
            this.childUserCtl_UserBehavior1 = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_UserBehavior();
            this.childUserCtl_FilterClocks1 = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_FilterClocks();
            this.childUserCtl_PowerupSettings1 = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_PowerupSettings();
            this.SuspendLayout();
            // 
            // childUserCtl_OrientExt
            // 
            this.childUserCtl_OrientExt.Location = new System.Drawing.Point(251, 62);
            this.childUserCtl_OrientExt.Name = "childUserCtl_OrientExt";
            this.childUserCtl_OrientExt.Size = new System.Drawing.Size(221, 60);
            this.childUserCtl_OrientExt.TabIndex = 9;
            this.childUserCtl_OrientExt.orientChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ValidateOrientDelegate(this.childUserCtl_OrientExt_orientChanged);
            // 
            // childUserCtl_adcAndOffsetFields
            // 
            this.childUserCtl_adcAndOffsetFields.Location = new System.Drawing.Point(484, 0);
            this.childUserCtl_adcAndOffsetFields.Name = "childUserCtl_adcAndOffsetFields";
            this.childUserCtl_adcAndOffsetFields.Size = new System.Drawing.Size(239, 112);
            this.childUserCtl_adcAndOffsetFields.TabIndex = 8;
            this.childUserCtl_adcAndOffsetFields.adcAndExtMagChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.adcAndExtMagDelegate(this.childUserCtl_adcAndOffsetsChanged);
            // 
            // childUserCtl_SetMagBiasExt1
            // 
            this.childUserCtl_SetMagBiasExt1.Location = new System.Drawing.Point(488, 111);
            this.childUserCtl_SetMagBiasExt1.Name = "childUserCtl_SetMagBiasExt1";
            this.childUserCtl_SetMagBiasExt1.Size = new System.Drawing.Size(235, 267);
            this.childUserCtl_SetMagBiasExt1.TabIndex = 7;
            this.childUserCtl_SetMagBiasExt1.magBiasSettingChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.setMagBiasDelegate(this.childUserCtl_SetMagBiasExt1_magBiasSettingChanged);
            // 
            // childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1
            // 
            this.childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1.Location = new System.Drawing.Point(3, 319);
            this.childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1.Name = "childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1";
            this.childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1.Size = new System.Drawing.Size(246, 59);
            this.childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1.TabIndex = 6;
            this.childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1.hdgTrackOffsetOrTurnSwitchThresholdChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.hdgTrackOffsetAndTurnSwitchThresholdDelegate(this.childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1_hdgTrackOffsetOrTurnSwitchThresholdChanged);
            // 
            // childUserCtl_GPSFields1
            // 
            this.childUserCtl_GPSFields1.Location = new System.Drawing.Point(3, 117);
            this.childUserCtl_GPSFields1.Name = "childUserCtl_GPSFields1";
            this.childUserCtl_GPSFields1.Size = new System.Drawing.Size(242, 86);
            this.childUserCtl_GPSFields1.TabIndex = 5;
            this.childUserCtl_GPSFields1.gpsFieldsChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ValidateGPSFieldsDelegate(this.childUserCtl_GPSFields1_gpsFieldsChanged);
            // 
            // childUserCtl_SetMagBias1
            // 
            this.childUserCtl_SetMagBias1.Location = new System.Drawing.Point(251, 249);
            this.childUserCtl_SetMagBias1.Name = "childUserCtl_SetMagBias1";
            this.childUserCtl_SetMagBias1.Size = new System.Drawing.Size(231, 216);
            this.childUserCtl_SetMagBias1.TabIndex = 4;
            this.childUserCtl_SetMagBias1.magBiasSettingChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.setMagBiasDelegate(this.childUserCtl_SetMagBias1_magBiasSettingChanged);
            // 
            // childUserCtl_Orient1
            // 
            this.childUserCtl_Orient1.Location = new System.Drawing.Point(251, 0);
            this.childUserCtl_Orient1.Name = "childUserCtl_Orient1";
            this.childUserCtl_Orient1.Size = new System.Drawing.Size(221, 60);
            this.childUserCtl_Orient1.TabIndex = 3;
            this.childUserCtl_Orient1.orientChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ValidateOrientDelegate(this.childUserCtl_Orient1_orientChanged);
            // 
            // childUserCtl_UserBehavior1
            // 
            this.childUserCtl_UserBehavior1.Location = new System.Drawing.Point(251, 128);
            this.childUserCtl_UserBehavior1.Name = "childUserCtl_UserBehavior1";
            this.childUserCtl_UserBehavior1.Size = new System.Drawing.Size(221, 115);
            this.childUserCtl_UserBehavior1.TabIndex = 2;
            this.childUserCtl_UserBehavior1.userBehaviorChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChangeUserBehaviorDelegate(this.childUserCtl_UserBehavior1_userBehaviorChanged);
            // 
            // childUserCtl_FilterClocks1
            // 
            this.childUserCtl_FilterClocks1.Location = new System.Drawing.Point(3, 207);
            this.childUserCtl_FilterClocks1.Name = "childUserCtl_FilterClocks1";
            this.childUserCtl_FilterClocks1.Size = new System.Drawing.Size(242, 112);
            this.childUserCtl_FilterClocks1.TabIndex = 1;
            this.childUserCtl_FilterClocks1.filterClocksChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChangeFilterClocksDelegate(this.childUserCtl_FilterClocks1_filterClocksChanged);
            // 
            // childUserCtl_PowerupSettings1
            // 
            this.childUserCtl_PowerupSettings1.Location = new System.Drawing.Point(3, 0);
            this.childUserCtl_PowerupSettings1.Name = "childUserCtl_PowerupSettings1";
            this.childUserCtl_PowerupSettings1.Size = new System.Drawing.Size(242, 112);
            this.childUserCtl_PowerupSettings1.TabIndex = 0;
            this.childUserCtl_PowerupSettings1.powerupSettingsChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ValidatePowerupSettingDelegate(this.childUserCtl_PowerupSettings1_powerupSettingsChanged);
            // 
            // LoadFactory_UnitDefaultCfgCtl
            // 
            this.AccessibleName = "Unit Default Configuration";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.childUserCtl_OrientExt);
            this.Controls.Add(this.childUserCtl_adcAndOffsetFields);
            this.Controls.Add(this.childUserCtl_SetMagBiasExt1);
            this.Controls.Add(this.childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1);
            this.Controls.Add(this.childUserCtl_GPSFields1);
            this.Controls.Add(this.childUserCtl_SetMagBias1);
            this.Controls.Add(this.childUserCtl_Orient1);
            this.Controls.Add(this.childUserCtl_UserBehavior1);
            this.Controls.Add(this.childUserCtl_FilterClocks1);
            this.Controls.Add(this.childUserCtl_PowerupSettings1);
            this.Name = "LoadFactory_UnitDefaultCfgCtl";
            this.Size = new System.Drawing.Size(750, 475);
            this.ResumeLayout(false);

        }

        #endregion

        private ChildUserCtls.ChildUserCtl_PowerupSettings childUserCtl_PowerupSettings1;
        private ChildUserCtls.ChildUserCtl_FilterClocks childUserCtl_FilterClocks1;
        private ChildUserCtls.ChildUserCtl_UserBehavior childUserCtl_UserBehavior1;
        private ChildUserCtls.ChildUserCtl_Orient childUserCtl_Orient1;
        private ChildUserCtls.ChildUserCtl_SetMagBias childUserCtl_SetMagBias1;
        private ChildUserCtls.ChildUserCtl_GPSFields childUserCtl_GPSFields1;
        private ChildUserCtls.ChildUserCtl_HdgTrackOffsetAndTurnSwitchThreshold childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1;
        private ChildUserCtls.ChildUserCtl_SetMagBias childUserCtl_SetMagBiasExt1;
        private ChildUserCtls.ChildUserCtl_adcAndOffsetData childUserCtl_adcAndOffsetFields;
        private ChildUserCtls.ChildUserCtl_Orient childUserCtl_OrientExt;
    }
}
