/*
 * Shows one Angle5 packet in engineering units on a single panel of child readouts. The
 * constructor first builds the layout through InitializeComponent. It then gives each generic
 * readout its title, value count, labels and units, and names the rows of the BIT readout. Callers
 * then pass each received packet to UpdateEngUnitDisplay, which decodes it through
 * garvezaPacket_angle5 and writes formatted text into the readouts, or call ClearEngUnitDisplay to
 * blank them. setTitle replaces the heading text at any time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;

using Garveza.packetLib;
using navView;
namespace GARVEZA.NavView.messageViewUserControls
{
  /// <summary>
  /// Holds no packet state of its own: every value shown lives only in the child controls, so each
  /// update overwrites what the previous packet left there.
  /// </summary>
  public class Angle5PacketCtl : System.Windows.Forms.UserControl, engUnitInerface
  {
    private navView.dataPacketUserControls.angleMagDataControl angleMagDataControl1;
    private navView.dataPacketUserControls.angRateDataControl angRateDataControl1;
    private navView.dataPacketUserControls.accelDataControl accelDataControl1;
    /// <summary>
    /// The six genericDataControlXYZ fields share one type and are told apart only by the title,
    /// value count, labels and units the constructor gives them.
    /// </summary>
    private navView.dataPacketUserControls.genericDataControlXYZ pressureDataControl;
    private navView.dataPacketUserControls.genericDataControlXYZ airspeedDataControl;
    private navView.dataPacketUserControls.genericDataControlXYZ altitudeDataControl;
    private navView.dataPacketUserControls.genericDataControlXYZ rateTempDataControl;
    private navView.dataPacketUserControls.genericDataControlXYZ accelTempDataControl;
    private navView.dataPacketUserControls.genericDataControlXYZ tempDataControl;
    private navView.dataPacketUserControls.timeDataControl timeDataControl1;
    /// <summary>
    /// BIT readout whose visible rows are chosen in the constructor and whose states are set from a
    /// 16-bit status word in UpdateEngUnitDisplay.
    /// </summary>
    private navView.dataPacketUserControls.BITDataControl bitDataControl1;
    private System.Windows.Forms.Label lblTitle;
    private navView.dataPacketUserControls.genericDataControlXYZ MagDataControl;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public Angle5PacketCtl()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
      // Each generic readout gets as many labels here as its value count, and UpdateEngUnitDisplay
      // passes the same number of values to setValues: two for pressures, one each for airspeed
      // and altitude, and three for the rest, so changing one count means changing all three
      // places.
      pressureDataControl.setTitle("Pressures");
      pressureDataControl.setNumValues(2);
      pressureDataControl.setLabel("static", "Dynamic");
      pressureDataControl.setUnits("kPa");

      airspeedDataControl.setNumValues(1);
      airspeedDataControl.setTitle("Airspeed");
      airspeedDataControl.setLabel("Calibrated airspeed");
      airspeedDataControl.setUnits("m/s");

      altitudeDataControl.setNumValues(1);
      altitudeDataControl.setTitle("Altitude");
      altitudeDataControl.setLabel("Altitude Pressure");
      altitudeDataControl.setUnits("m");

      rateTempDataControl.setTitle("Rate Temperature");
      rateTempDataControl.setNumValues(3);
      rateTempDataControl.setLabel("X", "Y", "Z");
      rateTempDataControl.setUnits("deg C");

      accelTempDataControl.setTitle("Accel Temperature");
      accelTempDataControl.setNumValues(3);
      accelTempDataControl.setLabel("X", "Y", "Z");
      accelTempDataControl.setUnits("deg C");

      tempDataControl.setTitle("Temperatures");
      tempDataControl.setNumValues(3);
      tempDataControl.setLabel("Static Pres", "Dynamic Pres", "OAT");
      tempDataControl.setUnits("deg C");

      MagDataControl.setTitle("Mags");
      MagDataControl.setNumValues(3);
      MagDataControl.setLabel("X", "Y", "Z");
      MagDataControl.setUnits("Gauss");

      // All BIT rows start hidden, and the loop below names only the bits whose label is not
      // "reserved".
      this.bitDataControl1.setBitsInvisible();
      int i;
      String bitLabel;
      int numOfBit = 0;
      // i walks the 16 bit positions of the status word, while numOfBit counts only named bits, so
      // named bits get consecutive rows: if bit 0 is named, bit 1 reserved and bit 2 named, bit 2
      // is passed row 1.
      for (i = 0; i < 16; i++) {
        bitLabel = navViewLib.masterBitStatusEnumToString(i);
        // The test is an exact, case-sensitive string match, so a label spelled any other way
        // still gets a row.
        if (bitLabel != "reserved")
          this.bitDataControl1.setLabel(i, bitLabel, numOfBit++);
      }
    }

    /// <summary>
    /// Overwrites the heading that InitializeComponent sets to "Angle5 Packet".
    /// </summary>
    public void setTitle(String newTitle)
    {
      this.lblTitle.Text = newTitle;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The container is disposed only on the explicit disposing path; base.Dispose then releases
      // the control and the children added to its Controls collection.
      if( disposing )
      {
        if (components != null) 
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.rateTempDataControl = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.timeDataControl1 = new navView.dataPacketUserControls.timeDataControl();
            this.tempDataControl = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.pressureDataControl = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.altitudeDataControl = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.airspeedDataControl = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.angleMagDataControl1 = new navView.dataPacketUserControls.angleMagDataControl();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.accelDataControl1 = new navView.dataPacketUserControls.accelDataControl();
            this.angRateDataControl1 = new navView.dataPacketUserControls.angRateDataControl();
            this.MagDataControl = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.accelTempDataControl = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(16, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(160, 20);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "Angle5 Packet";
            // 
            // rateTempDataControl
            // 
            this.rateTempDataControl.Location = new System.Drawing.Point(282, 431);
            this.rateTempDataControl.Name = "rateTempDataControl";
            this.rateTempDataControl.Size = new System.Drawing.Size(262, 121);
            this.rateTempDataControl.TabIndex = 22;
            // 
            // timeDataControl1
            // 
            this.timeDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeDataControl1.Location = new System.Drawing.Point(15, 516);
            this.timeDataControl1.Name = "timeDataControl1";
            this.timeDataControl1.Size = new System.Drawing.Size(262, 76);
            this.timeDataControl1.TabIndex = 21;
            // 
            // tempDataControl
            // 
            this.tempDataControl.Location = new System.Drawing.Point(530, 40);
            this.tempDataControl.Name = "tempDataControl";
            this.tempDataControl.Size = new System.Drawing.Size(262, 111);
            this.tempDataControl.TabIndex = 20;
            // 
            // pressureDataControl
            // 
            this.pressureDataControl.Location = new System.Drawing.Point(14, 359);
            this.pressureDataControl.Name = "pressureDataControl";
            this.pressureDataControl.Size = new System.Drawing.Size(262, 91);
            this.pressureDataControl.TabIndex = 17;
            // 
            // altitudeDataControl
            // 
            this.altitudeDataControl.Location = new System.Drawing.Point(15, 451);
            this.altitudeDataControl.Name = "altitudeDataControl";
            this.altitudeDataControl.Size = new System.Drawing.Size(261, 63);
            this.altitudeDataControl.TabIndex = 15;
            // 
            // airspeedDataControl
            // 
            this.airspeedDataControl.Location = new System.Drawing.Point(15, 298);
            this.airspeedDataControl.Name = "airspeedDataControl";
            this.airspeedDataControl.Size = new System.Drawing.Size(262, 61);
            this.airspeedDataControl.TabIndex = 14;
            // 
            // angleMagDataControl1
            // 
            this.angleMagDataControl1.Location = new System.Drawing.Point(16, 40);
            this.angleMagDataControl1.Name = "angleMagDataControl1";
            this.angleMagDataControl1.Size = new System.Drawing.Size(222, 130);
            this.angleMagDataControl1.TabIndex = 18;
            this.angleMagDataControl1.Load += new System.EventHandler(this.angleMagDataControl1_Load);
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(550, 176);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(168, 258);
            this.bitDataControl1.TabIndex = 4;
            // 
            // accelDataControl1
            // 
            this.accelDataControl1.Location = new System.Drawing.Point(284, 176);
            this.accelDataControl1.Name = "accelDataControl1";
            this.accelDataControl1.Size = new System.Drawing.Size(224, 132);
            this.accelDataControl1.TabIndex = 3;
            // 
            // angRateDataControl1
            // 
            this.angRateDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.angRateDataControl1.Location = new System.Drawing.Point(246, 40);
            this.angRateDataControl1.Name = "angRateDataControl1";
            this.angRateDataControl1.Size = new System.Drawing.Size(267, 130);
            this.angRateDataControl1.TabIndex = 1;
            // 
            // MagDataControl
            // 
            this.MagDataControl.Location = new System.Drawing.Point(14, 176);
            this.MagDataControl.Name = "MagDataControl";
            this.MagDataControl.Size = new System.Drawing.Size(262, 122);
            this.MagDataControl.TabIndex = 23;
            // 
            // accelTempDataControl
            // 
            this.accelTempDataControl.Location = new System.Drawing.Point(284, 314);
            this.accelTempDataControl.Name = "accelTempDataControl";
            this.accelTempDataControl.Size = new System.Drawing.Size(260, 113);
            this.accelTempDataControl.TabIndex = 24;
            // 
            // Angle5PacketCtl
            // 
            this.Controls.Add(this.accelTempDataControl);
            this.Controls.Add(this.MagDataControl);
            this.Controls.Add(this.rateTempDataControl);
            this.Controls.Add(this.timeDataControl1);
            this.Controls.Add(this.tempDataControl);
            this.Controls.Add(this.pressureDataControl);
            this.Controls.Add(this.altitudeDataControl);
            this.Controls.Add(this.airspeedDataControl);
            this.Controls.Add(this.angleMagDataControl1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.accelDataControl1);
            this.Controls.Add(this.angRateDataControl1);
            this.Name = "Angle5PacketCtl";
            this.Size = new System.Drawing.Size(862, 623);
            this.ResumeLayout(false);

    }
    /// <summary>
    /// Blanks all twelve data readouts, including time and BIT; the title label is left as it is.
    /// </summary>
    public void ClearEngUnitDisplay()
    {
      angleMagDataControl1.Clear();
      angRateDataControl1.Clear();
      accelDataControl1.Clear();
      airspeedDataControl.Clear();
      altitudeDataControl.Clear();
      pressureDataControl.Clear();
      rateTempDataControl.Clear();
      accelTempDataControl.Clear();
      MagDataControl.Clear();
      tempDataControl.Clear();
      this.timeDataControl1.Clear();
      this.bitDataControl1.Clear();
    }


    /// <summary>
    /// dmuModel is handed to the garvezaPacket_angle5 constructor along with the packet.
    /// </summary>
    public void UpdateEngUnitDisplay(packet rxPacket, String dmuModel)
    {
      // A null packet leaves every readout showing its previous values.
      if (rxPacket == null)
        return;
      // Only InvalidBasePacketException is caught and ignored; if it is thrown partway, fields
      // written before it keep their new text and later ones keep the old, and any other exception
      // leaves this method.
      try
      {
        // Most values use the "f3" format, so 12.34567 becomes "12.346"; accelerations use four
        // decimals and dynamic pressure two.
        garvezaPacket_angle5 myPacket_u = new garvezaPacket_angle5(rxPacket, dmuModel);
        angleMagDataControl1.textBox_roll.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_ROLL)).ToString("f3");
        angleMagDataControl1.textBox_pitch.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_PITCH)).ToString("f3");
        angleMagDataControl1.textBox_yaw.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_YAW)).ToString("f3");

        angRateDataControl1.textBox_x.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE)).ToString("f3");
        angRateDataControl1.textBox_y.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE)).ToString("f3");
        angRateDataControl1.textBox_z.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE)).ToString("f3");

        accelDataControl1.textBox_x.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL)).ToString("f4");
        accelDataControl1.textBox_y.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL)).ToString("f4");
        accelDataControl1.textBox_z.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL)).ToString("f4");

        this.pressureDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_STATIC_PRESSURE)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE)).ToString("f2"));
        this.altitudeDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_ALTITUDE_PRESSURE)).ToString("f3"));
        this.airspeedDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_AIRSPEED_CALIBRATED)).ToString("f3"));
        this.rateTempDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_RATE_TEMP)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_RATE_TEMP)).ToString("f3"));
        this.accelTempDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL_TEMP)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL_TEMP)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL_TEMP)).ToString("f3"));
        this.tempDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_OAT)).ToString("f3"));
        this.MagDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_MAG)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_MAG)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_MAG)).ToString("f3"));
        // The timer uses the general "g" format, so it shows no fixed number of decimals.
        this.timeDataControl1.textBox_x.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_TIMER)).ToString("g");
        // The field value is cast to ushort, giving the 16 bits that match the 16 positions
        // labelled in the constructor.
        this.bitDataControl1.setBITS((ushort)myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));

      }
      catch (InvalidBasePacketException) { }
    }
    /// <summary>
    /// Same as the overload above except that an empty model string goes to the packet constructor;
    /// the two bodies repeat each other line for line, so a change to one must be copied to the
    /// other.
    /// </summary>
    public void UpdateEngUnitDisplay(packet rxPacket)
    {
      if (rxPacket == null)
        return;
      try
      {
        garvezaPacket_angle5 myPacket_u = new garvezaPacket_angle5(rxPacket, "");
        angleMagDataControl1.textBox_roll.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_ROLL)).ToString("f3");
        angleMagDataControl1.textBox_pitch.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_PITCH)).ToString("f3");
        angleMagDataControl1.textBox_yaw.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_YAW)).ToString("f3");

        angRateDataControl1.textBox_x.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE)).ToString("f3");
        angRateDataControl1.textBox_y.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE)).ToString("f3");
        angRateDataControl1.textBox_z.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE)).ToString("f3");

        accelDataControl1.textBox_x.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL)).ToString("f4");
        accelDataControl1.textBox_y.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL)).ToString("f4");
        accelDataControl1.textBox_z.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL)).ToString("f4");

        this.pressureDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_STATIC_PRESSURE)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE)).ToString("f2"));
        this.altitudeDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_ALTITUDE_PRESSURE)).ToString("f3"));
        this.airspeedDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_AIRSPEED_CALIBRATED)).ToString("f3"));
        this.rateTempDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_RATE_TEMP)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_RATE_TEMP)).ToString("f3"));
        this.accelTempDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL_TEMP)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL_TEMP)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL_TEMP)).ToString("f3"));
        this.tempDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_OAT)).ToString("f3"));
        this.MagDataControl.setValues((myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_MAG)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_MAG)).ToString("f3"),
          (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_MAG)).ToString("f3"));
        this.timeDataControl1.textBox_x.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_TIMER)).ToString("g");
        this.bitDataControl1.setBITS((ushort)myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS));

      }
      catch (InvalidBasePacketException) { }
    }

    /// <summary>
    /// Attached to the angle readout's Load event in InitializeComponent; its body is empty, so
    /// loading runs no extra work here.
    /// </summary>
    private void angleMagDataControl1_Load(object sender, EventArgs e)
    {

    }



    #endregion
  }
}
