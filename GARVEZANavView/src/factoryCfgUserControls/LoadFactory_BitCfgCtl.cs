/*
 * Shows four bit-status panels (hardware, software, sensor, comm), each a grid of checkboxes for
 * one 16-bit word, and moves words between them and callers. initialize names each panel's rows
 * from navViewLib and sets whether the checkboxes can be edited, and it runs again whenever
 * LoadOrReadBits is set. Callers push words in with updateGUIs, read the checked bits back with
 * getUIData and enable panels with enableOrDisableCfgItems, all using the same index order 0 to 3.
 * Any checkbox change raises enableStatusChangedTrigger with all four words.
 */
using System;
using System.Windows.Forms;
using GARVEZA.NavView;
using navView.dataPacketUserControls;
using Garveza.packetLib;


namespace GARVEZA.NavView.factoryCfgUserControls
{
    public partial class LoadFactory_BitCfgCtl : UserControl
    {
        /// <summary>
        /// Starts at the enum's default, load, so the constructor builds the panels in load mode
        /// until the property is set.
        /// </summary>
        private loadOrReadBitsEnum loadOrReadBits;
        public loadOrReadBitsEnum LoadOrReadBits
        {
            get { return loadOrReadBits; }
            // Setting the property, even to its current value, rebuilds all four panels through
            // initialize.
            set
            {
                loadOrReadBits = value;
                initialize(loadOrReadBits); //Get the GUI set up
            }
        }

        public enum loadOrReadBitsEnum
        {
            load,
            read
        }

        public event enableStatusChanged enableStatusChangedTrigger;

        public LoadFactory_BitCfgCtl()
        {
            InitializeComponent();

            initialize(loadOrReadBits); //Tell this frame to get initialized
        }


        /// <summary>
        /// Configures every panel the same way: the checkbox mode, then the title, then labels for
        /// the non-reserved bits, then a height fitted to the number of labelled rows.
        /// </summary>
        private void initialize(loadOrReadBitsEnum loadOrRead)
        {
            String statusString;
            int hwRowCounter = 0, swRowCounter = 0, sensorRowCounter = 0, comRowCounter = 0;
            // Ends as true for load and false for read, and this one flag goes to both enable
            // calls on every panel.
            bool typeLoad = true;

            //Figure out if it is a load or read that changed so we can set up the BIT status screen correctly.
            if (loadOrRead == loadOrReadBitsEnum.load)
            {
                typeLoad = true;
            }
            else if (loadOrRead == loadOrReadBitsEnum.read)
            {
                typeLoad = false;
            }

            //Initialize hardwareStatus words
            bitDataCtlHW.enableCheckBoxesOnly(typeLoad);
            bitDataCtlHW.setBitsInvisible();
            bitDataCtlHW.enableCheckboxes(typeLoad);
            bitDataCtlHW.setTitle("Hardware Status Enable Fields");

            //Initialize softwareStatus words
            bitDataCtlSW.enableCheckBoxesOnly(typeLoad);
            bitDataCtlSW.setBitsInvisible();
            bitDataCtlSW.enableCheckboxes(typeLoad);
            bitDataCtlSW.setTitle("Software Status Enable Fields");

            //Initialize sensorStatus words
            bitDataCtlSensor.enableCheckBoxesOnly(typeLoad);
            bitDataCtlSensor.setBitsInvisible();
            bitDataCtlSensor.enableCheckboxes(typeLoad);
            bitDataCtlSensor.setTitle("Sensor Status Enable Fields");

            //Initialize commStatus words
            bitDataCtlComm.enableCheckBoxesOnly(typeLoad);
            bitDataCtlComm.setBitsInvisible();
            bitDataCtlComm.enableCheckboxes(typeLoad);
            bitDataCtlComm.setTitle("Comm Status Enable Fields");

            // Each bit number 0 to 15 is checked against all four name tables. Reserved bits get
            // no row, so rows are packed: if bits 0 to 2 have names and bit 3 is reserved, bit 4
            // takes row 3 and the counter ends one below the number of bits checked.
            for (int i = 0; i < 16; i++)
            {
                //Get the status string for each bit
                statusString = navViewLib.hwStatusEnumToString(i);
                if (statusString != "reserved")
                    bitDataCtlHW.setLabel(i, statusString, hwRowCounter++);

                statusString = navViewLib.swStatusEnumToString(i);
                if (statusString != "reserved")
                    bitDataCtlSW.setLabel(i, statusString, swRowCounter++);

                statusString = navViewLib.sensorStatusEnumToString(i);
                if (statusString != "reserved")
                    bitDataCtlSensor.setLabel(i, statusString, sensorRowCounter++);

                statusString = navViewLib.comStatusEnumToString(i);
                if (statusString != "reserved")
                    bitDataCtlComm.setLabel(i, statusString, comRowCounter++);

            } //for

            //Set the sizes of the BIT controls based off the number of bits shown displayed.
            bitDataCtlHW.autoSetHeight(hwRowCounter);
            bitDataCtlSW.autoSetHeight(swRowCounter);
            bitDataCtlSensor.autoSetHeight(sensorRowCounter);
            bitDataCtlComm.autoSetHeight(comRowCounter);

        }


        #region "public member functions"
        /// <summary>
        /// Expects at least four words in the order hardware, software, sensor, comm; a shorter
        /// array throws IndexOutOfRangeException after clearGUI has already run. All panels are
        /// cleared before any word is applied.
        /// </summary>
        public void updateGUIs(ushort[] bitWords)
        {
            clearGUI(); //Turn off all BITs

            //Update hardware status GUI
            bitDataCtlHW.setBITS(bitWords[0]);

            //Update software status GUI
            bitDataCtlSW.setBITS(bitWords[1]);

            //Update sensor status GUI
            bitDataCtlSensor.setBITS(bitWords[2]);

            //Update comm status GUI
            bitDataCtlComm.setBITS(bitWords[3]);
        }


        public void clearGUI()
        {
            bitDataCtlHW.clearChecksAndBITLights();
            bitDataCtlSW.clearChecksAndBITLights();
            bitDataCtlSensor.clearChecksAndBITLights();
            bitDataCtlComm.clearChecksAndBITLights();
        }

        /// <summary>
        /// Uses the same four-slot order as updateGUIs and needs at least four entries.
        /// </summary>
        public void enableOrDisableCfgItems(bool[] enableItems)
        {
            bitDataCtlHW.Enabled = enableItems[0];
            bitDataCtlSW.Enabled = enableItems[1];
            bitDataCtlSensor.Enabled = enableItems[2];
            bitDataCtlComm.Enabled = enableItems[3];
        }

        /// <summary>
        /// Returns the checked bits in the same order updateGUIs reads them, so the result can be
        /// passed back into it.
        /// </summary>
        public ushort[] getUIData()
        {
            return new ushort[] { bitDataCtlHW.getCheckedBits(), bitDataCtlSW.getCheckedBits(), bitDataCtlSensor.getCheckedBits(), bitDataCtlComm.getCheckedBits() };
        }
        #endregion

        #region "Event handlers"
        private void bitDataCtlHW_bitDataChanged(object sender, bool isChecked)
        {
            // With no subscriber the panels are not read at all.
            if (enableStatusChangedTrigger != null)
            {
                ushort[] dataToSend = getUIData();
                // Sends every panel's word, not only the changed one; sender is the child panel
                // that raised the change, not this control.
                enableStatusChangedTrigger(sender, dataToSend);
            }
        }

        private void bitDataCtlSW_bitDataChanged(object sender, bool isChecked)
        {
            if (enableStatusChangedTrigger != null)
            {
                ushort[] dataToSend = getUIData();
                enableStatusChangedTrigger(sender, dataToSend);
            }
        }

        private void bitDataCtlSensor_bitDataChanged(object sender, bool isChecked)
        {
            if (enableStatusChangedTrigger != null)
            {
                ushort[] dataToSend = getUIData();
                enableStatusChangedTrigger(sender, dataToSend);
            }
        }

        private void bitDataCtlComm_bitDataChanged(object sender, bool isChecked)
        {
            if (enableStatusChangedTrigger != null)
            {
                ushort[] dataToSend = getUIData();
                enableStatusChangedTrigger(sender, dataToSend);
            }
        }
        #endregion



    }
}
