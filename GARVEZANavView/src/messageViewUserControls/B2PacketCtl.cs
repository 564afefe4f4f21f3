/*
 * Shows one decoded B2 packet. The constructor sets up four value panels, UpdateEngUnitDisplay
 * reads five fields through garvezaPacket_b2 and writes them with three decimals, and
 * ClearEngUnitDisplay blanks them. Unlike the B1 control, there is no bit-status panel and no yaw
 * or Y acceleration.
 */
using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	/// <summary>
	/// Summary description for B2PacketCtl.
	/// </summary>
	public class B2PacketCtl : System.Windows.Forms.UserControl, engUnitInerface
	{
		System.ComponentModel.IContainer components;

		public B2PacketCtl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The value counts (2, 1, 1, 1) match the number of strings each panel receives in
            // UpdateEngUnitDisplay, so changing a count means changing both places.
            Angles.setNumValues(2);
            Angles.setTitle("Angles");
            Angles.setUnits("deg");
            Angles.setLabel("Roll", "Pitch");

            AngleRate.setNumValues(1);
            AngleRate.setTitle("Angle Rate");
            AngleRate.setUnits("deg/s");
            AngleRate.setLabel("Z");

            Accels.setNumValues(1);
            Accels.setTitle("Accels");
            Accels.setUnits("g");
            Accels.setLabel("X");

            ITOW.setNumValues(1);
            ITOW.setTitle("Gps ITOW");
            ITOW.setUnits("ms");

		}

		#region engUnitInterface implementation
		public void ClearEngUnitDisplay() 
		{
            Angles.Clear();
            AngleRate.Clear();
            Accels.Clear();
            ITOW.Clear();
		}

		public void UpdateEngUnitDisplay(packet rxPacket)
		{
          // A null packet returns without touching the display, so the last values remain.
          if (rxPacket == null)
            return;

          // Fields are read through the B2-specific wrapper built from the received packet.
          garvezaPacket_b2  rxGarvezaPacket = new garvezaPacket_b2(rxPacket);
          
          double value0 = rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_ROLL);  // uses common accessor.
          double value1 = rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_PITCH);  // uses common accessor.
          double value2 = rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_Z_ANG_RATE);  // uses common accessor.
          double value3 = rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_X_ACCEL);  // uses common accessor.
          double value4 = rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_GPS_ITOW);  // uses common accessor.
          
          // Each value is formatted to three fixed decimals; for example, 0.5 becomes "0.500".
          Angles.setValues(value0.ToString("f3"), value1.ToString("f3"));
          AngleRate.setValues(value2.ToString("f3"));
          Accels.setValues(value3.ToString("f3"));
          ITOW.setValues(value4.ToString("f3"));
		}
		#endregion 


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on explicit disposal; base disposal runs
			// either way.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ITOW = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.lblB2 = new System.Windows.Forms.Label();
            this.Accels = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.AngleRate = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.Angles = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // ITOW
            // 
            this.ITOW.Location = new System.Drawing.Point(30, 255);
            this.ITOW.Name = "ITOW";
            this.ITOW.Size = new System.Drawing.Size(288, 52);
            this.ITOW.TabIndex = 22;
            // 
            // lblB2
            // 
            this.lblB2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblB2.Location = new System.Drawing.Point(16, 8);
            this.lblB2.Name = "lblB2";
            this.lblB2.Size = new System.Drawing.Size(160, 20);
            this.lblB2.TabIndex = 21;
            this.lblB2.Text = "B2 Packet";
            // 
            // Accels
            // 
            this.Accels.Location = new System.Drawing.Point(30, 198);
            this.Accels.Name = "Accels";
            this.Accels.Size = new System.Drawing.Size(288, 51);
            this.Accels.TabIndex = 20;
            // 
            // AngleRate
            // 
            this.AngleRate.Location = new System.Drawing.Point(30, 131);
            this.AngleRate.Name = "AngleRate";
            this.AngleRate.Size = new System.Drawing.Size(288, 61);
            this.AngleRate.TabIndex = 19;
            // 
            // Angles
            // 
            this.Angles.Location = new System.Drawing.Point(30, 41);
            this.Angles.Name = "Angles";
            this.Angles.Size = new System.Drawing.Size(288, 84);
            this.Angles.TabIndex = 18;
            // 
            // B2PacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ITOW);
            this.Controls.Add(this.lblB2);
            this.Controls.Add(this.Accels);
            this.Controls.Add(this.AngleRate);
            this.Controls.Add(this.Angles);
            this.Name = "B2PacketCtl";
            this.Size = new System.Drawing.Size(543, 371);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// These are created in InitializeComponent and are null until it runs, so the
        /// constructor's setup calls must follow it.
        /// </summary>
        private navView.dataPacketUserControls.genericDataControlXYZ ITOW;
        public System.Windows.Forms.Label lblB2;
        private navView.dataPacketUserControls.genericDataControlXYZ Accels;
        private navView.dataPacketUserControls.genericDataControlXYZ AngleRate;
        private navView.dataPacketUserControls.genericDataControlXYZ Angles;
	}
}
