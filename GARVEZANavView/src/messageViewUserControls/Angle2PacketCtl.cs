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
    public class Angle2PacketCtl : UserControl , engUnitInerface {
        private navView.dataPacketUserControls.angRateDataControl angRateDataControl1;
        private navView.dataPacketUserControls.accelDataControl accelDataControl1;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
        private Label lblAngle2;
        private navView.dataPacketUserControls.angleTrueDataControl angleTrueDataControl1;
        private navView.dataPacketUserControls.tempDataControl tempDataControl1;
        private navView.dataPacketUserControls.timeDataControl timeDataControl1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Angle2PacketCtl() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            tempDataControl1.setTitle("Rate Temps");
            tempDataControl1.setLabels("X", "Y", "Z");

            bitDataControl1.setBitsInvisible();
            int i;
            String s;
            int row = 0;
            for (i = 0; i < 16; i++) {
                s = navViewLib.masterBitStatusEnumToString(i);
                if (s != "reserved") {
                    bitDataControl1.setLabel(i, s, row++);
                }
            }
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
        private void InitializeComponent() {
            this.angRateDataControl1 = new navView.dataPacketUserControls.angRateDataControl();
            this.accelDataControl1 = new navView.dataPacketUserControls.accelDataControl();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.lblAngle2 = new System.Windows.Forms.Label();
            this.angleTrueDataControl1 = new navView.dataPacketUserControls.angleTrueDataControl();
            this.tempDataControl1 = new navView.dataPacketUserControls.tempDataControl();
            this.timeDataControl1 = new navView.dataPacketUserControls.timeDataControl();
            this.SuspendLayout();
            // 
            // angRateDataControl1
            // 
            this.angRateDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.angRateDataControl1.Location = new System.Drawing.Point(244, 40);
            this.angRateDataControl1.Name = "angRateDataControl1";
            this.angRateDataControl1.Size = new System.Drawing.Size(248, 136);
            this.angRateDataControl1.TabIndex = 1;
            // 
            // accelDataControl1
            // 
            this.accelDataControl1.Location = new System.Drawing.Point(16, 176);
            this.accelDataControl1.Name = "accelDataControl1";
            this.accelDataControl1.Size = new System.Drawing.Size(224, 132);
            this.accelDataControl1.TabIndex = 3;
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(503, 40);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(168, 268);
            this.bitDataControl1.TabIndex = 4;
            // 
            // lblAngle2
            // 
            this.lblAngle2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAngle2.Location = new System.Drawing.Point(16, 8);
            this.lblAngle2.Name = "lblAngle2";
            this.lblAngle2.Size = new System.Drawing.Size(160, 20);
            this.lblAngle2.TabIndex = 9;
            this.lblAngle2.Text = "Angle2 Packet";
            // 
            // angleTrueDataControl1
            // 
            this.angleTrueDataControl1.Location = new System.Drawing.Point(16, 40);
            this.angleTrueDataControl1.Name = "angleTrueDataControl1";
            this.angleTrueDataControl1.Size = new System.Drawing.Size(224, 136);
            this.angleTrueDataControl1.TabIndex = 11;
            // 
            // tempDataControl1
            // 
            this.tempDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempDataControl1.Location = new System.Drawing.Point(244, 176);
            this.tempDataControl1.Name = "tempDataControl1";
            this.tempDataControl1.Size = new System.Drawing.Size(255, 132);
            this.tempDataControl1.TabIndex = 10;
            // 
            // timeDataControl1
            // 
            this.timeDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeDataControl1.Location = new System.Drawing.Point(19, 314);
            this.timeDataControl1.Name = "timeDataControl1";
            this.timeDataControl1.Size = new System.Drawing.Size(221, 76);
            this.timeDataControl1.TabIndex = 12;
            // 
            // Angle2PacketCtl
            // 
            this.Controls.Add(this.timeDataControl1);
            this.Controls.Add(this.angleTrueDataControl1);
            this.Controls.Add(this.tempDataControl1);
            this.Controls.Add(this.lblAngle2);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.accelDataControl1);
            this.Controls.Add(this.angRateDataControl1);
            this.Name = "Angle2PacketCtl";
            this.Size = new System.Drawing.Size(686, 485);
            this.ResumeLayout(false);

        }
        #endregion

        public void ClearEngUnitDisplay() {
            angRateDataControl1.Clear();
            accelDataControl1.Clear();
            angleTrueDataControl1.Clear();
            tempDataControl1.Clear();
            bitDataControl1.Clear();
            tempDataControl1.Clear();
            timeDataControl1.Clear();
        }

        public void UpdateEngUnitDisplay(packet rxPacket){
            if (rxPacket == null) return;
            try {
                garvezaPacket_angle2 aUnitPacket = new garvezaPacket_angle2(rxPacket);

                angleTrueDataControl1.textBox_roll.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_ROLL).ToString("f3");
                angleTrueDataControl1.textBox_pitch.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_PITCH).ToString("f3");
                angleTrueDataControl1.textBox_yaw.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_YAW_TRUE).ToString("f3");

                angRateDataControl1.textBox_x.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString("f3");
                angRateDataControl1.textBox_y.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString("f3");
                angRateDataControl1.textBox_z.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString("f3");

                accelDataControl1.textBox_x.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL).ToString("f4");
                accelDataControl1.textBox_y.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL).ToString("f4");
                accelDataControl1.textBox_z.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL).ToString("f4");

                tempDataControl1.textBox_x.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP).ToString("f3");
                tempDataControl1.textBox_y.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_Y_RATE_TEMP).ToString("f3");
                tempDataControl1.textBox_z.Text = aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_Z_RATE_TEMP).ToString("f3");

                timeDataControl1.textBox_x.Text=aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_TIME_ITOW).ToString("g");
                bitDataControl1.setBITS((ushort)aUnitPacket.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));

            } catch (InvalidBasePacketException ) {
                return; // catch the error here. Should not happen before callback
            }

        }


    }
}
