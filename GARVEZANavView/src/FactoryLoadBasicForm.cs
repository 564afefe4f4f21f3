/*
 * Lets an operator pick a product model from an XML configuration file, enter a serial number and
 * magnetometer bias values, and pass them to a caller-supplied delegate that carries out the basic
 * factory load. When the form loads, it reads the preset config file path; if that read fails, a
 * browse dialog opens. A successful read fills the product list and enables the input controls.
 * The serial number and product choice each have a validity flag, and the two flags together
 * decide whether Load is enabled. Clicking Load gathers the selected model config and the input
 * values into a loadFactoryUserInputData, invokes the delegate only when they validate, and then
 * tries to append a tab-separated record to a local log file.
 */
using System ;
using System.IO ;
using System.Collections.Generic;
using System.ComponentModel ;
using System.Diagnostics ;
using System.Windows.Forms ;
using System.Drawing;
using GARVEZA.NavView.factoryCfgUserControls;
using GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls;
using static GARVEZA.NavView.navViewApp;
namespace GARVEZA.NavView
{
    /// <summary>
    /// Owners must set loadBasicFactoryCmdRespHandler and readFactoryCfgByProductInfo, and
    /// subscribe to btnAdvancedClicked, before the matching buttons are clicked. Their handlers
    /// call these directly, with no null check.
    /// </summary>
    public class FactoryLoadBasicForm : Form
    {
        public delegate void btnAdvancedEvent(object sender, System.EventArgs e);
        /// <summary>
        /// Raised from the Advanced button's click handler, passing on the button's own sender and
        /// event args.
        /// </summary>
        public event btnAdvancedEvent btnAdvancedClicked;
        /// <summary>
        /// Rebuilt on every Load click. getUIData fills its fields as out arguments, and the log
        /// step then reads them.
        /// </summary>
        private navViewApp.loadFactoryUserInputData userInput;
        public delegate void btnLoadBasicFactoryDelegate(navViewApp.loadFactoryUserInputData tempUserInput);
        /// <summary>
        /// Receives the assembled user input, but only when getUIData reports it valid.
        /// updateDisplay is the public entry for showing the outcome of that load.
        /// </summary>
        public btnLoadBasicFactoryDelegate loadBasicFactoryCmdRespHandler;
        /// <summary>
        /// Invoked by the Product Info Sheet button with a source tag for this form. The public
        /// myTestStatus and myPrintMode fields are refreshed just before the call.
        /// </summary>
        public FactoryReadForm.btnReadFactoryCfgDelegate readFactoryCfgByProductInfo;
        /// <summary>
        /// Load's Enabled state is copied from allAreValid. snIsValid comes from the serial number
        /// control's change event, and productOptionIsValid from the combo box selection.
        /// </summary>
        private bool allAreValid;
        private bool snIsValid;
        private bool productOptionIsValid;
        /// <summary>
        /// Starting folder for the browse dialog, used when the path text box is empty.
        /// </summary>
        private const string defaultConfigDir = @"\\docserver.example\share\DocControl\Controlled\Documentation\5640-Apsw,Config";
        private const string defaultConfigFile = @"\\docserver.example\share\DocControl\Controlled\Documentation\5640-Apsw,Config\5640-0138-01_A.xml";
        /// <summary>
        /// Path of the config file to parse. It is preset so the read at form load needs no dialog,
        /// and it is replaced only when the browse dialog returns OK.
        /// </summary>
        private string m_cfgFileDir = @"\\docserver.example\share\DocControl\Controlled\Documentation\5640-Apsw,Config\5640-0138-01_A.xml";
        /// <summary>
        /// Parsed model configurations. getProductCfgs replaces this object on every read attempt,
        /// including failed ones. The product list, the index lookup and getUIData all read from
        /// it.
        /// </summary>
        private ProductsFactoryConfig existingProducts;
        /// <summary>
        /// Index into existingProducts.allModelCfgs for the selected model. getCurCfgIndex sets it,
        /// and it keeps its previous value when no model name matches. It starts at 0.
        /// </summary>
        private int curCfgIndex;
        /// <summary>
        /// Copied from the print options control when the Product Info Sheet button is clicked.
        /// </summary>
        public GARVEZA.NavView.factoryCfgUserControls.PrintModeEnum myPrintMode;
        public TestStatus myTestStatus=new TestStatus() ;
        /// <summary>
        /// Unit details supplied through the second constructor; the parameterless constructor
        /// keeps this empty default instance. Load reads its serial number and version string for
        /// the log record.
        /// </summary>
        private navViewApp.unitInfoClass m_unitInfo=new navViewApp.unitInfoClass() ;
        private System.ComponentModel.IContainer components;
        private Button button_loadAdvanced;
        private Button button_productInfoSheet;
        private Button btnLoad;
        private ComboBox cmbProduct;
        private Button btnBrowseCfgFile;
        private TextBox txtCfgFile;
        private Label lblCfgFile;
        private ChildUserCtl_SN serialNumber;
        private Label lblSelectProduct;
        private Label lblStatus;
        private TextBox txtStatus;
        private ChildUserCtl_SetMagBias magBias;
        private ReadFactory_PrintOptionCtl testStatusSettings;
        private CheckBox checkBox_writeSerialNum;
        private ChildUserCtl_SetMagBias extMagBias;

        /// <summary>
        /// Every config-dependent control starts disabled until a file is read. The internal mag
        /// bias panel starts with mags marked absent and its external offsets hidden, while the
        /// external panel shows them.
        /// </summary>
        public FactoryLoadBasicForm()
        {
            this.InitializeComponent();
            this.enableOrDisableOtherGUIs(false);
            this.magBias.updateMagPresent(false);
            this.magBias.showOffsetsExt(false);
            this.extMagBias.showOffsetsExt(true);
        }

        /// <summary>
        /// Same setup as the parameterless constructor, plus the unit info that later appears in
        /// log records.
        /// </summary>
        public FactoryLoadBasicForm(navViewApp.unitInfoClass info)
        {
            this.InitializeComponent();
            this.enableOrDisableOtherGUIs(false);
            this.magBias.updateMagPresent(false);
            this.magBias.showOffsetsExt(false);
            this.extMagBias.showOffsetsExt(true);
            this.m_unitInfo = info;
        }

        /// <summary>
        /// Stores the serial number control's validation result and immediately recomputes whether
        /// Load is enabled.
        /// </summary>
        private void serialNumber_serialNumberChanged(object sender, bool isValid)
        {
            this.snIsValid = isValid;
            this.checkAllItemsAreValid();
        }

        /// <summary>
        /// Updates the product flag and Load state first, then looks up the chosen model's index
        /// and sets mag presence from that model's hasMags field. Any exception in these steps is
        /// caught and ignored, so the Load state is already updated before the lookup runs.
        /// </summary>
        private void cmbProduct_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.cmbProduct.SelectedItem != null)
                {
                    this.productOptionIsValid = true;
                }
                else
                {
                    this.productOptionIsValid = false;
                }
                this.checkAllItemsAreValid();
                this.getCurCfgIndex(cmbProduct.SelectedItem.ToString()) ;
                this.magBias.updateMagPresent(existingProducts.allModelCfgs[curCfgIndex].productCfgFields.hasMags);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The serial number's validity counts only while the serial number checkbox is checked.
        /// Example: box checked, snIsValid false and a product selected gives Load disabled;
        /// unchecking the box recomputes this to enabled.
        /// </summary>
        private void checkAllItemsAreValid()
        {
            if (this.checkBox_writeSerialNum.Checked)
            {
                this.allAreValid = (this.snIsValid) && (this.productOptionIsValid);
            }
            else
            {
                this.allAreValid = this.productOptionIsValid;
            }

            btnLoad.Enabled = this.allAreValid;
        }

        private void btnBrowseCfgFile_Click(object sender, EventArgs e)
        {
            this.openBrowseAndProcess();
        }
        /// <summary>
        /// Opens the XML file dialog starting at the current path text, or at the default folder
        /// when that text is empty. The config is reread only when the user confirms. Cancelling
        /// leaves the previous path, product list and control states untouched.
        /// </summary>
        private void openBrowseAndProcess()
        {
            System.Windows.Forms.DialogResult tempDialogRet;
            string tempFilePath;
            string defaultDir = this.txtCfgFile.Text;
            if (defaultDir == "")
            {
                defaultDir = defaultConfigDir;
            }
            DlgToAccessXmlFile.browseXmlFile(defaultDir, out tempFilePath, out tempDialogRet);
       
            if (tempDialogRet == System.Windows.Forms.DialogResult.OK)
            {
                m_cfgFileDir = tempFilePath;
                this.readConfigEnableGUI();
            }
        }

        /// <summary>
        /// Reads m_cfgFileDir and sets the whole form to match the outcome, returning whether the
        /// parse succeeded. Both the form load and the browse path use it.
        /// </summary>
        private bool readConfigEnableGUI()
        {
            if (this.getProductCfgs())
            {
                this.txtCfgFile.Text = m_cfgFileDir;
                this.fillProductsList();
                this.enableOrDisableOtherGUIs(true);
                // This runs after the list fill and the control enabling, and both of those
                // recompute Load's state through checkAllItemsAreValid. Load therefore ends up
                // disabled here until a later selection change, checkbox change or serial number
                // event recomputes it.
                this.btnLoad.Enabled = false;
                this.showStatus("Success!");
                
                return true;
            }
            else
            {
                // Clearing the path here makes the next browse start in the default folder.
                this.txtCfgFile.Text = "";
                fillProductsList();//for clear List
                this.enableOrDisableOtherGUIs(false);
                // Mag presence is reset explicitly here; otherwise it is set only by the
                // constructors and the product selection handler.
                this.magBias.updateMagPresent(false);
                this.btnLoad.Enabled = false;
                this.showStatus("Failure!");
                return false;
            }
        }

        /// <summary>
        /// Creates a fresh ProductsFactoryConfig and has it parse m_cfgFileDir into that object's
        /// own allModelCfgs array. The returned flag is the parser's success report, and
        /// existingProducts is replaced even when that report is false.
        /// </summary>
        private bool getProductCfgs()
        {
            existingProducts = new ProductsFactoryConfig();
            bool isReadFromXmlFileOK;
            existingProducts.readCfgFromXml(m_cfgFileDir, out existingProducts.allModelCfgs, out isReadFromXmlFileOK);
            return isReadFromXmlFileOK;
        }
        /// <summary>
        /// Linear search for the first model whose name equals the selected text. With duplicate
        /// names the earliest entry wins, and with no match curCfgIndex is left unchanged. Returns
        /// silently when no config object exists, and a null model array throws inside the try and
        /// is swallowed.
        /// </summary>
        private void getCurCfgIndex(string selectedModel)
        {
            if (this.existingProducts == null)
            {
                return;
            }

            try {
                for (int i = 0; i < existingProducts.allModelCfgs.Length; i++)
                {
                    if (existingProducts.allModelCfgs[i].m_model == selectedModel)
                    {                      
                        curCfgIndex = i;
                        return;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the product list from the parsed models in file order and selects the first
        /// one. That selection raises SelectedIndexChanged, which sets curCfgIndex and mag
        /// presence. With no config or no model array the list stays empty. With an empty array,
        /// the SelectedIndex assignment throws and is caught, leaving nothing selected.
        /// </summary>
        private void fillProductsList()
        {
            this.cmbProduct.Items.Clear();
            if (this.existingProducts == null)
            {
                return;
            }

            if (this.existingProducts.allModelCfgs == null)
            {
                return;
            }
            
            try{
                for (int i = 0; i < existingProducts.allModelCfgs.Length; i++)
                {
                    this.cmbProduct.Items.Add(existingProducts.allModelCfgs[i].m_model);               
                }
                this.cmbProduct.SelectedIndex = 0;
            }
            catch {}
        }
        /// <summary>
        /// Public toggle for the whole form. When enabling, it also reapplies the serial number
        /// control's state from the checkbox and recomputes Load's state.
        /// </summary>
        public void enableOrDisableAllItems(bool isEnable)
        {
            this.Enabled = isEnable;
            if (isEnable)
            {
                this.updateSerialNumGUI();
            }
        } 
        /// <summary>
        /// Toggles the inputs that depend on a loaded config. The browse button, path box and Load
        /// are left alone; Load is managed through checkAllItemsAreValid. When enabling, this
        /// finishes with updateSerialNumGUI, so the serial number control follows the checkbox even
        /// though it was just enabled unconditionally.
        /// </summary>
        private void enableOrDisableOtherGUIs(bool isEnable)
        {
            this.cmbProduct.Enabled = isEnable;
            this.serialNumber.enableOrDisableItems(isEnable);
            this.magBias.enableOrDisableItems(isEnable);
            this.testStatusSettings.Enabled = isEnable;
            button_loadAdvanced.Enabled = isEnable;
            button_productInfoSheet.Enabled = isEnable;
            if (isEnable)
            {
                this.updateSerialNumGUI();
            }
        }
        /// <summary>
        /// Shows the reported outcome of a load command in the status box and then enables the
        /// whole form.
        /// </summary>
        public void updateDisplay(navViewApp.loadFactoryCmdResponse dataStruct)
        {
            if (!dataStruct.success)
            {
                showStatus("Failure!");
            }
            else
            {
                showStatus("Success!");
            }
            this.enableOrDisableAllItems(true);
        }
        /// <summary>
        /// Collects a load request's values from the form. Every out parameter is preset so it is
        /// assigned even on an early return: bias arrays of six -1 entries, a new config and an
        /// empty serial string. Returns false when no config has been read. Otherwise it returns
        /// the config at curCfgIndex and reports true only if the serial number (when requested)
        /// and the internal mag bias (when the model has mags) pass their controls' checks.
        /// </summary>
        private bool getUIData(bool setSerialNum,out Garveza.packetLib.ProductFactoryCfg tempCfg, out string snStr, 
                    out float[] magBiasValues,out float[] extMagBiasValues)
        {
            magBiasValues = new float[6]{-1,-1,-1,-1,-1,-1};
            extMagBiasValues = new float[6] { -1, -1, -1, -1, -1, -1 };
            tempCfg = new Garveza.packetLib.ProductFactoryCfg ();
            snStr = "";

            bool isSnValid = false;
            if (this.existingProducts == null)
            {
                return false;
            }

            if (this.existingProducts.allModelCfgs == null)
            {
                return false;
            }

            // The entry comes straight from the parsed array, indexed by the most recent
            // successful model match.
            tempCfg = this.existingProducts.allModelCfgs[curCfgIndex];
            if (!setSerialNum)
            {
                isSnValid = true;
            }
            else
            {
                // Only in this branch does snStr get a value from the control; otherwise it stays
                // empty.
                isSnValid = this.serialNumber.getUIData(out snStr);
            }
            bool isMagBiasValid;
            if (tempCfg.productCfgFields.hasMags)
            {
                isMagBiasValid = this.magBias.getUIData(out magBiasValues);
            }
            else
            {
                isMagBiasValid = true;
            }
            // External bias values are always read, but their validity result is not part of the
            // returned value.
            this.extMagBias.getUIData(out extMagBiasValues);
            return isSnValid && isMagBiasValid;
        }
        public void showStatus(string inStr)
        {
            this.txtStatus.Text = inStr;
        }

        /// <summary>
        /// Builds the load request and tags it as coming from the basic Load button. The serial
        /// number checkbox both makes getUIData validate the serial and sets
        /// setSerialNumAndClearEeprom. The delegate runs only for valid input, but the log record
        /// is attempted either way, with the validity as its last column.
        /// </summary>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            bool isSetSerialNum;
            isSetSerialNum = this.checkBox_writeSerialNum.Checked;
            this.userInput = new navViewApp.loadFactoryUserInputData();
            this.userInput.trigger = FactoryLoadForm.loadFactoryCmdRespSource.BasicLoadButtonTrigger;
            this.userInput.setSerialNumAndClearEeprom = isSetSerialNum;
            // The out arguments write straight into the new userInput's fields, so the request is
            // complete as soon as getUIData returns.
            bool isValid = this.getUIData(isSetSerialNum, out this.userInput.configs, out this.userInput.serialNumber, out this.userInput.magBias,out this.userInput.extMagBias);

            if (isValid)
            {
                this.loadBasicFactoryCmdRespHandler.Invoke(this.userInput);
            }
            else
            {
                this.showStatus("Fail- Invalid parameters!");
            }
            try
            {
                StreamWriter sw;
                // Both branches open the same file in append mode. The header row is written only
                // when the file did not exist yet, so it appears once, at the top.
                if (File.Exists("D:\\cfg_load_log.txt"))
                    sw = new StreamWriter("D:\\cfg_load_log.txt", true);
                else
                {
                    sw = new StreamWriter("D:\\cfg_load_log.txt", true);
                    sw.WriteLine("Work station\tDate\tSN\tConfigModel\tVersionString\tOrientation\tResult\t");
                }
                
                string log;
                // The serial column takes the entered value when a new serial number is being set,
                // and otherwise the serial number from the constructor's unit info. Each row holds
                // machine name, timestamp, serial, model, version string, orientation word and
                // finally True or False.
                if (isSetSerialNum)
                {
                    log = Environment.MachineName + "\t" +
                          DateTime.Now.ToString("yy-MM-dd hh:mm:ss") + "\t" +
                          this.userInput.serialNumber.ToString() + "\t" +
                          this.userInput.configs.m_model + "\t" +
                          this.m_unitInfo.versionString + "\t" +
                          this.userInput.configs.orientation.getOrientationWord().ToString()+"\t"+isValid;
                }
                else
                {
                    log = Environment.MachineName + "\t" +
                          DateTime.Now.ToString("yy-MM-dd hh:mm:ss") + "\t" +
                          this.m_unitInfo.serialNum.ToString() + "\t" +
                          this.userInput.configs.m_model + "\t" +
                          this.m_unitInfo.versionString + "\t" +
                          this.userInput.configs.orientation.getOrientationWord().ToString() + "\t" + isValid;
                }
                // Writes one record and closes the file. If any step in this block throws, the
                // exception message replaces whatever the status box showed.
                sw.WriteLine(log);
                sw.Close();
                // Traces the unit info's serial number, not the entered one.
                Trace.WriteLine((object)this.m_unitInfo.serialNum);
            }
            catch(Exception ex)
            {
                showStatus("Record configuration error:" + ex.Message);
            }
        }

        private void button_loadAdvanced_Click(object sender, EventArgs e)
        {
            this.btnAdvancedClicked(sender, e);
        }

        private void button_productInfoSheet_Click(object sender, EventArgs e)
        {
            // Captures the test status and print mode from the print options control into public
            // fields before asking the owner to read the factory config.
            this.myTestStatus = this.testStatusSettings.getTestStatus();
            this.myPrintMode = this.testStatusSettings.PrintMode;
            readFactoryCfgByProductInfo.Invoke(FactoryReadForm.readFactoryCmdRespSource.ProducttInfoBtnOfBasicLoadForm);
        }

        /// <summary>
        /// On first display, tries the preset config path; the browse dialog opens only if that
        /// read fails.
        /// </summary>
        private void FactoryLoadBasicForm_Load(object sender, EventArgs e)
        {
            if (!readConfigEnableGUI())
            {
                this.openBrowseAndProcess();
            }
        }

        private void checkBox_writeSerialNum_CheckStateChanged(object sender, EventArgs e)
        {
            this.updateSerialNumGUI();
        }

        /// <summary>
        /// Enables the serial number input to match the checkbox, then recomputes Load's state,
        /// because the checkbox decides whether serial validity counts.
        /// </summary>
        private void updateSerialNumGUI()
        {
            if (!this.checkBox_writeSerialNum.Checked)
            {            
                this.serialNumber.enableOrDisableItems(false);
            }
            else
            {
                this.serialNumber.enableOrDisableItems(true);
               
            }
            this.checkAllItemsAreValid();
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {            
            if ( disposing && ( this.components != null ) )
            {
                this.components.Dispose ( ) ;
            }
            base.Dispose ( disposing ) ;
        }

        /// <summary>
        /// (private) Called when CLR or user code needs something to put
        /// on the screen.
        /// </summary>
        /// <remarks>
        /// Handles the layout and appearance of the form.
        /// </remarks>
        private void InitializeComponent ( )
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactoryLoadBasicForm));
            this.button_loadAdvanced = new System.Windows.Forms.Button();
            this.button_productInfoSheet = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.btnBrowseCfgFile = new System.Windows.Forms.Button();
            this.txtCfgFile = new System.Windows.Forms.TextBox();
            this.lblCfgFile = new System.Windows.Forms.Label();
            this.lblSelectProduct = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.checkBox_writeSerialNum = new System.Windows.Forms.CheckBox();
            this.extMagBias = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_SetMagBias();
            this.testStatusSettings = new GARVEZA.NavView.factoryCfgUserControls.ReadFactory_PrintOptionCtl();
            this.magBias = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_SetMagBias();
            this.serialNumber = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_SN();
            // Layout is suspended while all controls are configured and resumed at the end of this
            // method.
            this.SuspendLayout();
            // 
            // button_loadAdvanced
            // 
            this.button_loadAdvanced.Enabled = false;
            // Advanced, Product Info Sheet and Load all start disabled. A successful config read
            // enables the first two, while Load is enabled only through checkAllItemsAreValid.
            this.button_loadAdvanced.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_loadAdvanced.Location = new System.Drawing.Point(141, 431);
            this.button_loadAdvanced.Name = "button_loadAdvanced";
            this.button_loadAdvanced.Size = new System.Drawing.Size(103, 28);
            this.button_loadAdvanced.TabIndex = 192;
            this.button_loadAdvanced.Text = "Advanced...";
            this.button_loadAdvanced.Click += new System.EventHandler(this.button_loadAdvanced_Click);
            // 
            // button_productInfoSheet
            // 
            this.button_productInfoSheet.Enabled = false;
            this.button_productInfoSheet.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_productInfoSheet.Location = new System.Drawing.Point(275, 431);
            this.button_productInfoSheet.Name = "button_productInfoSheet";
            this.button_productInfoSheet.Size = new System.Drawing.Size(149, 28);
            this.button_productInfoSheet.TabIndex = 191;
            this.button_productInfoSheet.Text = "Product Info Sheet";
            this.button_productInfoSheet.Click += new System.EventHandler(this.button_productInfoSheet_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Enabled = false;
            this.btnLoad.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.Location = new System.Drawing.Point(23, 431);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(86, 28);
            this.btnLoad.TabIndex = 190;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // cmbProduct
            // 
            this.cmbProduct.BackColor = System.Drawing.SystemColors.Window;
            // DropDownList allows only listed models to be chosen, so the selected text is always
            // a model name taken from the parsed file.
            this.cmbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProduct.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbProduct.ItemHeight = 18;
            this.cmbProduct.Location = new System.Drawing.Point(132, 49);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Size = new System.Drawing.Size(161, 26);
            this.cmbProduct.TabIndex = 189;
            this.cmbProduct.SelectedIndexChanged += new System.EventHandler(this.cmbProduct_SelectedIndexChanged);
            // 
            // btnBrowseCfgFile
            // 
            this.btnBrowseCfgFile.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseCfgFile.Location = new System.Drawing.Point(333, 13);
            this.btnBrowseCfgFile.Name = "btnBrowseCfgFile";
            this.btnBrowseCfgFile.Size = new System.Drawing.Size(75, 22);
            this.btnBrowseCfgFile.TabIndex = 197;
            this.btnBrowseCfgFile.Text = "Browse...";
            this.btnBrowseCfgFile.Click += new System.EventHandler(this.btnBrowseCfgFile_Click);
            // 
            // txtCfgFile
            // 
            this.txtCfgFile.BackColor = System.Drawing.SystemColors.Control;
            this.txtCfgFile.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCfgFile.Location = new System.Drawing.Point(132, 15);
            this.txtCfgFile.Name = "txtCfgFile";
            // Read-only: the path text changes only through readConfigEnableGUI.
            this.txtCfgFile.ReadOnly = true;
            this.txtCfgFile.Size = new System.Drawing.Size(195, 21);
            this.txtCfgFile.TabIndex = 196;
            // 
            // lblCfgFile
            // 
            this.lblCfgFile.AutoSize = true;
            this.lblCfgFile.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCfgFile.Location = new System.Drawing.Point(17, 15);
            this.lblCfgFile.Name = "lblCfgFile";
            this.lblCfgFile.Size = new System.Drawing.Size(109, 18);
            this.lblCfgFile.TabIndex = 195;
            this.lblCfgFile.Text = "Configuration File:";
            // 
            // lblSelectProduct
            // 
            this.lblSelectProduct.AutoSize = true;
            this.lblSelectProduct.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectProduct.Location = new System.Drawing.Point(17, 49);
            this.lblSelectProduct.Name = "lblSelectProduct";
            this.lblSelectProduct.Size = new System.Drawing.Size(100, 18);
            this.lblSelectProduct.TabIndex = 199;
            this.lblSelectProduct.Text = "Select Product :";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(449, 438);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(40, 13);
            this.lblStatus.TabIndex = 200;
            this.lblStatus.Text = "Status:";
            // 
            // txtStatus
            // 
            this.txtStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStatus.Location = new System.Drawing.Point(505, 436);
            this.txtStatus.Name = "txtStatus";
            // Read-only; showStatus is the only writer.
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(123, 21);
            this.txtStatus.TabIndex = 201;
            // 
            // checkBox_writeSerialNum
            // 
            this.checkBox_writeSerialNum.AutoSize = true;
            // Checked by default, so a valid serial number is needed before Load enables unless
            // the operator clears the box.
            this.checkBox_writeSerialNum.Checked = true;
            this.checkBox_writeSerialNum.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_writeSerialNum.Location = new System.Drawing.Point(27, 96);
            this.checkBox_writeSerialNum.Name = "checkBox_writeSerialNum";
            this.checkBox_writeSerialNum.Size = new System.Drawing.Size(228, 16);
            this.checkBox_writeSerialNum.TabIndex = 204;
            this.checkBox_writeSerialNum.Text = "Clear EEPROM and set serial number";
            this.checkBox_writeSerialNum.UseVisualStyleBackColor = true;
            // Toggling the box re-runs updateSerialNumGUI, which enables or disables the serial
            // input and recomputes Load's state.
            this.checkBox_writeSerialNum.CheckStateChanged += new System.EventHandler(this.checkBox_writeSerialNum_CheckStateChanged);
            // 
            // extMagBias
            // 
            this.extMagBias.Location = new System.Drawing.Point(273, 154);
            this.extMagBias.Name = "extMagBias";
            this.extMagBias.Size = new System.Drawing.Size(246, 255);
            this.extMagBias.TabIndex = 205;
            // 
            // testStatusSettings
            // 
            this.testStatusSettings.AccessibleName = "Print Options";
            this.testStatusSettings.Location = new System.Drawing.Point(525, 107);
            this.testStatusSettings.Name = "testStatusSettings";
            this.testStatusSettings.Size = new System.Drawing.Size(192, 302);
            this.testStatusSettings.TabIndex = 203;
            // 
            // magBias
            // 
            this.magBias.Location = new System.Drawing.Point(20, 206);
            this.magBias.Name = "magBias";
            this.magBias.Size = new System.Drawing.Size(246, 203);
            this.magBias.TabIndex = 202;
            // 
            // serialNumber
            // 
            this.serialNumber.Location = new System.Drawing.Point(20, 126);
            this.serialNumber.Name = "serialNumber";
            this.serialNumber.Size = new System.Drawing.Size(117, 63);
            this.serialNumber.TabIndex = 198;
            // The serial number control reports validity through this event, which feeds
            // snIsValid.
            this.serialNumber.serialNumberChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ValidateSNDelegate(this.serialNumber_serialNumberChanged);
            // 
            // FactoryLoadBasicForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(722, 470);
            this.Controls.Add(this.extMagBias);
            this.Controls.Add(this.checkBox_writeSerialNum);
            this.Controls.Add(this.testStatusSettings);
            this.Controls.Add(this.button_productInfoSheet);
            this.Controls.Add(this.button_loadAdvanced);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.magBias);
            this.Controls.Add(this.serialNumber);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblSelectProduct);
            this.Controls.Add(this.btnBrowseCfgFile);
            this.Controls.Add(this.txtCfgFile);
            this.Controls.Add(this.lblCfgFile);
            this.Controls.Add(this.cmbProduct);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(900, 900);
            // Width is bounded between the minimum and maximum sizes, and AutoScroll exposes any
            // controls cut off by a smaller window.
            this.MinimumSize = new System.Drawing.Size(453, 0);
            this.Name = "FactoryLoadBasicForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Load Unit Configuration";
            // The Load handler performs the initial config read once construction and layout have
            // finished.
            this.Load += new System.EventHandler(this.FactoryLoadBasicForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
