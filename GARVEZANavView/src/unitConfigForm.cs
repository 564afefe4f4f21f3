using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garveza.packetLib;
using GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls;

namespace GARVEZA.NavView
{
    /// <summary>
    /// "Unit Configuration" window: shows the unit's output packet type, packet rate, baud rate,
    /// orientation and, for a product without a GPS of its own, the GPS port fields. Get reads
    /// them with get fields (read fields from EEPROM when "Write EEPROM" is checked); Set sends
    /// the ones changed since the last read with set fields (write fields to EEPROM).
    /// </summary>
    public class unitConfigForm : System.Windows.Forms.Form
    {
        public delegate void fieldsButtonDelegate(navViewApp.fieldsUserInputData userInput);

        /// <summary>
        /// Assigned by the owning code (navViewFieldsCmdRespStart). Both buttons and getAllFields
        /// invoke it without a null check.
        /// </summary>
        public fieldsButtonDelegate fieldsCmdRespHandler;

        /// <summary>
        /// Reused for every Get and Set.
        /// </summary>
        private navViewApp.fieldsUserInputData userInput;

        /// <summary>
        /// Field values of the last get or read reply, updated by every field a set or write
        /// reply confirms. Set sends only the fields whose value differs from these.
        /// </summary>
        private Dictionary<configFieldsEnum, UInt16> readValues = new Dictionary<configFieldsEnum, UInt16>();

        /// <summary>
        /// The GPS port fields are read and set only for a product that reports no GPS of its
        /// own. Set by updateGPSFields.
        /// </summary>
        private bool useInternalGPS = true;

        /// <summary>
        /// Last product config word and version string given to updateAvailablePackets.
        /// </summary>
        private int curProductCfgWord = -1;
        private string curVersionSt;

        private ChildUserCtl_PowerupSettings childUserCtl_PowerupSettings1;
        private ChildUserCtl_Orient childUserCtl_Orient1;
        private ChildUserCtl_GPSFields childUserCtl_GPSFields1;
        private CheckBox chkWriteEeprom;
        private Button btnGet;
        private Button btnSet;
        private Label lblStatus;
        private TextBox txtStatus;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public unitConfigForm()
        {
            InitializeComponent();

            userInput = new navViewApp.fieldsUserInputData();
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(unitConfigForm));
            this.childUserCtl_PowerupSettings1 = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_PowerupSettings();
            this.childUserCtl_Orient1 = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_Orient();
            this.childUserCtl_GPSFields1 = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_GPSFields();
            this.chkWriteEeprom = new System.Windows.Forms.CheckBox();
            this.btnGet = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // childUserCtl_PowerupSettings1
            // 
            this.childUserCtl_PowerupSettings1.Location = new System.Drawing.Point(12, 12);
            this.childUserCtl_PowerupSettings1.Name = "childUserCtl_PowerupSettings1";
            this.childUserCtl_PowerupSettings1.Size = new System.Drawing.Size(229, 114);
            this.childUserCtl_PowerupSettings1.TabIndex = 0;
            // 
            // childUserCtl_Orient1
            // 
            this.childUserCtl_Orient1.Location = new System.Drawing.Point(12, 132);
            this.childUserCtl_Orient1.Name = "childUserCtl_Orient1";
            this.childUserCtl_Orient1.Size = new System.Drawing.Size(205, 60);
            this.childUserCtl_Orient1.TabIndex = 1;
            this.childUserCtl_Orient1.orientChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ValidateOrientDelegate(this.childUserCtl_Orient1_orientChanged);
            // 
            // childUserCtl_GPSFields1
            // 
            this.childUserCtl_GPSFields1.Location = new System.Drawing.Point(12, 198);
            this.childUserCtl_GPSFields1.Name = "childUserCtl_GPSFields1";
            this.childUserCtl_GPSFields1.Size = new System.Drawing.Size(241, 84);
            this.childUserCtl_GPSFields1.TabIndex = 2;
            // 
            // chkWriteEeprom
            // 
            this.chkWriteEeprom.Location = new System.Drawing.Point(264, 16);
            this.chkWriteEeprom.Name = "chkWriteEeprom";
            this.chkWriteEeprom.Size = new System.Drawing.Size(120, 20);
            this.chkWriteEeprom.TabIndex = 3;
            this.chkWriteEeprom.Text = "Write EEPROM";
            this.chkWriteEeprom.CheckedChanged += new System.EventHandler(this.chkWriteEeprom_CheckedChanged);
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(264, 44);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(120, 28);
            this.btnGet.TabIndex = 4;
            this.btnGet.Text = "Get Fields";
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(264, 80);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(120, 28);
            this.btnSet.TabIndex = 5;
            this.btnSet.Text = "Set Fields";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(264, 124);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(40, 13);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "Status:";
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(264, 142);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(120, 20);
            this.txtStatus.TabIndex = 7;
            // 
            // unitConfigForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(396, 294);
            this.Controls.Add(this.childUserCtl_PowerupSettings1);
            this.Controls.Add(this.childUserCtl_Orient1);
            this.Controls.Add(this.childUserCtl_GPSFields1);
            this.Controls.Add(this.chkWriteEeprom);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "unitConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Unit Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.unitConfigForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Asks the unit for every field this window shows.
        /// </summary>
        public void getAllFields()
        {
            byte fieldCount = (byte)0;

            userInput.fields[fieldCount++].type = configFieldsEnum.contPacketType;
            userInput.fields[fieldCount++].type = configFieldsEnum.packetRateDivider;
            userInput.fields[fieldCount++].type = configFieldsEnum.baudRate;
            userInput.fields[fieldCount++].type = configFieldsEnum.orientation;
            if (!useInternalGPS)
            {
                userInput.fields[fieldCount++].type = configFieldsEnum.gpsBaud;
                userInput.fields[fieldCount++].type = configFieldsEnum.gpsProtocol;
            }
            userInput.numFieldsUsed = fieldCount;

            if (chkWriteEeprom.Checked)
            {
                userInput.cmdPacketType = garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS;
            }
            else
            {
                userInput.cmdPacketType = garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS;
            }
            userInput.fieldsSource = navViewApp.fieldsSourceEnum.eFieldsSource_configCmdResp;

            // call the fields command response handler to send and receive data
            fieldsCmdRespHandler(userInput);
        }

        /// <summary>
        /// Disables the input while a command runs.
        /// </summary>
        public void DisableDisplay()
        {
            enableOrDisableAll(false);
        }

        public void EnableDisplay()
        {
            enableOrDisableAll(true);
        }

        /// <summary>
        /// Clears the shown fields, the values of the last read and the status before a get or
        /// read.
        /// </summary>
        public void ClearDisplay()
        {
            readValues.Clear();
            childUserCtl_PowerupSettings1.clearDisplay();
            childUserCtl_Orient1.clearDisplay();
            childUserCtl_GPSFields1.clearGUIs();
            txtStatus.Text = "";
        }

        /// <summary>
        /// Clears the result of the previous set before a set or write. The shown fields stay.
        /// </summary>
        public void clearSet()
        {
            txtStatus.Text = "";
        }

        /// <summary>
        /// Shows the reply of a get/read (the unit's fields) or of a set/write (which fields the
        /// unit took).
        /// </summary>
        public void UpdateDisplay(navViewApp.fieldsCmdResponse dataStruct)
        {
            bool allFieldsSet = true;

            foreach (packet tmpPacket in dataStruct.receivedPackets)
            {
                try
                {
                    if ((tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS) ||
                        (tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS))
                    {
                        fieldAndDataRxPacket tmpFieldDataPacket = new fieldAndDataRxPacket(tmpPacket);

                        for (int i = 0; i < tmpFieldDataPacket.numFields; ++i)
                        {
                            readValues[tmpFieldDataPacket.getFieldType(i)] = tmpFieldDataPacket.getFieldValue(i);
                        }
                        showReadValues();
                    }
                    if ((tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS) ||
                        (tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS))
                    {
                        fieldRxPacket tmpFieldPacket = new fieldRxPacket(tmpPacket);

                        // The unit echoes the fields it took; each one now holds the value sent.
                        for (int i = 0; i < dataStruct.userInput.numFieldsUsed; ++i)
                        {
                            bool fieldSet = false;
                            for (int j = 0; j < tmpFieldPacket.numFields; ++j)
                            {
                                if (tmpFieldPacket.getFieldType(j) == dataStruct.userInput.fields[i].type)
                                {
                                    fieldSet = true;
                                }
                            }
                            if (fieldSet)
                            {
                                readValues[dataStruct.userInput.fields[i].type] = dataStruct.userInput.fields[i].data;
                            }
                            else
                            {
                                allFieldsSet = false;
                            }
                        }
                    }
                }
                catch
                {
                    // a malformed reply shows nothing; the status below still reports the result
                }
            }

            if (dataStruct.success && (dataStruct.receivedPackets.Count > 0) && allFieldsSet)
            {
                txtStatus.Text = "Success";
            }
            else
            {
                txtStatus.Text = "Fail";
            }
        }

        /// <summary>
        /// Offers the output packet types the product supports. Calls that change neither the
        /// product config nor the unit's version string change nothing. A new unit or config
        /// clears the values of the last read, which belong to the previous one.
        /// </summary>
        public void updateAvailablePackets(productConfigFields prodConfig, string swVersionSt)
        {
            if (prodConfig == null) return;
            if ((prodConfig.getProductConfigWord() == curProductCfgWord) && (swVersionSt == curVersionSt))
            {
                return;
            }
            curProductCfgWord = prodConfig.getProductConfigWord();
            curVersionSt = swVersionSt;

            ClearDisplay();
            childUserCtl_PowerupSettings1.initPacketType(prodConfig);
        }

        /// <summary>
        /// The GPS port fields apply only to a product that reports no GPS of its own.
        /// </summary>
        public void updateGPSFields(productConfigFields prodConfig)
        {
            if (prodConfig == null) return;
            useInternalGPS = prodConfig.hasGps;
            childUserCtl_GPSFields1.internalGPS(useInternalGPS);
        }

        /// <summary>
        /// Puts the values of the last read into the child controls. Packet type, rate and baud
        /// are shown together, as the child control takes them.
        /// </summary>
        private void showReadValues()
        {
            UInt16 packetType, packetRate, baudRate, orient, gpsBaud, gpsProtocol;

            if (readValues.TryGetValue(configFieldsEnum.contPacketType, out packetType) &&
                readValues.TryGetValue(configFieldsEnum.packetRateDivider, out packetRate) &&
                readValues.TryGetValue(configFieldsEnum.baudRate, out baudRate))
            {
                childUserCtl_PowerupSettings1.updateDisplay((garvezaPacketEnum)packetType, (packetRateDividerEnum)packetRate, (baudRateEnum)baudRate);
            }
            if (readValues.TryGetValue(configFieldsEnum.orientation, out orient))
            {
                orientationField tmpOrient = new orientationField();
                tmpOrient.setOrientationWord(orient);
                childUserCtl_Orient1.updateDisplay(tmpOrient);
            }
            if (!useInternalGPS &&
                readValues.TryGetValue(configFieldsEnum.gpsBaud, out gpsBaud) &&
                readValues.TryGetValue(configFieldsEnum.gpsProtocol, out gpsProtocol))
            {
                // The auto values are negative, so the 16-bit field is read back signed.
                childUserCtl_GPSFields1.updateGUI(useInternalGPS, (GPSPortBaudRateEnum)(Int16)gpsBaud, (GPSPortProtocolEnum)(Int16)gpsProtocol);
            }
        }

        /// <summary>
        /// Adds the field to userInput when its value differs from the last read.
        /// </summary>
        private void addFieldIfChanged(ref byte fieldCount, configFieldsEnum type, UInt16 data)
        {
            UInt16 readValue;
            if (readValues.TryGetValue(type, out readValue) && (readValue == data))
            {
                return;
            }
            userInput.fields[fieldCount].type = type;
            userInput.fields[fieldCount].data = data;
            fieldCount++;
        }

        private void enableOrDisableAll(bool isEnabled)
        {
            childUserCtl_PowerupSettings1.enableOrDisableItems(isEnabled, isEnabled, isEnabled);
            childUserCtl_Orient1.enableOrDisableItems(isEnabled);
            childUserCtl_GPSFields1.enableOrDisableAllItems(isEnabled);
            chkWriteEeprom.Enabled = isEnabled;
            btnGet.Enabled = isEnabled;
            btnSet.Enabled = isEnabled;
        }

        private void chkWriteEeprom_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWriteEeprom.Checked)
            {
                btnGet.Text = "Read Fields";
                btnSet.Text = "Write Fields";
            }
            else
            {
                btnGet.Text = "Get Fields";
                btnSet.Text = "Set Fields";
            }
        }

        /// <summary>
        /// The orientation control raises this on every change without a null check, so it must
        /// have a handler. Set checks all shown values itself.
        /// </summary>
        private void childUserCtl_Orient1_orientChanged(object sender, bool Valid)
        {
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            getAllFields();
        }

        /// <summary>
        /// Sends the shown values that differ from the last read. Nothing is sent while a shown
        /// value is invalid or when nothing changed.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            garvezaPacketEnum packetType;
            packetRateDividerEnum packetRate;
            baudRateEnum baudRate;
            orientationField orient;
            GPSPortBaudRateEnum gpsBaud;
            GPSPortProtocolEnum gpsProtocol;

            if (!childUserCtl_PowerupSettings1.getUIData(out packetType, out packetRate, out baudRate) ||
                !childUserCtl_Orient1.getUIData(out orient) ||
                !childUserCtl_GPSFields1.getUIData(useInternalGPS, out gpsBaud, out gpsProtocol))
            {
                txtStatus.Text = "Invalid setting";
                return;
            }

            byte fieldCount = (byte)0;
            addFieldIfChanged(ref fieldCount, configFieldsEnum.contPacketType, (UInt16)packetType);
            addFieldIfChanged(ref fieldCount, configFieldsEnum.packetRateDivider, (UInt16)packetRate);
            addFieldIfChanged(ref fieldCount, configFieldsEnum.baudRate, (UInt16)baudRate);
            addFieldIfChanged(ref fieldCount, configFieldsEnum.orientation, orient.getOrientationWord());
            if (!useInternalGPS)
            {
                addFieldIfChanged(ref fieldCount, configFieldsEnum.gpsBaud, (UInt16)gpsBaud);
                addFieldIfChanged(ref fieldCount, configFieldsEnum.gpsProtocol, (UInt16)gpsProtocol);
            }
            userInput.numFieldsUsed = fieldCount;

            if (userInput.numFieldsUsed == 0)
            {
                txtStatus.Text = "No change";
                return;
            }

            if (chkWriteEeprom.Checked)
            {
                userInput.cmdPacketType = garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS;
            }
            else
            {
                userInput.cmdPacketType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;
            }
            userInput.fieldsSource = navViewApp.fieldsSourceEnum.eFieldsSource_configCmdResp;

            // call the fields command response handler to send and receive data
            fieldsCmdRespHandler(userInput);
        }

        /// <summary>
        /// Closing by the user only hides the window: the owner keeps this one instance and
        /// updates it while it is hidden. Shown modal, the close itself only hides it (under Mono
        /// a cancelled close of a modal form leaves its owner disabled).
        /// </summary>
        private void unitConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }
    }
}
