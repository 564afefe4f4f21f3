/*
 * Shows a unit's factory configuration on four pages and prints or previews it. Each of the Read,
 * Print and Print Preview buttons clears the pages and calls the readFacortyCfgCmdRespHandler
 * delegate with a tag naming the button. The same tag later comes back to printResult, which
 * switches on it. updateDisplay fills the pages from a read response and always re-enables the
 * buttons. setWindowStylePerCaller should run before the form is used, because the caller it
 * stores decides where updatePrintOption takes the print mode and test flags from.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GARVEZA.NavView;
using static GARVEZA.NavView.navViewApp;
using GARVEZA.NavView.Config;
using GARVEZA.NavView.factoryCfgUserControls;


namespace GARVEZA.NavView
{
    public class FactoryReadForm : Form
    {
        /// <summary>
        /// Every button handler calls through this delegate; if it was never assigned, the call
        /// throws NullReferenceException, which the handler's catch reports in a message box.
        /// </summary>
        public delegate void btnReadFactoryCfgDelegate(readFactoryCmdRespSource trigger);
        public btnReadFactoryCfgDelegate readFacortyCfgCmdRespHandler;

        #region Enums
        /// <summary>
        /// Describes the form caller.  In other words, the menu or button that
        /// was clicked to open this form.
        /// Used to change behavior of the factory config tab when it is opened
        /// from the print configuration menu.
        /// </summary>
        public enum factoryReadWindowCallerEnum
        {
            menu_readUnitConfiguration,
            menu_printConfiguration
        }
        /// <summary>
        /// This enum decribes the location where the read factory command is sent.
        /// Its purpose is to remind factory read result response handler the response
        /// is for which request sent from which location.
        /// </summary>
        public enum readFactoryCmdRespSource
        {
            ReadButtonTrigger,
            PrintButtonTrigger,
            PrintPreviewButtonTrigger,
            ProducttInfoBtnOfBasicLoadForm,
            ReadButtonOfAdvancedLoadForm,
            None
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// Holds menu_readUnitConfiguration (the enum's first member) until setWindowStylePerCaller
        /// stores a caller, so print options then come from the print option panel.
        /// </summary>
        private factoryReadWindowCallerEnum theCaller;
        /// <summary>
        /// model of the dmu under test
        /// </summary>
        private string m_dmuModel = " ";

        #endregion

        #region Controls Declaration
        private Label lblFactoryReadStatus;
        private Button btnRead;
        private Button btnPrint;
        private Label lblStatus;
        private Button btnPrintPreview;
        private Panel panelUnitSettings;
        private Panel panelPrintOption;

        private ReadFactory_FactoryParaCtl factoryPara;
        private ReadFactory_UnitDefaultCfgCtl unitDefaultCfg;
        private LoadFactory_BitCfgCtl readBitCfgs;
        private ReadFactory_PrintOptionCtl printOptionCfg;
        private ReadFactory_HdgTrackAndTurnSwitchCtl readFactory_HdgTrackAndTurnSwitchCtl1;
        private System.ComponentModel.Container components = null;
        #endregion

        public FactoryReadForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Puts the bit page in read mode after the designer setup, matching the value
            // InitializeComponent assigns.
            readBitCfgs.LoadOrReadBits = LoadFactory_BitCfgCtl.loadOrReadBitsEnum.read;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if ( components != null ) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARVEZA.NavView.FactoryReadForm));
            this.lblFactoryReadStatus = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnPrintPreview = new System.Windows.Forms.Button();
            this.panelUnitSettings = new System.Windows.Forms.Panel();
            this.readFactory_HdgTrackAndTurnSwitchCtl1 = new GARVEZA.NavView.factoryCfgUserControls.ReadFactory_HdgTrackAndTurnSwitchCtl();
            this.readBitCfgs = new GARVEZA.NavView.factoryCfgUserControls.LoadFactory_BitCfgCtl();
            this.unitDefaultCfg = new GARVEZA.NavView.factoryCfgUserControls.ReadFactory_UnitDefaultCfgCtl();
            this.factoryPara = new GARVEZA.NavView.factoryCfgUserControls.ReadFactory_FactoryParaCtl();
            this.panelPrintOption = new System.Windows.Forms.Panel();
            this.printOptionCfg = new GARVEZA.NavView.factoryCfgUserControls.ReadFactory_PrintOptionCtl();
            this.panelUnitSettings.SuspendLayout();
            this.panelPrintOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFactoryReadStatus
            // 
            this.lblFactoryReadStatus.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFactoryReadStatus.Location = new System.Drawing.Point(377, 12);
            this.lblFactoryReadStatus.Name = "lblFactoryReadStatus";
            this.lblFactoryReadStatus.Size = new System.Drawing.Size(61, 20);
            this.lblFactoryReadStatus.TabIndex = 0;
            this.lblFactoryReadStatus.Text = "Status:";
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(112, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(96, 28);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "Print...";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnRead
            // 
            this.btnRead.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRead.Location = new System.Drawing.Point(12, 8);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(84, 28);
            this.btnRead.TabIndex = 6;
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(431, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(148, 20);
            this.lblStatus.TabIndex = 8;
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintPreview.Location = new System.Drawing.Point(223, 8);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(104, 28);
            this.btnPrintPreview.TabIndex = 9;
            this.btnPrintPreview.Text = "Print Preview...";
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // panelUnitSettings
            // 
            this.panelUnitSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelUnitSettings.AutoScroll = true;
            this.panelUnitSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelUnitSettings.Controls.Add(this.readFactory_HdgTrackAndTurnSwitchCtl1);
            this.panelUnitSettings.Controls.Add(this.readBitCfgs);
            this.panelUnitSettings.Controls.Add(this.unitDefaultCfg);
            this.panelUnitSettings.Controls.Add(this.factoryPara);
            this.panelUnitSettings.Location = new System.Drawing.Point(2, 42);
            this.panelUnitSettings.Name = "panelUnitSettings";
            this.panelUnitSettings.Size = new System.Drawing.Size(673, 713);
            this.panelUnitSettings.TabIndex = 10;
            // 
            // readFactory_HdgTrackAndTurnSwitchCtl1
            // 
            this.readFactory_HdgTrackAndTurnSwitchCtl1.Location = new System.Drawing.Point(428, 249);
            this.readFactory_HdgTrackAndTurnSwitchCtl1.Name = "readFactory_HdgTrackAndTurnSwitchCtl1";
            this.readFactory_HdgTrackAndTurnSwitchCtl1.Size = new System.Drawing.Size(210, 49);
            this.readFactory_HdgTrackAndTurnSwitchCtl1.TabIndex = 3;
            // 
            // readBitCfgs
            // 
            this.readBitCfgs.AccessibleName = "Bit Configuration";
            this.readBitCfgs.AutoScroll = true;
            this.readBitCfgs.LoadOrReadBits = GARVEZA.NavView.factoryCfgUserControls.LoadFactory_BitCfgCtl.loadOrReadBitsEnum.read;
            this.readBitCfgs.Location = new System.Drawing.Point(428, 307);
            this.readBitCfgs.Name = "readBitCfgs";
            this.readBitCfgs.Size = new System.Drawing.Size(214, 399);
            this.readBitCfgs.TabIndex = 2;
            // 
            // unitDefaultCfg
            // 
            this.unitDefaultCfg.AccessibleName = "Unit Default Configuration";
            this.unitDefaultCfg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.unitDefaultCfg.Location = new System.Drawing.Point(3, 123);
            this.unitDefaultCfg.Name = "unitDefaultCfg";
            this.unitDefaultCfg.Size = new System.Drawing.Size(665, 589);
            this.unitDefaultCfg.TabIndex = 1;
            // 
            // factoryPara
            // 
            this.factoryPara.AccessibleName = "Factory Parameters";
            this.factoryPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.factoryPara.Location = new System.Drawing.Point(5, 3);
            this.factoryPara.Name = "factoryPara";
            this.factoryPara.Size = new System.Drawing.Size(661, 118);
            this.factoryPara.TabIndex = 0;
            // 
            // panelPrintOption
            // 
            this.panelPrintOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelPrintOption.AutoScroll = true;
            this.panelPrintOption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPrintOption.Controls.Add(this.printOptionCfg);
            this.panelPrintOption.Location = new System.Drawing.Point(673, 42);
            this.panelPrintOption.Name = "panelPrintOption";
            this.panelPrintOption.Size = new System.Drawing.Size(194, 713);
            this.panelPrintOption.TabIndex = 11;
            // 
            // printOptionCfg
            // 
            this.printOptionCfg.AccessibleName = "Print Options";
            this.printOptionCfg.Location = new System.Drawing.Point(7, 6);
            this.printOptionCfg.Name = "printOptionCfg";
            this.printOptionCfg.Size = new System.Drawing.Size(182, 430);
            this.printOptionCfg.TabIndex = 0;
            // 
            // FactoryReadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(869, 750);
            this.Controls.Add(this.panelPrintOption);
            this.Controls.Add(this.panelUnitSettings);
            this.Controls.Add(this.btnPrintPreview);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblFactoryReadStatus);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnRead);
            this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "FactoryReadForm";
            this.Text = "Read Unit Configuration";
            this.panelUnitSettings.ResumeLayout(false);
            this.panelPrintOption.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Read and written as-is with no check; an empty or null value reaches
        /// unitDefaultCfg.updateDisplay unchanged.
        /// </summary>
        public string DMUMODEL
        {
            get
            {
                return m_dmuModel;
            }
            set
            {
                m_dmuModel = value;
            }
        }
        /// <summary>
        /// These two are filled by updatePrintOption on Print or Print Preview and are public so
        /// the form's owner can read them.
        /// </summary>
        public TestStatus myTestStatus = new TestStatus();
        public PrintModeEnum myprintMode;

        #region Methods
        /// <summary>
        /// A plain read clears the pages but leaves the print options untouched.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                clearAllPages();
                readFacortyCfgCmdRespHandler(readFactoryCmdRespSource.ReadButtonTrigger);
            }
            catch (Exception ex)
            {
                showErrMsgWhenRead(ex.Message);
            }
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Print options are captured before the read is requested, so they reflect the
                // panel as it was at the click.
                updatePrintOption(theCaller);
                clearAllPages();
                readFacortyCfgCmdRespHandler(readFactoryCmdRespSource.PrintButtonTrigger);
            }
            catch (Exception ex)
            {
                showErrMsgWhenRead(ex.Message);
            }
        }
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                updatePrintOption(theCaller);
                clearAllPages();
                readFacortyCfgCmdRespHandler(readFactoryCmdRespSource.PrintPreviewButtonTrigger);
            }
            catch (Exception ex)
            {
                showErrMsgWhenRead(ex.Message);
            }
        }

        /// <summary>
        /// For the print configuration caller, the mode is forced to customer and the six pass
        /// flags are cleared on the existing myTestStatus object. Otherwise both values are copied
        /// from the option panel, and myTestStatus is replaced by whatever getTestStatus returns.
        /// </summary>
        private void updatePrintOption(factoryReadWindowCallerEnum caller)
        {
            switch (caller)
            {
                case factoryReadWindowCallerEnum.menu_printConfiguration:
                    myprintMode = PrintModeEnum.customer;
                    myTestStatus.InertialCalPass = false;
                    myTestStatus.InertialVerifyPass = false;
                    myTestStatus.MagCalPass = false;
                    myTestStatus.MagVerifyPass = false;
                    myTestStatus.TempCalPass = false;
                    myTestStatus.TempVerifyPass = false;
                    break;
                default:
                    myTestStatus = printOptionCfg.getTestStatus();
                    myprintMode = printOptionCfg.PrintMode;
                    break;
            }
        }

        /// <summary>
        /// Only the Print, Print Preview and basic-load-form product info sources produce output;
        /// ReadButtonTrigger, ReadButtonOfAdvancedLoadForm and None fall through the switch and do
        /// nothing.
        /// </summary>
        public void printResult(Nav42xConfig tempCfg,readFactoryCmdRespSource cmdSource, TestStatus tmpTestStatus, PrintModeEnum tmpPrintMode)
        {
            try
            {
                switch (cmdSource)
                {
                    case readFactoryCmdRespSource.PrintButtonTrigger:
                        InfoSheet infoToPrint = new InfoSheet(tempCfg, tmpPrintMode, tmpTestStatus); ;
                        infoToPrint.Print();
                        break;

                    // Prints exactly as the Print button does, so a sheet requested from the basic
                    // load form looks the same.
                    case readFactoryCmdRespSource.ProducttInfoBtnOfBasicLoadForm:
                        InfoSheet infoToPrint2 = new InfoSheet(tempCfg, tmpPrintMode, tmpTestStatus);
                        infoToPrint2.Print();
                        break;
                    case readFactoryCmdRespSource.PrintPreviewButtonTrigger:
                        InfoSheet infoToPreview = new InfoSheet(tempCfg, tmpPrintMode, tmpTestStatus);
                        infoToPreview.PrintPreview();
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure while building or printing the sheet is written to trace with its
                // stack, then shown in the status label and a message box.
                Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                showStatus("Error!");
                MessageBox.Show(ex.Message);
            }
        }

        private void showErrMsgWhenRead(string errMsg)
        {
            MessageBox.Show(errMsg, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void showStatus(string statusText)
        {
            lblStatus.Text = statusText;
        }
        /// <summary>
        /// Updates display with DMU factory config read in.
        /// </summary>
        /// <param name="dataStruct"></param>
        public void updateDisplay(readFactoryCmdResponse dataStruct)
        {
            // On success every page is refreshed from the same Nav42xConfig.
            if (dataStruct.success)
            {
                lblStatus.Text = "Success";

                //update factory para page
                Nav42xConfig tempCfg = dataStruct.myNavCfg;
                // Factory parameters use both ProductCfgField and productCfgFields from the same
                // config.
                factoryPara.updateDisplay(tempCfg.ModelVersion, tempCfg.FirmwareVersion,
                    tempCfg.SerialNumber, tempCfg.ProductCfgField.hasMags,
                    tempCfg.ProductCfgField.hasGps, tempCfg.ProductCfgField.algorithm,
                    tempCfg.ProductCfgField.extAiding, tempCfg.ProductCfgField.architecture, tempCfg.productCfgFields.isAdahrs);

                //update unit default cfg page
                unitDefaultCfg.updateDisplay(tempCfg, m_dmuModel);

                //update bit cfg page
                readBitCfgs.updateGUIs(tempCfg.StatusEnableFields);

                readFactory_HdgTrackAndTurnSwitchCtl1.updateGUIs(tempCfg.headingTrackOffset, tempCfg.turnSwitchThreshold);
            }
            else
            {
                // On failure the pages keep whatever they held, which after a button click is the
                // blank state left by clearAllPages.
                lblStatus.Text = "Fail";
            }

            // Runs on both branches, so a read that brackets itself with disableBtn always gets
            // the buttons back once a response is handled.
            enableBtn();
        }

        /// <summary>
        /// Clears the status and all four pages before each request, so values from an earlier unit
        /// never stay on screen after a failed read.
        /// </summary>
        private void clearAllPages()
        {
            lblStatus.Text = "";

            factoryPara.clearDisplay();

            unitDefaultCfg.clearDisplay();

            readBitCfgs.clearGUI();

            readFactory_HdgTrackAndTurnSwitchCtl1.clearGUIs();
        }
        #endregion

        /// <summary>
        /// Sets the window to show appropriate subcontrols based off the doorway
        /// the user entered from.
        /// For Example, the 'Print Configuration' menu vs. the 'Read Configuration'
        /// menu.
        /// </summary>
        public void setWindowStylePerCaller(factoryReadWindowCallerEnum caller)
        {
            // Stored for updatePrintOption, which reads it on each Print or Print Preview click.
            theCaller = caller;
            switch (caller)
            {
                case factoryReadWindowCallerEnum.menu_printConfiguration:
                    this.panelPrintOption.Visible = false;
                    // With the designer values this is 673 + 2 + 12 = 687, just wide enough for
                    // the settings panel once the print panel is hidden.
                    this.Width = this.panelUnitSettings.Width 
                        + this.panelUnitSettings.Location.X + 12;
                    break;
                default:
                    this.panelPrintOption.Visible = true;
                    // With the designer values this is 194 + 673 + 12 = 879, wide enough to show
                    // both panels.
                    this.Width = this.panelPrintOption.Width + 
                        this.panelPrintOption.Location.X + 12;
                    break;
            }
        }

        /// <summary>
        /// Re-enables all three buttons together, since each one starts a read through the same
        /// delegate.
        /// </summary>
        public void enableBtn()
        {
            btnRead.Enabled = true;
            btnPrint.Enabled = true;
            btnPrintPreview.Enabled = true;
        }

        /// <summary>
        /// Disables all three buttons together, so no second request can start while one is still
        /// pending.
        /// </summary>
        public void disableBtn()
        {
            btnRead.Enabled = false;
            btnPrint.Enabled = false;
            btnPrintPreview.Enabled = false;
        }

    }//end of class FactoryReadForm



}//end of namespace
