/*
 * Combines a model control and a serial number control, keeps each one's validity in modelIsValid
 * and serialNumberIsValid, and reports both through modelOrSNChanged. When
 * visibleSerialNumber(false) hides the serial number, ignoreSNWhenValidate makes it count as valid
 * everywhere, so the model alone decides. Each updateDisplay and getUIData overload returns true
 * only when both flags are true after that override is applied.
 */
using System.Windows.Forms;

namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    public partial class ChildUserCtl_ModelAndSN : UserControl
    {
        public event ValidateModelOrSNDelegate modelOrSNChanged;

        public ChildUserCtl_ModelAndSN()
        {
            InitializeComponent();
        }

        bool modelIsValid;
        bool serialNumberIsValid;

        /// <summary>
        /// 不要求SerialNum
        /// 有时候并不需要SN，但是控件是有的。
        /// 为了使用方便，进行IgnoreSN设置。
        /// </summary>
        bool ignoreSNWhenValidate;


        /// <summary>
        /// Updates only the model. SN validity is read from whatever the SN control already holds,
        /// and the SN text itself is discarded.
        /// </summary>
        public bool updateDisplay(out bool mValid, out bool snValid, string modelStr)
        {
            string strTmp = "";
            modelIsValid = childUserCtl_Model1.updateDisplay(modelStr);
            serialNumberIsValid = snCtl.getUIData(out strTmp);
            if (ignoreSNWhenValidate) serialNumberIsValid = true;

            mValid = modelIsValid;
            snValid = serialNumberIsValid;
            return modelIsValid && serialNumberIsValid && serialNumberIsValid;
        }


        /// <summary>
        /// Pushes both strings to their controls; the SN control's own result decides SN validity
        /// unless the SN is ignored.
        /// </summary>
        public bool updateDisplay(out bool mValid, out bool snValid, string modelStr,
                                         string serialNumberStr)
        {

            modelIsValid = childUserCtl_Model1.updateDisplay(modelStr);
            serialNumberIsValid = snCtl.updateDisplay(serialNumberStr);
            if (ignoreSNWhenValidate) serialNumberIsValid = true;

            mValid = modelIsValid;
            snValid = serialNumberIsValid;
            return modelIsValid && serialNumberIsValid && serialNumberIsValid;
        }

        /// <summary>
        /// Reads both values. The model string comes back empty when invalid, and the serial number
        /// is whatever snCtl.getUIData supplies.
        /// </summary>
        public bool getUIData(out bool modelValid, out bool snValid,out string modelVersion,
                                              out string serialNumber)
        {
            modelIsValid = childUserCtl_Model1.getUIData(out modelVersion);
            serialNumberIsValid = snCtl.getUIData(out serialNumber);
            if (ignoreSNWhenValidate) serialNumberIsValid = true;

            modelValid = modelIsValid;
            snValid = serialNumberIsValid;
            return modelIsValid && serialNumberIsValid && serialNumberIsValid;
        }

        /// <summary>
        /// Same check as the four-output overload, but without returning the serial number string.
        /// </summary>
        public bool getUIData(out bool modelValid, out bool snValid, out string modelVersion)
        {
            string strTmp;
            return getUIData(out modelValid, out snValid, out modelVersion, out strTmp);
        }

        public void clearDisplay()
        {
            childUserCtl_Model1.clearDisplay();
            snCtl.clearDisplay();
        }

        public void enableOrDisableItems(bool modelIsEnable, bool snIsEnable)
        {
            childUserCtl_Model1.enableOrDisableItems(modelIsEnable);
            snCtl.enableOrDisableItems(snIsEnable);
        }

        /// <summary>
        /// Showing the SN re-reads its validity from the control, because snCtl_serialNumberChanged
        /// did not track SN changes while it was hidden.
        /// </summary>
        public void visibleSerialNumber(bool isVisible)
        {
            if(isVisible)
            {
                snCtl.Visible = true;
                ignoreSNWhenValidate = false;

                string strTmp;
                serialNumberIsValid = snCtl.getUIData(out strTmp);

            }else
            {
                snCtl.Visible = false;
                ignoreSNWhenValidate = true;
                serialNumberIsValid = true;
            }
        }



        /// <summary>
        /// The sender passed on is the model control's text box, as forwarded by that control's
        /// TextChanged handler.
        /// </summary>
        private void childUserCtl_Model1_modelStringChanged(object sender, bool isValid)
        {
            modelIsValid = isValid;
            // An ignored SN counts as valid, so the model alone decides the result.
            if (ignoreSNWhenValidate)
                serialNumberIsValid = true;

            if (modelOrSNChanged != null)
                modelOrSNChanged(sender, modelIsValid, serialNumberIsValid);
        }

        private void snCtl_serialNumberChanged(object sender, bool isValid)
        {
            // SN changes while ignored neither update the flag nor notify subscribers.
            if(!ignoreSNWhenValidate)
            {
                serialNumberIsValid = isValid;

                if (modelOrSNChanged != null)
                    modelOrSNChanged(sender, modelIsValid, serialNumberIsValid);
            }

        }







    }
}
