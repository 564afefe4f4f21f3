using System;
using System.Windows.Forms;
using GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls;
using GARVEZA.NavView;
using Garveza.packetLib;

namespace GARVEZA.NavView.factoryCfgUserControls
{
    public partial class LoadFactory_FactoryParaCtl : UserControl
    {
        /// <summary>
        /// Starts false, so until the checkbox is ticked only model validity counts and serial
        /// number validity is ignored.
        /// </summary>
        bool writeSerialNum; //By default, don't write or expect to write a serial number
        bool modelValid, serialNumValid; //Local variables to hold the results of model and SN validation
        bool modelSNIsValid; //Tracks overall model and serial number validation status
        bool productCfgIsValid; //Tracks the overall product configuration validation status

        public event ValidateModelSNDelegate modelSNChanged;
        public event ValidateProdCfgDelegate productCfgChanged;

        public LoadFactory_FactoryParaCtl()
        {
            InitializeComponent();
        }


        #region "public member functions"


        /// <summary>
        /// Updates the GUI based on the input strings
        /// </summary>
        /// <param name="modelString"></param>
        /// <returns></returns>
        public bool updateDisplay(String modelString, productConfigFields productCfg)
        {
            // The child reports model and serial validity separately as well as combined. Which of
            // these decides the result depends on writeSerialNum.
            modelSNIsValid = childUserCtl_ModelAndSN.updateDisplay(out modelValid, out serialNumValid, modelString);
            productCfgIsValid = childUserCtl_ProductCfgField.updateDisplay(productCfg);
            if (writeSerialNum)
            {
                return modelSNIsValid && productCfgIsValid;
            }
            else
            {
                return modelValid && productCfgIsValid; 
            }
        }


        /// <summary>
        /// Same rule as above, with a serial number string also passed to the child.
        /// </summary>
        public bool updateDisplay(String modelString, String serialNumberString, productConfigFields productCfg)
        {
            modelSNIsValid = childUserCtl_ModelAndSN.updateDisplay(out modelValid, out serialNumValid, modelString, serialNumberString);
            productCfgIsValid = childUserCtl_ProductCfgField.updateDisplay(productCfg);
            if (writeSerialNum)
            {
                return modelSNIsValid && productCfgIsValid;
            }
            else
            {
                return modelValid && productCfgIsValid;
            }
        }

        /// <summary>
        /// writeSN tells the caller whether serialNumber is meant to be written. The return value
        /// follows the same rule as updateDisplay.
        /// </summary>
        public bool getUIData(out bool writeSN, out String modelString, out String serialNumber, out productConfigFields productCfg )
        {
            writeSN = writeSerialNum;
            modelSNIsValid = childUserCtl_ModelAndSN.getUIData(out modelValid, out serialNumValid, out modelString, out serialNumber);
            productCfgIsValid = childUserCtl_ProductCfgField.getUIData(out productCfg);
            if (writeSN)
            {
                return modelSNIsValid && productCfgIsValid;
            }
            else
            {
                return modelValid && productCfgIsValid;
            }
        }


        public bool getUIData(out bool writeSN, out String modelString, out productConfigFields productCfg)
        {
            writeSN = writeSerialNum;
            modelSNIsValid = childUserCtl_ModelAndSN.getUIData(out modelValid, out serialNumValid, out modelString);
            productCfgIsValid = childUserCtl_ProductCfgField.getUIData(out productCfg);
            if (writeSN)
            {
                return modelSNIsValid && productCfgIsValid;
            }
            else
            {
                return modelValid && productCfgIsValid; 
            }
        }


        public void visibleSerialNumber(Boolean isVisible)
        {
            childUserCtl_ModelAndSN.visibleSerialNumber(isVisible);
        }

        public void clearDisplay()
        {
            //Clear SAT model, serial number
            childUserCtl_ModelAndSN.clearDisplay();

            //Clear productconfig GUI items
            childUserCtl_ProductCfgField.clearDisplay();
        }


        public void enableOrDisableItems(bool enableModel, bool enableProductCfg)
        {
            childUserCtl_ModelAndSN.enableOrDisableItems(enableModel, true);

            childUserCtl_ProductCfgField.enableOrDisableItems(enableProductCfg);

        }


        #endregion

        #region "Event handlers"
        /// <summary>
        /// The raw flags are kept so a later checkbox change can re-evaluate them without asking
        /// the child again.
        /// </summary>
        private void childUserCtl_ModelAndSN_modelOrSNChanged(object sender, bool mValid, bool snValid)
        {
            modelValid = mValid;
            serialNumValid = snValid;

            updateModelSNChanged(sender);

        }

        //Figures out the AND for modelValid and serialNumValid if writing a SN to the Spartan.
        //Then updates the GUI and calls the delegate.
        private void updateModelSNChanged(object sender)
        {
            // With no listener, modelSNIsValid keeps its last value; updateDisplay and getUIData
            // recompute it themselves.
            if (modelSNChanged != null)
            {
                if (writeSerialNum)
                {
                    modelSNIsValid = modelValid && serialNumValid;
                }
                else
                {
                    modelSNIsValid = modelValid;
                }

                modelSNChanged(sender, modelSNIsValid);
            }
        }


        private void childUserCtl_ProductCfgField_ProductCfgChanged(object sender, bool isValid, productConfigFields productCfg)
        {
            // The stored flag is likewise only updated while a listener is attached.
            if (productCfgChanged != null)
            {
                productCfgIsValid = isValid;
                productCfgChanged(sender, productCfgIsValid, productCfg);
            }
        }


        /// <summary>
        /// If checked, then user wants to set a serial number in the Centurion.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_writeSerialNum_CheckedChanged(object sender, EventArgs e)
        {
            // The field must be set before both calls, because the enable state and the validity
            // sent to listeners are both derived from it. By its label, ticking this box means the
            // EEPROM is cleared and a serial number is set.
            writeSerialNum = checkBox_writeSerialNum.Checked;
            updateFactParaGUI();
            updateModelSNChanged(sender);
        }

        /// <summary>
        /// The model field stays enabled either way; only the serial number field follows
        /// writeSerialNum.
        /// </summary>
        public void updateFactParaGUI()
        {
            if (writeSerialNum == true)
            {
                //Enable SN field and set checkbox to checked.
                childUserCtl_ModelAndSN.enableOrDisableItems(true, true); //Always Enable Model. Also enable SN field
            }
            else
            {
                //SN field grayed out

                childUserCtl_ModelAndSN.enableOrDisableItems(true, false); //Always Enable Model. Disable SN field
            }
        }
        #endregion




    }
}
