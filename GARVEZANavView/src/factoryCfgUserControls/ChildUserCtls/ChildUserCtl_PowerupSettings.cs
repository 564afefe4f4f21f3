/*
 * Lets the operator choose a unit's power-up packet type, packet rate and baud rate from three
 * drop-down lists, and checks whether the combination is acceptable. The constructors fill the
 * rate and baud lists with fixed entries and, when given a product configuration, fill the
 * packet-type list with the types it supports. updateDisplay loads values into the lists,
 * getUIData reads them back as enums, and every list change reruns validateAllItems and raises
 * powerupSettingsChanged with the result. The four validity flags are shared state rewritten on
 * each validation pass, and each individual check also sets the red INVALID label, so the label
 * shows the result of whichever check ran last.
 */
using Garveza.packetLib; 
using System.Windows.Forms;

namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    public partial class ChildUserCtl_PowerupSettings : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first because the init helpers fill lists it creates. This
        /// overload leaves the packet-type list empty until initPacketType is called.
        /// </summary>
        public ChildUserCtl_PowerupSettings()
        {
            InitializeComponent();
            initBaudRate();
            initPacketRate();
        }
        /// <summary>
        /// Nothing is selected yet, so initPacketType returns false here; the result is discarded.
        /// </summary>
        public ChildUserCtl_PowerupSettings(productConfigFields productCfg)
        {
            InitializeComponent();
            initBaudRate();
            initPacketRate();
            initPacketType(productCfg);

        }

        #region form-level vars
        /// <summary>
        /// Written by the validation methods. validThroughPut reads the first three flags, so they
        /// must be set for the current values before it is called.
        /// </summary>
        bool packetTypeIsValid = false;
        bool packetRateIsValid = false;
        bool baudRateIsValid = false;
        bool throughPutIsValid = false;
        #endregion form-level vars

        #region events 
        /// <summary>
        /// Raised after any of the three lists changes selection, with the changed list as sender
        /// and the result of validateAllItems for the whole set.
        /// </summary>
        public event ValidatePowerupSettingDelegate powerupSettingsChanged;
        #endregion events

        #region Public Methods
        /// <summary>
        /// Clears the selections first, then converts each enum to its display string, validates it
        /// and hands both to updateComboBox. Returns true only when the three fields and the
        /// throughput check all pass. Clearing the selection can raise the lists'
        /// SelectedIndexChanged handlers, and with them powerupSettingsChanged.
        /// </summary>
        public bool updateDisplay(garvezaPacketEnum packetType, packetRateDividerEnum packetRate, baudRateEnum baudRate)
        {
            clearDisplay();
            string packeTypeStr = navViewLib.packetTypeEnumToString(packetType);
            packetTypeIsValid = validPacketType(packeTypeStr);
             DealwithComboBox.updateComboBox(cmbPacketType, packeTypeStr, packetTypeIsValid);

            string pktRateStr = navViewLib.packetRateEnumToString(packetRate);
            packetRateIsValid = validPacketRate(pktRateStr);
             DealwithComboBox.updateComboBox(cmbPacketRate, pktRateStr, packetRateIsValid);

            string baudRateStr = navViewLib.baudRateEnumToString(baudRate);
            baudRateIsValid = validBaudRateStr(baudRateStr);
             DealwithComboBox.updateComboBox(cmbBaudRate, baudRateStr, baudRateIsValid);

            // Takes the enums directly and relies on the three flags set just above.
            throughPutIsValid = validThroughPut(packetType, packetRate, baudRate);

            return (packetTypeIsValid && packetRateIsValid && baudRateIsValid && throughPutIsValid);

        }
        /// <summary>
        /// Reads the text shown in each list and validates the set; the enums are only converted
        /// when everything, throughput included, passes.
        /// </summary>
        public bool getUIData(out garvezaPacketEnum o_packetType, out packetRateDividerEnum o_packetRate, out baudRateEnum o_baudRate)
        {

            string packetTypeStr = DealwithComboBox.getStringFromComboBox(cmbPacketType);
				string packetRateStr = DealwithComboBox.getStringFromComboBox(cmbPacketRate);
				string baudRateStr = DealwithComboBox.getStringFromComboBox(cmbBaudRate);
            packetTypeIsValid = validPacketType(packetTypeStr);
            packetRateIsValid = validPacketRate(packetRateStr);
            baudRateIsValid = validBaudRateStr(baudRateStr);
            if (validateAllItems(packetTypeStr, packetRateStr, baudRateStr))
            {
                o_packetType = navViewLib.packetTypeStringToEnum(packetTypeStr);
                o_packetRate = navViewLib.packetRateStringToEnum(packetRateStr);
                o_baudRate = navViewLib.baudRateStringToEnum(baudRateStr);
                return true;
            }
            else
            {
                // Every out parameter must be assigned. These fixed values carry no meaning, so
                // callers must check the return value before using them.
                o_packetType = garvezaPacketEnum.GARVEZA_PACKET_TEST0;
                o_packetRate = packetRateDividerEnum.quiet;
                o_baudRate = baudRateEnum.baud_57600;
                return false;
            }

        }
        /// <summary>
        /// With nothing selected no value is valid, so the INVALID label is shown.
        /// </summary>
        public void clearDisplay()
        {
            cmbPacketType.SelectedItem = null;
            cmbPacketRate.SelectedItem = null;
            cmbBaudRate.SelectedItem = null;
            lbl_invalidBaud.Visible = true;
        }
        public void enableOrDisableItems(bool packetTypeIsEnabled, bool packetRateIsEnabled, bool baudRateIsEnabled)
        {
            cmbPacketType.Enabled = packetTypeIsEnabled;
            cmbPacketRate.Enabled = packetRateIsEnabled;
            cmbBaudRate.Enabled = baudRateIsEnabled;
        }
        /// <summary>
        /// Rebuilds the packet-type list for the given configuration and keeps the previous choice
        /// if its text is still offered. For example, if "NAV1" was selected and the new
        /// configuration still supports it, it is selected again; if it is no longer offered, or
        /// nothing was selected, nothing is selected, the label is shown and false is returned.
        /// </summary>
        public bool initPacketType(productConfigFields productCfg)
        {
            string pktTypeStr = "";
            if (cmbPacketType.SelectedItem != null)
            {
                pktTypeStr = cmbPacketType.SelectedItem.ToString();
            }

            // Clearing the items also drops the current selection, so the text had to be saved
            // above first.
            cmbPacketType.Items.Clear();
            garvezaPacketEnum[] supportedPktTypes = fieldFunctions.getContPacketTypesSupported(productCfg);
            for (int i = 0; i < supportedPktTypes.Length; ++i)
            {
                cmbPacketType.Items.Add(navViewLib.packetTypeEnumToString(supportedPktTypes[i]));

            }
            for (int i = 0; i < cmbPacketType.Items.Count; ++i)
            {
                if (cmbPacketType.Items[i].ToString() == pktTypeStr)
                {
                    // Setting the index raises cmbPacketType_SelectedIndexChanged, which validates
                    // and notifies listeners before this method validates on its own.
                    cmbPacketType.SelectedIndex = i;
                    break;
                }
            }

            if (cmbPacketType.SelectedItem == null)
            {
                 DealWithInvalidLabel.showInvalidLbl(lbl_invalidBaud, false);
                return false;
            }
            else
            {
                return validateAllItems(DealwithComboBox.getStringFromComboBox(cmbPacketType),
                                          DealwithComboBox.getStringFromComboBox(cmbPacketRate),
                                          DealwithComboBox.getStringFromComboBox(cmbBaudRate));
            }
        }
        #endregion Public Methods

        #region Helper Methods 
        /// <summary>
        /// Twelve entries in fixed order from quiet to 2000 Hz; ix makes each insert land at the
        /// end. Any entry whose display text is not in validPacketRate's list is reported as
        /// invalid when chosen.
        /// </summary>
        void initPacketRate()
        {
            cmbPacketRate.Items.Clear();
            int ix = 0;

            cmbPacketRate.Items.Insert(ix++, navViewLib.packetRateEnumToString(packetRateDividerEnum.quiet));
            cmbPacketRate.Items.Insert(ix++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_2Hz));
            cmbPacketRate.Items.Insert(ix++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_5Hz));
            cmbPacketRate.Items.Insert(ix++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_10Hz));
            cmbPacketRate.Items.Insert(ix++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_20Hz));
            cmbPacketRate.Items.Insert(ix++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_25Hz));
            cmbPacketRate.Items.Insert(ix++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_50Hz));
            cmbPacketRate.Items.Insert(ix++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_100Hz));
            cmbPacketRate.Items.Insert(ix++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_200Hz));
            cmbPacketRate.Items.Insert(ix++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_500Hz));
            cmbPacketRate.Items.Insert(ix++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_1000Hz));
            cmbPacketRate.Items.Insert(ix++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_2000Hz));
        }
        /// <summary>
        /// Eight rates, 9600 to 921600 baud. validBaudRateStr accepts only the four strings from
        /// "9600 baud" to "57600 baud", so any other choice is reported as invalid.
        /// </summary>
        void initBaudRate()
        {
            cmbBaudRate.Items.Clear();
            int ix = 0;
            cmbBaudRate.Items.Insert(ix++, navViewLib.baudRateEnumToString(baudRateEnum.baud_9600));
            cmbBaudRate.Items.Insert(ix++, navViewLib.baudRateEnumToString(baudRateEnum.baud_19200));
            cmbBaudRate.Items.Insert(ix++, navViewLib.baudRateEnumToString(baudRateEnum.baud_38400));
            cmbBaudRate.Items.Insert(ix++, navViewLib.baudRateEnumToString(baudRateEnum.baud_57600));
            cmbBaudRate.Items.Insert(ix++, navViewLib.baudRateEnumToString(baudRateEnum.baud_115200));
            cmbBaudRate.Items.Insert(ix++, navViewLib.baudRateEnumToString(baudRateEnum.baud_230400));
            cmbBaudRate.Items.Insert(ix++, navViewLib.baudRateEnumToString(baudRateEnum.baud_460800));
            cmbBaudRate.Items.Insert(ix++, navViewLib.baudRateEnumToString(baudRateEnum.baud_921600));
        }
        /// <summary>
        /// Appends one packet type when the given configuration word supports it. initPacketType
        /// builds its list from getContPacketTypesSupported instead.
        /// </summary>
        void insertPacketTypeIfSupported(garvezaPacketEnum tmpPacket, ushort productCfgWord)
        {

            if (fieldFunctions.contPacketTypeSupported(tmpPacket, productCfgWord))
            {
                cmbPacketType.Items.Add(navViewLib.packetTypeEnumToString(tmpPacket));
            }

        }
        /// <summary>
        /// The throughput check runs only when all three strings are valid, since only then can
        /// they be converted to enums. Otherwise throughput is marked invalid and the label is
        /// shown.
        /// </summary>
        public bool validateAllItems(string packetTypeStr, string packetRateStr, string baudRateStr)
        {
            packetTypeIsValid = validPacketType(packetTypeStr);
            packetRateIsValid = validPacketRate(packetRateStr);
            baudRateIsValid = validBaudRateStr(baudRateStr);
            if (packetTypeIsValid && packetRateIsValid && baudRateIsValid)
            {
                garvezaPacketEnum pkt = navViewLib.packetTypeStringToEnum(packetTypeStr);
                packetRateDividerEnum pktRateEnum = navViewLib.packetRateStringToEnum(packetRateStr);
                baudRateEnum baud = navViewLib.baudRateStringToEnum(baudRateStr);
                throughPutIsValid = validThroughPut(pkt, pktRateEnum, baud);
            }
            else
            {
                throughPutIsValid = false;
                 DealWithInvalidLabel.showInvalidLbl(lbl_invalidBaud, false);
            }

            return (packetTypeIsValid && packetRateIsValid && baudRateIsValid && throughPutIsValid);
        }
        /// <summary>
        /// Compares the estimated output, packets per second times packet size, with the byte
        /// capacity of the baud rate. For example, a divider value of 4 gives 100 / 4 = 25 packets
        /// per second, and a 50-byte packet then needs 1250 bytes per second, which must stay
        /// strictly below maxBytesPerSec.
        /// </summary>
        bool validThroughPut(garvezaPacketEnum packetType, packetRateDividerEnum packetRate, baudRateEnum baudRate)
        {
            bool retVal = true;
            if (packetTypeIsValid && packetRateIsValid && baudRateIsValid)
            {

                int pktSize = navViewLib.packetSize(packetType);
                // Packets over 1000 bytes fail no matter the rate.
                if (pktSize > 1000)
                {
                    retVal = false;
                }
                int maxBytesPerSec = navViewLib.baudRateEnumToBytesPerSecond(baudRate);
                // A rate with no byte capacity fails.
                if (maxBytesPerSec == 0)
                {
                    retVal = false;
                }

                int pktRate = 0;
                // Quiet sends nothing, so its load is zero and it passes whenever the size and
                // baud checks pass. The integer division truncates.
                if (packetRate != packetRateDividerEnum.quiet)
                {
                    pktRate = 100 / (int)packetRate;
                }
                else
                {
                    pktRate = 0;
                }

                if ((pktRate * pktSize) >= maxBytesPerSec)
                {
                    retVal = false;
                }

                // Overwrites the label state left by the per-field checks with this result.
                DealWithInvalidLabel.showInvalidLbl(lbl_invalidBaud, retVal);
            }
            else
            {
                retVal = false;
                DealWithInvalidLabel.showInvalidLbl(lbl_invalidBaud, retVal); 
            }

            
            return retVal;
        }
        /// <summary>
        /// The text must match one of these names exactly, with the same case. An empty or null
        /// string falls to the default case and fails.
        /// </summary>
        bool validPacketType(string packetTypeStr)
        {
            bool retVal = true;
            switch (packetTypeStr)
            {
                case "ANGLE0": 
                case "ANGLE1":
                case "ANGLE2":
                case "ANGLE3":
                case "ANGLE5":
                case "ANGLEU":
                case "SCALED_SENSOR0":
                case "SCALED_SENSOR1":
                case "SCALED_SENSOR2":
                case "SCALED_SENSOR3":
                case "NAV0":
                case "NAV1":
                case "FACTORY_RAW0":
                case "FACTORY_RAW1":
                case "FACTORY_RAW2":
                case "FACTORY_RAW3":
                case "FACTORY_RAW4":
                case "FACTORY_RAW5":
                case "FACTORY_RAW6":
                case "FACTORY_RAW7":
                case "TEST0":
                case "TEST1":
                case "ID":
                case "VERSION_DATA":
                case "KERNEL_CPU":
                case "KERNEL_TASKS":
                case "KERNEL_SEMAPHORES":
                case "B1":
                case "B2":
                case "USER1":
                case "USER2":
                    retVal = true;
                    break;
                default :
                    retVal = false;
                    break;
            }

             DealWithInvalidLabel.showInvalidLbl(lbl_invalidBaud, retVal); 
            return retVal;
        }
        /// <summary>
        /// Only "Quiet" through "100 Hz" pass; faster entries offered by initPacketRate fail here.
        /// </summary>
        bool validPacketRate(string packetRateStr)
        {
            bool retVal = true;
            switch (packetRateStr)
            {
                case "Quiet":
                case "2 Hz":
                case "5 Hz":
                case "10 Hz":
                case "20 Hz":
                case "25 Hz":
                case "50 Hz":
                case "100 Hz":
                    retVal = true;
                    break;
                default:
                    retVal = false;
                    break;
            }
             DealWithInvalidLabel.showInvalidLbl(lbl_invalidBaud, retVal); 
            return retVal;
        }
        bool validBaudRateStr(string baudRateStr)
        {
            bool retVal = true;
            if (baudRateStr == "9600 baud" ||
                baudRateStr == "19200 baud" ||
                baudRateStr == "38400 baud" ||
                baudRateStr == "57600 baud")
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }

             DealWithInvalidLabel.showInvalidLbl(lbl_invalidBaud, retVal); 
            return retVal;
        }

        /// <summary>
        /// Throughput depends on all three values, so a change to any one list revalidates the
        /// whole set using the current text of each list. The null check lets the control work with
        /// no subscribers. The other two handlers below do the same.
        /// </summary>
        private void cmbPacketType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool isValid = validateAllItems(DealwithComboBox.getStringFromComboBox(cmbPacketType),
                                              DealwithComboBox.getStringFromComboBox(cmbPacketRate),
                                              DealwithComboBox.getStringFromComboBox(cmbBaudRate));
            if (this.powerupSettingsChanged != null)
            {
                powerupSettingsChanged(sender, isValid);
            }
        }

        private void cmbPacketRate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool isValid = validateAllItems(DealwithComboBox.getStringFromComboBox(cmbPacketType),
                                              DealwithComboBox.getStringFromComboBox(cmbPacketRate),
                                              DealwithComboBox.getStringFromComboBox(cmbBaudRate));
            if (this.powerupSettingsChanged != null)
            {
                powerupSettingsChanged(sender, isValid);
            }
        }
        private void cmbBaudRate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool isValid = validateAllItems(DealwithComboBox.getStringFromComboBox(cmbPacketType),
                                              DealwithComboBox.getStringFromComboBox(cmbPacketRate),
                                              DealwithComboBox.getStringFromComboBox(cmbBaudRate));
            if (this.powerupSettingsChanged != null)
            {
                powerupSettingsChanged(sender, isValid);
            }
        }

        #endregion Helper Methods 
    }
}
