/*
 * Shows the decoded fields of a navigation 0 packet in a grid of child display controls, and
 * implements engUnitInerface so a caller can push packets into it or blank it. The constructor
 * builds the designer layout, then labels the built-in-test bit panel from a 16-entry status
 * table. UpdateEngUnitDisplay wraps each received packet in garvezaPacket_nav0, reads fields by
 * dataFieldEnum and writes them as formatted text. ClearEngUnitDisplay empties the same six child
 * controls, and the two methods share no state beyond those controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using Garveza.packetLib;
using NavGUI;

namespace GARVEZA.NavView.messageViewUserControls
{
    /// <summary>
    /// Summary description for Nav0PacketCtl.
    /// </summary>
    public class Nav0PacketCtl : System.Windows.Forms.UserControl, engUnitInerface
    {
        /// <summary>
        /// Child panels filled by UpdateEngUnitDisplay; ClearEngUnitDisplay must clear each of
        /// them, or a panel keeps stale values.
        /// </summary>
        private navView.dataPacketUserControls.angleTrueDataControl angleTrueDataControl1;
        private navView.dataPacketUserControls.angRateDataControl angRateDataControl1;
        private navView.dataPacketUserControls.gpsItowDataControl gpsItowDataControl1;
        private navView.dataPacketUserControls.gpsDataControl gpsDataControl1;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
        private navView.dataPacketUserControls.velocityDataControl velocityDataControl1;
        private System.Windows.Forms.Label lblNav;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Nav0PacketCtl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Called once, before the labelling loop, so it acts on every bit before any label is
            // assigned.
            bitDataControl1.setBitsInvisible();
            int k;
            string bitDescrip;
            int c = 0;
            // k walks all 16 bit positions, the same width as the UInt16 later passed to setBITS,
            // while c counts only the kept bits so labels are packed without gaps; for example, if
            // bit 1 alone were reserved, bit 0 would go to slot 0 and bit 2 to slot 1.
            for (k = 0; k < 16; k++)
            {
                bitDescrip = navViewLib.masterBitStatusEnumToString(k);
                // A position whose description is exactly "reserved" gets no label and does not
                // advance c.
                if (bitDescrip != "reserved")
                {
                    bitDataControl1.setLabel(k, bitDescrip, c++);
                }
            }
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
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
        private void InitializeComponent()
        {
            this.lblNav = new System.Windows.Forms.Label();
            this.angleTrueDataControl1 = new navView.dataPacketUserControls.angleTrueDataControl();
            this.angRateDataControl1 = new navView.dataPacketUserControls.angRateDataControl();
            this.gpsItowDataControl1 = new navView.dataPacketUserControls.gpsItowDataControl();
            this.gpsDataControl1 = new navView.dataPacketUserControls.gpsDataControl();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.velocityDataControl1 = new navView.dataPacketUserControls.velocityDataControl();
            this.SuspendLayout();
            // 
            // lblNav
            // 
            this.lblNav.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblNav.Location = new System.Drawing.Point(16, 8);
            this.lblNav.Name = "lblNav";
            this.lblNav.Size = new System.Drawing.Size(144, 20);
            this.lblNav.TabIndex = 5;
            this.lblNav.Text = "Navigation 0 Packet";
            // 
            // angleTrueDataControl1
            // 
            this.angleTrueDataControl1.Location = new System.Drawing.Point(16, 40);
            this.angleTrueDataControl1.Name = "angleTrueDataControl1";
            this.angleTrueDataControl1.Size = new System.Drawing.Size(224, 136);
            this.angleTrueDataControl1.TabIndex = 6;
            // 
            // angRateDataControl1
            // 
            this.angRateDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.angRateDataControl1.Location = new System.Drawing.Point(244, 40);
            this.angRateDataControl1.Name = "angRateDataControl1";
            this.angRateDataControl1.Size = new System.Drawing.Size(244, 136);
            this.angRateDataControl1.TabIndex = 7;
            // 
            // gpsItowDataControl1
            // 
            this.gpsItowDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.gpsItowDataControl1.Location = new System.Drawing.Point(244, 312);
            this.gpsItowDataControl1.Name = "gpsItowDataControl1";
            this.gpsItowDataControl1.Size = new System.Drawing.Size(244, 72);
            this.gpsItowDataControl1.TabIndex = 9;
            // 
            // gpsDataControl1
            // 
            this.gpsDataControl1.Location = new System.Drawing.Point(244, 176);
            this.gpsDataControl1.Name = "gpsDataControl1";
            this.gpsDataControl1.Size = new System.Drawing.Size(244, 136);
            this.gpsDataControl1.TabIndex = 10;
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(492, 40);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(168, 272);
            this.bitDataControl1.TabIndex = 11;
            // 
            // velocityDataControl1
            // 
            this.velocityDataControl1.Location = new System.Drawing.Point(16, 176);
            this.velocityDataControl1.Name = "velocityDataControl1";
            this.velocityDataControl1.Size = new System.Drawing.Size(224, 136);
            this.velocityDataControl1.TabIndex = 12;
            // 
            // Nav0PacketCtl
            // 
            this.Controls.Add(this.velocityDataControl1);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.gpsDataControl1);
            this.Controls.Add(this.gpsItowDataControl1);
            this.Controls.Add(this.angRateDataControl1);
            this.Controls.Add(this.angleTrueDataControl1);
            this.Controls.Add(this.lblNav);
            this.Name = "Nav0PacketCtl";
            this.Size = new System.Drawing.Size(692, 396);
            this.ResumeLayout(false);

        }
        #endregion


        /***********************************************************
        // void ClearEngUnitDisplay()
        //-----------------------------------------------------------
        //
        //**********************************************************/
        public void ClearEngUnitDisplay()
        {
            angleTrueDataControl1.Clear();
            angRateDataControl1.Clear();
            velocityDataControl1.Clear();
            gpsDataControl1.Clear();
            bitDataControl1.Clear();
            gpsItowDataControl1.Clear();
        }


        /***********************************************************
        // void UpdateEngUnitDisplay()
        //-----------------------------------------------------------
        //
        //**********************************************************/
        public void UpdateEngUnitDisplay(packet rxPacket)
        {
            // A null packet returns at once and leaves the values already on screen, rather than
            // clearing them.
            if (rxPacket == null)
            {
                return;
            }
            // Any InvalidBasePacketException thrown in this block is swallowed without a message;
            // boxes written before it keep their new values and the rest keep their old ones.
            try
            {
                // Wrapping the packet is the first step in the try, so an
                // InvalidBasePacketException here leaves every field untouched.
                garvezaPacket_nav0 nav0Packet = new garvezaPacket_nav0(rxPacket);

                // Angles and rates use "f3", fixed point with three decimals, so 12.34567 shows as
                // "12.346".
                angleTrueDataControl1.textBox_roll.Text = nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_ROLL).ToString("f3");
                angleTrueDataControl1.textBox_pitch.Text = nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_PITCH).ToString("f3");
                angleTrueDataControl1.textBox_yaw.Text = nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_YAW_TRUE).ToString("f3");

                angRateDataControl1.textBox_x.Text = nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE).ToString("f3");
                angRateDataControl1.textBox_y.Text = nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE).ToString("f3");
                angRateDataControl1.textBox_z.Text = nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE).ToString("f3");


                // The velocity panel's x, y and z boxes hold the north, east and down components,
                // in that order.
                velocityDataControl1.textBox_x.Text = nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_N_VEL).ToString("f3");
                velocityDataControl1.textBox_y.Text = nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_E_VEL).ToString("f3");
                velocityDataControl1.textBox_z.Text = nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_D_VEL).ToString("f3");

                // Longitude goes in x and latitude in y, each with nine decimals; altitude in z
                // uses one decimal.
                gpsDataControl1.textBox_x.Text = nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_LONGITUDE).ToString("F9");
                gpsDataControl1.textBox_y.Text = nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_LATITUDE).ToString("F9");
                gpsDataControl1.textBox_z.Text = nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_ALTITUDE).ToString("F1");

                // The "g" general format prints the value without a fixed number of decimals.
                gpsItowDataControl1.textBox_x.Text = nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_GPS_ITOW).ToString("g");

                // The status value is cast to 16 bits, matching the 16 positions labelled in the
                // constructor.
                bitDataControl1.setBITS((UInt16)nav0Packet.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));

            }
            catch (InvalidBasePacketException)
            {
            }
                

        }


    }
}
