using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using Garveza.packetLib;
#if USE_NAV_ENGINE || USE_LE_ENGINE
using GARVEZANavEngineLib;
#endif


namespace GARVEZA.NavView.messageViewUserControls {
    public class Angle3PacketCtl : UserControl,   engUnitInerface {
        private navView.dataPacketUserControls.angRateDataControl angRateDataControl1;
        private navView.dataPacketUserControls.accelDataControl accelDataControl1;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
        private Label lblTitle;
        private navView.dataPacketUserControls.angleMagDataControl angleMagDataControl1;
        private navView.dataPacketUserControls.genericDataControlXYZ airspeedDataControl;
        private navView.dataPacketUserControls.genericDataControlXYZ AltitudeDataControl;
        private navView.dataPacketUserControls.genericDataControlXYZ MiscDataControl;
        private navView.dataPacketUserControls.genericDataControlXYZ baroDataCtl;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public Angle3PacketCtl() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            airspeedDataControl.setNumValues(3);
            airspeedDataControl.setTitle("Airspeed");
            airspeedDataControl.setLabel("True airspeed", "Cal airspeed", "Airspeed Rate");
            airspeedDataControl.setUnits("m/s", "m/s", "m/s^2", "");

            AltitudeDataControl.setTitle("Altitude");
            AltitudeDataControl.setNumValues(4);
            AltitudeDataControl.setLabel("Corrected Alt", "Pressure Alt", "Density Alt", "Altitude Rate");
            AltitudeDataControl.setUnits("m", "m", "m", "m/s");

            MiscDataControl.setTitle("Misc Values");
            MiscDataControl.setNumValues(3);
            MiscDataControl.setLabel("Slip Skid", "OAT", "Timer");
            MiscDataControl.setUnits("Rad", "Deg C", "ms", "");

            baroDataCtl.setTitle("Altitude Input");
            baroDataCtl.setNumValues(1);
            baroDataCtl.setLabel("Baro Corr");
            baroDataCtl.setUnits("inHg");

            bitDataControl1.setBitsInvisible();
            int i;
            String s;
            int row = 0;
            for (i = 0; i < 16; i++) {
                s = navViewLib.masterBitStatusTopEnumToString(i);
                if (s != "reserved") {
                    bitDataControl1.setLabel(i, s, row++);
                }
            }
        
        }
        public void setTitle(string newTitle) {
             lblTitle.Text = newTitle;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent(){
            this.lblTitle = new System.Windows.Forms.Label();
            this.baroDataCtl = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.MiscDataControl = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.AltitudeDataControl = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.airspeedDataControl = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.angleMagDataControl1 = new navView.dataPacketUserControls.angleMagDataControl();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.accelDataControl1 = new navView.dataPacketUserControls.accelDataControl();
            this.angRateDataControl1 = new navView.dataPacketUserControls.angRateDataControl();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(16, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(160, 20);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "Angle3 Packet";
            // 
            // baroDataCtl
            // 
            this.baroDataCtl.Location = new System.Drawing.Point(517, 304);
            this.baroDataCtl.Name = "baroDataCtl";
            this.baroDataCtl.Size = new System.Drawing.Size(257, 60);
            this.baroDataCtl.TabIndex = 19;
            // 
            // MiscDataControl
            // 
            this.MiscDataControl.Location = new System.Drawing.Point(517, 370);
            this.MiscDataControl.Name = "MiscDataControl";
            this.MiscDataControl.Size = new System.Drawing.Size(256, 116);
            this.MiscDataControl.TabIndex = 17;
            // 
            // AltitudeDataControl
            // 
            this.AltitudeDataControl.Location = new System.Drawing.Point(246, 304);
            this.AltitudeDataControl.Name = "AltitudeDataControl";
            this.AltitudeDataControl.Size = new System.Drawing.Size(265, 141);
            this.AltitudeDataControl.TabIndex = 15;
            // 
            // airspeedDataControl
            // 
            this.airspeedDataControl.Location = new System.Drawing.Point(246, 176);
            this.airspeedDataControl.Name = "airspeedDataControl";
            this.airspeedDataControl.Size = new System.Drawing.Size(265, 132);
            this.airspeedDataControl.TabIndex = 14;
            // 
            // angleMagDataControl1
            // 
            this.angleMagDataControl1.Location = new System.Drawing.Point(16, 40);
            this.angleMagDataControl1.Name = "angleMagDataControl1";
            this.angleMagDataControl1.Size = new System.Drawing.Size(222, 130);
            this.angleMagDataControl1.TabIndex = 18;
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(517, 40);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(168, 258);
            this.bitDataControl1.TabIndex = 4;
            // 
            // accelDataControl1
            // 
            this.accelDataControl1.Location = new System.Drawing.Point(16, 176);
            this.accelDataControl1.Name = "accelDataControl1";
            this.accelDataControl1.Size = new System.Drawing.Size(224, 132);
            this.accelDataControl1.TabIndex = 3;
            // 
            // angRateDataControl1
            // 
            this.angRateDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.angRateDataControl1.Location = new System.Drawing.Point(244, 40);
            this.angRateDataControl1.Name = "angRateDataControl1";
            this.angRateDataControl1.Size = new System.Drawing.Size(267, 130);
            this.angRateDataControl1.TabIndex = 1;
            // 
            // Angle3PacketCtl
            // 
            this.Controls.Add(this.baroDataCtl);
            this.Controls.Add(this.MiscDataControl);
            this.Controls.Add(this.AltitudeDataControl);
            this.Controls.Add(this.airspeedDataControl);
            this.Controls.Add(this.angleMagDataControl1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.accelDataControl1);
            this.Controls.Add(this.angRateDataControl1);
            this.Name = "Angle3PacketCtl";
            this.Size = new System.Drawing.Size(786, 501);
            this.ResumeLayout(false);

        }
        #endregion

        public void ClearEngUnitDisplay() {
            angleMagDataControl1.Clear();
            angRateDataControl1.Clear();
            accelDataControl1.Clear();

            airspeedDataControl.Clear();
            AltitudeDataControl.Clear();
            MiscDataControl.Clear();
            baroDataCtl.Clear();
            
        }

        public void UpdateEngUnitDisplay(packet rxPacket){
            if (rxPacket == null) return;
            try {
                garvezaPacket_angle3 aUnitPacket = new garvezaPacket_angle3(rxPacket);

                angleMagDataControl1.textBox_roll.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_ROLL).ToString("f3");
                angleMagDataControl1.textBox_pitch.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_PITCH).ToString("f3");
                angleMagDataControl1.textBox_yaw.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_YAW).ToString("f3");

                angRateDataControl1.textBox_x.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString("f3");
                angRateDataControl1.textBox_y.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString("f3");
                angRateDataControl1.textBox_z.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString("f3");

                accelDataControl1.textBox_x.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString("f4");
                accelDataControl1.textBox_y.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString("f4");
                accelDataControl1.textBox_z.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4");

                airspeedDataControl.setValues(aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_AIRSPEED_TRUE).ToString("f3"),
                aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_AIRSPEED_CALIBRATED).ToString("f3"),
                aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_AIRSPEED_RATE).ToString("f3"));

                AltitudeDataControl.setValues(aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_ALTITUDE_CORRECTED).ToString("f3"),
                                            aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_ALTITUDE_PRESSURE).ToString("f3"),
                                            aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_ALTITUDE_DENSITY).ToString("f3"),
                                            aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_ALTITUDE_RATE).ToString("f3"));

                MiscDataControl.setValues(aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_SLIP_SKID).ToString("f3"),
                    aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_OAT).ToString("f2"),
                    aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_TIMER).ToString("g"));
                baroDataCtl.setValues(aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_BARO_CORR).ToString("f3"));

                bitDataControl1.setBITS((ushort)aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS_TOP));

            } catch (InvalidBasePacketException ) {
                return; // catch the error here. Should not happen before callback
            }

        
        }

    }
}
