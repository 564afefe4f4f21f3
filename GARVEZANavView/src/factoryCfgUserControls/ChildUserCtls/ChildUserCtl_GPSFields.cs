using System;
using System.Linq;
using System.Windows.Forms;
using Garveza.packetLib;

namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    /// <summary>
    /// This is a user ctrl that handles the external GPS fields (the internal GPS has no data entry).
    /// Note: these items are saved at a level above specific factory config dialogs, so not needed by them.
    /// </summary>
    public partial class ChildUserCtl_GPSFields : UserControl
    {
        public ChildUserCtl_GPSFields()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the combo boxes it fills.
            initGPSFields();
        }

        //====================External Interface
        public event ValidateGPSFieldsDelegate gpsFieldsChanged;
        public Boolean updateGUI(Boolean useInternalGPS, GPSPortBaudRateEnum gpsBaud, GPSPortProtocolEnum gpsProtocol)
        {
            // Runs before the early return so the panel and the "No external GPS" label always
            // follow the flag.
            internalGPS(useInternalGPS);   //this gets called regardless of the return value (return value is as of validity of selection)
            //if we're using internal gps, there's no (valid) user data, all we want to do is clear the GUI and disable it.
            if (useInternalGPS)
                return true;

            // convert from EPOM to string (for GUI)
            string strGPSBaud = navViewLib.GPSPortBaudRateEnumToString(gpsBaud);
            string strGPSProtocol = navViewLib.GPSPortProtocolEnumToString(gpsProtocol);
            //validate
            bool bEditGPSBaudValid = validateGPSBaud(strGPSBaud);
            bool bEditGPSProtocolValid = validateGPSProtocol(strGPSProtocol);

            //Display valid strings (we want to validate first so even if valid, outputs "true", then these dislay invalid strings..
            DealwithComboBox.updateComboBox(cmbGPSBaud, strGPSBaud, bEditGPSBaudValid);
            DealwithComboBox.updateComboBox(cmbGPSProtocol, strGPSProtocol, bEditGPSProtocolValid);

            return (bEditGPSBaudValid & bEditGPSProtocolValid);
        }

        /// <summary>
        /// Get whatever data we got from UI and validate before we trust it.
        /// note that if invalid, caller is not meant to trust the returned data [and also should not send to unit]
        /// </summary>
        /// <param name="gpsBaud">external gps port baud rate</param>
        /// <param name="gpsProtocol">external gps protocol</param>
        /// <returns></returns>
        public Boolean getUIData(Boolean useInternalGPS, out GPSPortBaudRateEnum gpsBaud, out GPSPortProtocolEnum gpsProtocol)
        {
            //if we're using internal GPS, return the special 'invalid' values. The invalid values (&not trusting the bool result) indicate
            //not trusting returned values.
           if (useInternalGPS)
            {
                // With internal GPS the Invalid placeholders come back with true, so callers must
                // check useInternalGPS, not the bool, to tell them apart from a bad selection.
                gpsBaud = GPSPortBaudRateEnum.GPSBaud_Invalid;
                gpsProtocol = GPSPortProtocolEnum.GPSProtocol_Invalid;
                return true;
            }
            string[] uiStrings = { DealwithComboBox.getStringFromComboBox(cmbGPSBaud), DealwithComboBox.getStringFromComboBox(cmbGPSProtocol) };
            //check it's not garbage..
            if (validateGPSBaud(uiStrings[0]) && validateGPSProtocol(uiStrings[1]))
            {
                gpsBaud = navViewLib.GPSBaudRateStringToEnum(uiStrings[0]);
                gpsProtocol = navViewLib.GPSPortProtocolStringToEnum(uiStrings[1]);
                return true;
            }
            // Either string failing gives false, with both outputs set to Invalid.
            gpsBaud = GPSPortBaudRateEnum.GPSBaud_Invalid;
            gpsProtocol = GPSPortProtocolEnum.GPSProtocol_Invalid;
            return false;
        }

        /// <summary>
        /// clears GUI
        /// </summary>
        public void clearGUIs()
        {
            // Clearing the selection can raise SelectedIndexChanged, which revalidates and sets
            // the labels. The two lines below run after it, so both labels end up visible.
            cmbGPSBaud.SelectedItem = null;
            cmbGPSProtocol.SelectedItem = null;
            lbl_invalidGPSBaud.Visible = true;
            lbl_InvalidGPSProtocol.Visible = true;
        }

        /// <summary>
        /// use this to inidcate whether we use internal GPS or have an external GPS. Either we are disabled,
        /// or we are enabled and all controls within us are also enabled.
        /// </summary>
        /// <param name="useInternalGPS"></param>
        public void internalGPS(Boolean useInternalGPS)
        {
            // Exactly one of the field panel and the "No external GPS" label is visible at a time.
            panel1.Visible = !useInternalGPS;
            lbl_NoExternalGPS.Visible = useInternalGPS; 
        }

        /// <summary>
        /// since this feature is optional, must be able to disable
        /// </summary>
        /// <param name="isEnable"></param>
        public void enableOrDisableAllItems(Boolean isEnable)
        {
            // Disabling the UserControl disables every child control with it.
            this.Enabled = isEnable;
        }

        /// <summary>
        /// strongly types inits of combo boxes.
        /// NOTE: index of items is not assumed to match enums, as String inits is used in previous version.
        /// the index of these items MUST be kept consistent with the strings that are passed to NAV (NavView factory config GUI),
        /// since we strongly typed the index instead of passing string, making it easier to manage GUI should
        /// we ever choose to translate.
        /// </summary>
        void initGPSFields()
        {
            // Insertion order fixes each item's index, with the Invalid entry at index 0, and the
            // order must stay in step with the strings passed to NAV. Clearing first stops a
            // repeat call from duplicating items.
            int i = 0;      //to keep track of index.
            cmbGPSBaud.Items.Clear();
            cmbGPSBaud.Items.Insert(i++, navViewLib.GPSPortBaudRateEnumToString(GPSPortBaudRateEnum.GPSBaud_Invalid));
            cmbGPSBaud.Items.Insert(i++, navViewLib.GPSPortBaudRateEnumToString(GPSPortBaudRateEnum.autoBaud));
            cmbGPSBaud.Items.Insert(i++, navViewLib.GPSPortBaudRateEnumToString(GPSPortBaudRateEnum.baud_9600));
            cmbGPSBaud.Items.Insert(i++, navViewLib.GPSPortBaudRateEnumToString(GPSPortBaudRateEnum.baud_19200));
            cmbGPSBaud.Items.Insert(i++, navViewLib.GPSPortBaudRateEnumToString(GPSPortBaudRateEnum.baud_38400));
            
            //repeat for protcols
            i = 0;
            cmbGPSProtocol.Items.Clear();
            cmbGPSProtocol.Items.Insert(i++, navViewLib.GPSPortProtocolEnumToString(GPSPortProtocolEnum.GPSProtocol_Invalid));
            cmbGPSProtocol.Items.Insert(i++, navViewLib.GPSPortProtocolEnumToString(GPSPortProtocolEnum.autoDetect));
            cmbGPSProtocol.Items.Insert(i++, navViewLib.GPSPortProtocolEnumToString(GPSPortProtocolEnum.ublox));
            cmbGPSProtocol.Items.Insert(i++, navViewLib.GPSPortProtocolEnumToString(GPSPortProtocolEnum.NovatelBinary));
            cmbGPSProtocol.Items.Insert(i++, navViewLib.GPSPortProtocolEnumToString(GPSPortProtocolEnum.NovatelAscii));
        }

        Boolean validateGPSBaud(String gpsBaudString)
        {
            // This is an exact, case-sensitive match against display strings, and anything else,
            // including null, gives false. Each call also updates lbl_invalidGPSBaud as a side
            // effect.
            if ((gpsBaudString == "Auto baud")                  ||
                (gpsBaudString == "9600 baud")                  ||
                (gpsBaudString == "19200 baud")                 ||
                (gpsBaudString == "38400 baud")                 ||
                (gpsBaudString == "57600 baud"))
            {
                DealWithInvalidLabel.showInvalidLbl(lbl_invalidGPSBaud, true);
                return true;
            }

            DealWithInvalidLabel.showInvalidLbl(lbl_invalidGPSBaud, false);
            return false;
        }

        /// <summary>
        /// Validates the GPS protocol string.
        /// </summary>
        /// <returns></returns>
        Boolean validateGPSProtocol(String gpsProtocolString)
        {
            // Same rule as validateGPSBaud, but it updates lbl_InvalidGPSProtocol.
            if ((gpsProtocolString == "Auto detect")        ||
                (gpsProtocolString == "ublox")              ||
                (gpsProtocolString == "Novatel binary")     ||
                (gpsProtocolString == "Novatel ASCII")      ||
                (gpsProtocolString == "NMEA"))
            {
                DealWithInvalidLabel.showInvalidLbl(lbl_InvalidGPSProtocol, true);
                return true;
            }

            DealWithInvalidLabel.showInvalidLbl(lbl_InvalidGPSProtocol, false);
            return false;

        }


        //==============================Event Handlers
        private void cmbGPSBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change in either combo revalidates both fields.
            triggerEvent(sender);
        }

        private void cmbGPSProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            triggerEvent(sender);
        }
        //===============================Support functions
        void triggerEvent(object sender)
        {
            // With no subscribers nothing is validated, so a selection change does not refresh the
            // invalid labels.
            if (gpsFieldsChanged != null)
            {
                string[] uiStrings = { DealwithComboBox.getStringFromComboBox(cmbGPSBaud), DealwithComboBox.getStringFromComboBox(cmbGPSProtocol) };
                // The non-short-circuit & makes both validate calls run, so both labels update
                // even when the baud string fails.
                gpsFieldsChanged(sender, validateGPSBaud(uiStrings[0]) & validateGPSProtocol(uiStrings[1]));
            }
        }
    }


}
