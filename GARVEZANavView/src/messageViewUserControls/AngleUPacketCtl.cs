/*
 * Shows one AngleU packet in engineering units: attitude, angular rate, acceleration, the
 * tanAngRate and tanAccel values, the timer, a compass heading and a 16-bit BIT word. The
 * constructor lays out the readouts and names the BIT rows. UpdateEngUnitDisplay then decodes each
 * packet through garvezaPacket_angleU and writes formatted text into the readouts, while
 * ClearEngUnitDisplay blanks the text readouts.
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
  public class AngleUPacketCtl : System.Windows.Forms.UserControl, engUnitInerface
  {
    private navView.dataPacketUserControls.angRateDataControl angRateDataControl1;
    private navView.dataPacketUserControls.accelDataControl accelDataControl1;
    private navView.dataPacketUserControls.BITDataControl bitDataControl1;
    private System.Windows.Forms.Label lblTitle;
    private navView.dataPacketUserControls.angleMagDataControl angleMagDataControl1;
    private navView.dataPacketUserControls.tanAccelDataControl tanAccelDataControl1;
    private navView.dataPacketUserControls.tanAngRateDataControl tanAngRateDataControl1;
    private navView.dataPacketUserControls.timeDataControl timeDataControl1;
    private navView.dataPacketUserControls.CompassHeadingControl compassHeadingControl1;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public AngleUPacketCtl()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
      // Rows are named from the top-level status enum, and numOfBit rises only for labels other
      // than "reserved", so named bits take consecutive rows: if bit 0 is reserved and bit 1 is
      // named, bit 1 is passed row 0.
      this.bitDataControl1.setBitsInvisible();
      int i;
      String bitLabel;
      int numOfBit = 0;
      for (i = 0; i < 16; i++)
      {
        bitLabel = navViewLib.masterBitStatusTopEnumToString(i);
        if (bitLabel != "reserved")
          this.bitDataControl1.setLabel(i, bitLabel, numOfBit++);
      }
    }

    /// <summary>
    /// Overwrites the heading that InitializeComponent sets to "AngleU Packet".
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
      if( disposing )
      {
        // The container is released only on the explicit disposing path, before base.Dispose
        // releases the control and its children.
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
      this.angleMagDataControl1 = new navView.dataPacketUserControls.angleMagDataControl();
      this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
      this.accelDataControl1 = new navView.dataPacketUserControls.accelDataControl();
      this.angRateDataControl1 = new navView.dataPacketUserControls.angRateDataControl();
      this.tanAccelDataControl1 = new navView.dataPacketUserControls.tanAccelDataControl();
      this.tanAngRateDataControl1 = new navView.dataPacketUserControls.tanAngRateDataControl();
      this.timeDataControl1 = new navView.dataPacketUserControls.timeDataControl();
      this.compassHeadingControl1 = new navView.dataPacketUserControls.CompassHeadingControl();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitle.Location = new System.Drawing.Point(16, 8);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(160, 20);
      this.lblTitle.TabIndex = 9;
      this.lblTitle.Text = "AngleU Packet";
      // 
      // angleMagDataControl1
      // 
      this.angleMagDataControl1.Location = new System.Drawing.Point(16, 40);
      this.angleMagDataControl1.Name = "angleMagDataControl1";
      this.angleMagDataControl1.Size = new System.Drawing.Size(267, 130);
      this.angleMagDataControl1.TabIndex = 18;
      this.angleMagDataControl1.Load += new System.EventHandler(this.angleMagDataControl1_Load);
      // 
      // bitDataControl1
      // 
      this.bitDataControl1.Location = new System.Drawing.Point(571, 40);
      this.bitDataControl1.Name = "bitDataControl1";
      this.bitDataControl1.Size = new System.Drawing.Size(168, 258);
      this.bitDataControl1.TabIndex = 4;
      // 
      // accelDataControl1
      // 
      this.accelDataControl1.Location = new System.Drawing.Point(16, 312);
      this.accelDataControl1.Name = "accelDataControl1";
      this.accelDataControl1.Size = new System.Drawing.Size(267, 132);
      this.accelDataControl1.TabIndex = 3;
      // 
      // angRateDataControl1
      // 
      this.angRateDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.angRateDataControl1.Location = new System.Drawing.Point(16, 176);
      this.angRateDataControl1.Name = "angRateDataControl1";
      this.angRateDataControl1.Size = new System.Drawing.Size(267, 130);
      this.angRateDataControl1.TabIndex = 1;
      // 
      // tanAccelDataControl1
      // 
      this.tanAccelDataControl1.Location = new System.Drawing.Point(290, 41);
      this.tanAccelDataControl1.Name = "tanAccelDataControl1";
      this.tanAccelDataControl1.Size = new System.Drawing.Size(256, 130);
      this.tanAccelDataControl1.TabIndex = 19;
      // 
      // tanAngRateDataControl1
      // 
      this.tanAngRateDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tanAngRateDataControl1.Location = new System.Drawing.Point(290, 177);
      this.tanAngRateDataControl1.Name = "tanAngRateDataControl1";
      this.tanAngRateDataControl1.Size = new System.Drawing.Size(256, 130);
      this.tanAngRateDataControl1.TabIndex = 20;
      // 
      // timeDataControl1
      // 
      this.timeDataControl1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.timeDataControl1.Location = new System.Drawing.Point(290, 313);
      this.timeDataControl1.Name = "timeDataControl1";
      this.timeDataControl1.Size = new System.Drawing.Size(280, 76);
      this.timeDataControl1.TabIndex = 21;
      // 
      // compassHeadingControl1
      // 
      this.compassHeadingControl1.Location = new System.Drawing.Point(290, 395);
      this.compassHeadingControl1.Name = "compassHeadingControl1";
      this.compassHeadingControl1.Size = new System.Drawing.Size(280, 76);
      this.compassHeadingControl1.TabIndex = 22;
      // 
      // AngleUPacketCtl
      // 
      this.Controls.Add(this.compassHeadingControl1);
      this.Controls.Add(this.timeDataControl1);
      this.Controls.Add(this.tanAngRateDataControl1);
      this.Controls.Add(this.tanAccelDataControl1);
      this.Controls.Add(this.angleMagDataControl1);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.bitDataControl1);
      this.Controls.Add(this.accelDataControl1);
      this.Controls.Add(this.angRateDataControl1);
      this.Name = "AngleUPacketCtl";
      this.Size = new System.Drawing.Size(786, 501);
      this.ResumeLayout(false);

    }
    /// <summary>
    /// Blanks each readout that UpdateEngUnitDisplay fills through a text box.
    /// </summary>
    public void ClearEngUnitDisplay()
    {
      angleMagDataControl1.Clear();
      angRateDataControl1.Clear();
      accelDataControl1.Clear();
      tanAccelDataControl1.Clear();
      tanAngRateDataControl1.Clear();
      timeDataControl1.Clear();
      compassHeadingControl1.Clear();
    }


    public void UpdateEngUnitDisplay(packet rxPacket)
    {
      // A null packet leaves all readouts showing their previous values.
      if (rxPacket == null)
        return;
      // Only InvalidBasePacketException is swallowed; readouts written before it keep their new
      // text and the rest keep the old.
      try
      {
        // The packet constructor takes no model string here; angles, rates and the tanAngRate
        // values use three decimals, while accelerations, the tanAccel values and the compass
        // heading use four.
        garvezaPacket_angleU myPacket_u = new garvezaPacket_angleU(rxPacket);
        angleMagDataControl1.textBox_roll.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_ROLL)).ToString("f3");
        angleMagDataControl1.textBox_pitch.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_PITCH)).ToString("f3");
        angleMagDataControl1.textBox_yaw.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_YAW)).ToString("f3");

        angRateDataControl1.textBox_x.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_ANG_RATE)).ToString("f3");
        angRateDataControl1.textBox_y.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_ANG_RATE)).ToString("f3");
        angRateDataControl1.textBox_z.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_ANG_RATE)).ToString("f3");

        accelDataControl1.textBox_x.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_ACCEL)).ToString("f4");
        accelDataControl1.textBox_y.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_ACCEL)).ToString("f4");
        accelDataControl1.textBox_z.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL)).ToString("f4");

        tanAngRateDataControl1.textBox_x.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_TAN_ANG_RATE)).ToString("f3");
        tanAngRateDataControl1.textBox_y.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_TAN_ANG_RATE)).ToString("f3");
        tanAngRateDataControl1.textBox_z.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_TAN_ANG_RATE)).ToString("f3");

        tanAccelDataControl1.textBox_x.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_X_TAN_ACCEL)).ToString("f4");
        tanAccelDataControl1.textBox_y.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Y_TAN_ACCEL)).ToString("f4");
        tanAccelDataControl1.textBox_z.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_Z_TAN_ACCEL)).ToString("f4");
        this.timeDataControl1.textBox_x.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_TIMER)).ToString("g");
        this.compassHeadingControl1.textBox_x.Text = (myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_COMP_HDG)).ToString("f4");
        // Reads the top-level status field, which matches the enum used to name the BIT rows, and
        // casts it to ushort for the 16 positions.
        this.bitDataControl1.setBITS((ushort)myPacket_u.getFieldValue(dataFieldEnum.GARVEZA_BIT_STATUS_TOP));

      }
      catch (InvalidBasePacketException) { }
    }

    /// <summary>
    /// Attached to the angle readout's Load event; its body is empty, so loading runs no extra work
    /// here.
    /// </summary>
    private void angleMagDataControl1_Load(object sender, EventArgs e)
    {

    }



    #endregion
  }
}
