/*
 * Edits one model version string in a text box, validates it on every change and reports the
 * result through modelStringChanged. A version is valid when it has 1 to 63 characters and no
 * space. validModelVersion also updates the INVALID label, so every validation changes the display
 * as well.
 */
using System;
using System.Windows.Forms;

namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    public partial class ChildUserCtl_Model : UserControl
    {
        public event ValidateModelDelegate modelStringChanged;

        public ChildUserCtl_Model()
        {
            InitializeComponent();
        }

        public bool updateDisplay(string modelStr)
        {
            // Clearing first fires TextChanged with empty text, so subscribers briefly see an
            // invalid result before the new string arrives.
            clearDisplay();
            textBoxModelVersion.Text = modelStr;
            return validModelVersion(modelStr);
        }

        public bool getUIData(out string modelStr)
        {

            if (validModelVersion(textBoxModelVersion.Text))
            {
                modelStr = textBoxModelVersion.Text;
                return true;
            }
            else
            {
                // Invalid text yields an empty string, never the rejected text.
                modelStr = "";
                return false;
            }
            
        }

        public void clearDisplay()
        {
            textBoxModelVersion.Clear();
            lbl_invalidModel.Visible = true;
        }

        public void enableOrDisableItems(bool isEnable)
        {
            textBoxModelVersion.Enabled = isEnable;
        }


        private bool validModelVersion(string inModelVersion)
        {
            bool retVal = true;
            // Example: "AB-12" passes, "AB 12" fails on the space, and a 64-character string fails
            // on length. Only the space character is checked, so tabs pass.
            if (inModelVersion.Length < 1 || inModelVersion.Length > 63)
            {
                retVal = false;
            }
            else
            {
                foreach (char c in inModelVersion)
                {
                    if (c == ' ')
                    {
                        retVal = false;
                    }
                }
            }
            DealWithInvalidLabel.showInvalidLbl(lbl_invalidModel, retVal);

            return retVal;
        }

        private void textBoxModelVersion_TextChanged(object sender, EventArgs e)
        {
            if (modelStringChanged != null)
                modelStringChanged(sender, validModelVersion(textBoxModelVersion.Text));
        }
    }
}
