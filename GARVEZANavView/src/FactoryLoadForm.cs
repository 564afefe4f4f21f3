/*
 * A Windows Forms dialog that reads a unit's factory configuration for display, loads edited
 * settings back to a unit, and manages named model configurations stored in an XML file. Five user
 * controls (factory parameters, unit defaults, BIT enables, calibration, misalignment) sit in the
 * tabs and raise change events; the handlers keep validity flags whose AND enables Load in basic
 * mode or Save in management mode. Read and Load build a navViewApp.loadFactoryUserInputData and
 * pass it to loadFactoryCmdRespHandler, and the owner reports back through
 * updateDisplayAfterReadFact or updateDisplayAfterLoadFact. allProduct and the items of
 * lstViewModels are kept in step by index. In management mode, switching model, file or mode first
 * asks the user what to do with an invalid or unsaved current model.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Garveza.packetLib;
using NationalInstruments.UI;
using GARVEZA.NavView.factoryCfgUserControls;

namespace GARVEZA.NavView
{
	/// <summary>
	/// The form owns the tab user controls and all list and flag state; outside code drives it
	/// through the delegate field, DMUMODEL and the public update, enable and clear methods.
	/// </summary>
	public class FactoryLoadForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Signature of the callback that receives a Read or Load request; the trigger inside the
        /// request tells which button produced it.
        /// </summary>
        public delegate void btnLoadFactoryDelegate(navViewApp.loadFactoryUserInputData tempUserInput);
        /// <summary>
        /// The owner must assign this before Read or Load is clicked, because both click handlers
        /// invoke it directly.
        /// </summary>
        public btnLoadFactoryDelegate loadFactoryCmdRespHandler = null;

        /// <summary>
        /// The model string sent with a Read request, and the value whose substrings choose how
        /// magnetometer bias is displayed after a read.
        /// </summary>
        private string m_dmuModel = " ";
        public string DMUMODEL
        {
            get { return m_dmuModel; }
            set { m_dmuModel = value; }
        }

        /// <summary>
        /// The button recorded in a request; updateDisplayAfterReadFact repopulates the tabs only
        /// when the stored trigger is ReadButtonTrigger.
        /// </summary>
        public enum loadFactoryCmdRespSource
        {
            BasicLoadButtonTrigger,
            ReadButtonTrigger,
            LoadButtonTrigger,
            None
        }

        /// <summary>
        /// Starting folder for the browse dialog, used only while the configuration file box is
        /// still blank.
        /// </summary>
        const string defaultConfigDir = "\\\\fileserver.example\\share\\DocControl\\Controlled\\Documentation\\5640-Apsw,Config";

        

        /// <summary>
        /// The most recent request; it is kept so the read response can be matched to the button
        /// that caused it.
        /// </summary>
        private navViewApp.loadFactoryUserInputData userInput;

        /// <summary>
        /// False is basic (load) mode, true is management mode; toggleMode flips it, and most
        /// handlers branch on it.
        /// </summary>
        private bool inManagementMode = false;
        /// <summary>
        /// The configurations as last read from the file; deletedCurModelFromList uses it to put
        /// back the file's version of an entry at the same index. Set to null on entering
        /// management mode until a file is read again.
        /// </summary>
        private ProductsFactoryConfig existingProducts = null;

        /// <summary>
        /// One CurrentModelClass per list row: entry i always belongs to lstViewModels.Items[i], so
        /// every insert or remove is done on both.
        /// </summary>
        private ArrayList allProduct = new ArrayList();

        /// <summary>
        /// The model being edited. indexInModelsList 0xFFFF means no model, and the prompts and
        /// unsaved marking are skipped for it.
        /// </summary>
        private CurrentModelClass currentModel = new CurrentModelClass();
        /// <summary>
        /// Counter for generated names NewModel1, NewModel2 and so on; reset to 0 each time the
        /// mode changes.
        /// </summary>
        private int newCfgPostFix = 0;
        /// <summary>
        /// Suffix counter for duplicate names: a second "A" becomes "A_1", and a later duplicate
        /// gets "_2", since the counter keeps rising.
        /// </summary>
        private int sameModelPostFix = 0;
        /// <summary>
        /// Text of the list item last shown in the tabs; SelectedIndexChanged reloads the tabs only
        /// when the selection text differs, and setCurModelUnsaved marks edits only when it matches
        /// the current model.
        /// </summary>
        private string bakup_lstViewSelectedItemText = "";
        /// <summary>
        /// Set when Read fills the model name, so a duplicate-name rename done by that fill skips
        /// the error box once.
        /// </summary>
        private bool modelNameChangedByReadingUnit = false;
        /// <summary>
        /// Set while queryUser reselects the previous item, so the selection events raised by that
        /// reselect neither capture the GUI nor prompt again.
        /// </summary>
        private bool cancelSelectAnotherModel = false;
        /// <summary>
        /// Counts prompts in queryUser; a prompt is shown only when it was 0 before the call.
        /// </summary>
        private int queryDlgShownTime = 0;
        /// <summary>
        /// The last answer from queryUser's invalid-model prompt; true means keep the current model
        /// selected.
        /// </summary>
        private bool queryResumeDlgResult = false;

        /// <summary>
        /// Tab controls created in the constructor; the first three raise the change events handled
        /// below.
        /// </summary>
        private LoadFactory_FactoryParaCtl factoryPara = null;
        private LoadFactory_UnitDefaultCfgCtl unitDefaultCfg = null;
        private LoadFactory_BitCfgCtl bitCfg = null;
        private ReadFactory_CalibrationCtl caliPara = null;
        private ReadFactory_MisalignmentCtl misalignPara = null;

        /// <summary>
        /// Validity of the model name and serial number, from factoryPara's modelSNChanged event.
        /// </summary>
        private bool factParaModelSNIsValid = false;
        private bool factParaProductCfgIsValid = false;
        /// <summary>
        /// Always recomputed as the AND of the two flags above, except where updateDisplay,
        /// getUIData or a duplicate name set it directly.
        /// </summary>
        private bool factParaIsValid = false;
        private bool unitDfltIsValid = false;
        /// <summary>
        /// Starts true and is ANDed into every button decision with the other two flags.
        /// </summary>
        private bool bitCtlIsValid = true;
        /// <summary>
        /// Reflects whether the models list has a selection; set in decideBtnStatus while in
        /// management mode.
        /// </summary>
        private bool modelSelected = false;
        /// <summary>
        /// Filled by factoryPara.getUIData and copied into the Load request as
        /// setSerialNumAndClearEeprom.
        /// </summary>
        private bool writeSerialNum = false;
        /// <summary>
        /// A list entry: a configuration plus whether it is valid, whether it matches the file, and
        /// its position in allProduct.
        /// </summary>
        private class CurrentModelClass
        {
            public Garveza.packetLib.ProductFactoryCfg modelCfg = null;
            public bool isValid = false;
            public bool isSaved = false;
            /// <summary>
            /// 0xFFFF is the "no model" value; the count checks in deletedCurModelFromList and the
            /// comparisons elsewhere rely on it never being a real index.
            /// </summary>
            public int indexInModelsList = 0xFFFF;//index in entire product list, not index in treenode list

            /// <summary>
            /// Sets configuration, validity and index, leaving isSaved as it was.
            /// </summary>
            public void assignCurrentModel(Garveza.packetLib.ProductFactoryCfg inCfg, bool valid, int index)
            {
                this.modelCfg = inCfg;
                this.isValid = valid;
                this.indexInModelsList = index;
            }

            /// <summary>
            /// Same as the three-argument form but sets isSaved first.
            /// </summary>
            public void assignCurrentModel(Garveza.packetLib.ProductFactoryCfg inCfg, bool valid, bool saved, int index)
            {
                this.isSaved = saved;
                this.assignCurrentModel(inCfg, valid, index);
            }

            /// <summary>
            /// Returns the entry to the "no model" state, so later prompts treat it as empty.
            /// </summary>
            public void resetCurrentModel()
            {
                this.modelCfg = null;
                this.isValid = false;
                this.isSaved = false;
                this.indexInModelsList = 0xFFFF;
            }
        }
		private System.Windows.Forms.Label lblSelectProduct;
		private System.Windows.Forms.Button btnRead;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.TabControl tabLoad;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnBrowseCfgFile;
        private System.Windows.Forms.TextBox txtCfgFile;
        private System.Windows.Forms.Label lblCfgFile;
        private System.Windows.Forms.Button button_manage;
		private System.Windows.Forms.Button btnManageSave;
		private System.Windows.Forms.Button btnManageAdd;
		private System.Windows.Forms.ListView lstViewModels;
		private System.Windows.Forms.ColumnHeader models;
		private System.Windows.Forms.Button btnManageDelete;

		private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent must run first so tabLoad exists before the pages are added, and the
        /// controls must exist before initEvents subscribes to them. Load and Save start disabled
        /// until the change handlers report valid data.
        /// </summary>
        public FactoryLoadForm()
        {
            InitializeComponent();
            this.factoryPara = new LoadFactory_FactoryParaCtl();
            this.unitDefaultCfg = new LoadFactory_UnitDefaultCfgCtl();
            this.bitCfg = new LoadFactory_BitCfgCtl();
            this.caliPara = new ReadFactory_CalibrationCtl();
            this.misalignPara = new ReadFactory_MisalignmentCtl();
            // The BIT control is put in load mode, the mode whose changes raise
            // enableStatusChangedTrigger.
            this.bitCfg.LoadOrReadBits = LoadFactory_BitCfgCtl.loadOrReadBitsEnum.load;
            loadTabPages();
            initEvents();
            this.btnLoad.Enabled = false;
            this.btnManageSave.Enabled = false;
            this.factoryPara.updateFactParaGUI();
        }

        /// <summary>
        /// Routes the three tabs' change events into the handlers below, which update the flags,
        /// the buttons and the unsaved mark.
        /// </summary>
        private void initEvents()
        {
            this.factoryPara.modelSNChanged += new ValidateModelSNDelegate(factoryPara_modelSNChanged);
            this.factoryPara.productCfgChanged += new ValidateProdCfgDelegate(factoryPara_productCfgChanged);
            this.unitDefaultCfg.unitDfltCfgsChanged += new ValidateLoadUnitDfltCfgDelegate(unitDefaultCfg_unitDfltCfgsChanged);
            this.bitCfg.enableStatusChangedTrigger += new enableStatusChanged(bitCfg_enableStatusChangedTrigger);
        }

        /// <summary>
        /// Any change to the BIT enable bits only makes the current model unsaved; it does not
        /// affect validity.
        /// </summary>
        private void bitCfg_enableStatusChangedTrigger(object sender, ushort[] values)
        {
            setCurModelUnsaved();
        }

        /// <summary>
        /// When the product configuration changes, the unit defaults tab is told whether mags, GPS
        /// and filter clocks apply, and the packet type is reinitialized only if the new product
        /// configuration is valid.
        /// </summary>
        private void factoryPara_productCfgChanged(object sender, bool isValid, productConfigFields productCfg)
        {
            this.factParaProductCfgIsValid = isValid;
            this.factParaIsValid = this.factParaModelSNIsValid && this.factParaProductCfgIsValid;
            this.unitDefaultCfg.enableOrDisableMags(productCfg.hasMags);
            this.unitDefaultCfg.enableOrDisableFilterClocks(productCfg.architecture);
            // The GPS result is kept and, below, ANDed into the unit defaults validity.
            bool gpsValid = this.unitDefaultCfg.enableOrDisableGPSFields(productCfg.hasGps);
            if (this.factParaProductCfgIsValid)
            {
                // The non-short-circuit & evaluates both sides, so initPacketType always runs even
                // when the GPS fields are already invalid.
                this.unitDfltIsValid = gpsValid & this.unitDefaultCfg.initPacketType(productCfg);
                // This step can only turn Load off; decideBtnStatus below computes the final state
                // from all flags.
                this.btnLoad.Enabled = this.btnLoad.Enabled && this.unitDfltIsValid;
                showStatus("Packet type reinitialized!");
            }
            decideBtnStatus();
            setCurModelUnsaved();
        }

        /// <summary>
        /// A change to the model name or serial number; in management mode the name is also checked
        /// against the other models.
        /// </summary>
        private void factoryPara_modelSNChanged(object sender, bool isValid)
        {
            this.factParaModelSNIsValid = isValid;
            this.factParaIsValid = this.factParaModelSNIsValid && this.factParaProductCfgIsValid;
            if (this.inManagementMode)
            {
                dowithSameModelName(sender);
            }
            decideBtnStatus();
            setCurModelUnsaved();
        }

        /// <summary>
        /// The unit defaults tab reports its own validity; the handler records it and updates
        /// buttons and the unsaved mark.
        /// </summary>
        private void unitDefaultCfg_unitDfltCfgsChanged(object sender, bool isValid)
        {
            this.unitDfltIsValid = isValid;
            decideBtnStatus();
            setCurModelUnsaved();
        }

        /// <summary>
        /// Marks the current model unsaved only in management mode, only when it has a real index,
        /// and only when the list item last shown has the same name, so edits made while another
        /// item was loading are not counted. Example: item "A" shown, currentModel.modelCfg.m_model
        /// "A", a field changes: isSaved becomes false.
        /// </summary>
        private void setCurModelUnsaved()
        {
            if (this.inManagementMode && (this.currentModel.indexInModelsList != 0xFFFF) &&
                (this.bakup_lstViewSelectedItemText == this.currentModel.modelCfg.m_model))
            {
                this.currentModel.isSaved = false;
            }
        }

		/// <summary>
		/// Standard form dispose: the designer container is disposed, then the base form.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ){
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. The three management buttons start hidden and are shown by
		/// updateGUIAccordingMode; the list allows one selection and keeps it visible without
		/// focus.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactoryLoadForm));
            this.btnLoad = new System.Windows.Forms.Button();
            this.lblSelectProduct = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.tabLoad = new System.Windows.Forms.TabControl();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnBrowseCfgFile = new System.Windows.Forms.Button();
            this.txtCfgFile = new System.Windows.Forms.TextBox();
            this.lblCfgFile = new System.Windows.Forms.Label();
            this.button_manage = new System.Windows.Forms.Button();
            this.btnManageSave = new System.Windows.Forms.Button();
            this.btnManageAdd = new System.Windows.Forms.Button();
            this.lstViewModels = new System.Windows.Forms.ListView();
            this.models = new System.Windows.Forms.ColumnHeader();
            this.btnManageDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnLoad
            // 
            this.btnLoad.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.Location = new System.Drawing.Point(260, 12);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(84, 28);
            this.btnLoad.TabIndex = 6;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // lblSelectProduct
            // 
            this.lblSelectProduct.AutoSize = true;
            this.lblSelectProduct.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectProduct.Location = new System.Drawing.Point(12, 46);
            this.lblSelectProduct.Name = "lblSelectProduct";
            this.lblSelectProduct.Size = new System.Drawing.Size(92, 18);
            this.lblSelectProduct.TabIndex = 4;
            this.lblSelectProduct.Text = "Existing Models";
            // 
            // btnRead
            // 
            this.btnRead.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRead.Location = new System.Drawing.Point(168, 11);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(84, 28);
            this.btnRead.TabIndex = 6;
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // tabLoad
            // 
            this.tabLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabLoad.HotTrack = true;
            this.tabLoad.Location = new System.Drawing.Point(138, 43);
            this.tabLoad.Name = "tabLoad";
            this.tabLoad.SelectedIndex = 0;
            this.tabLoad.Size = new System.Drawing.Size(776, 487);
            this.tabLoad.TabIndex = 8;
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStatus.Location = new System.Drawing.Point(772, 533);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(142, 20);
            this.textBoxStatus.TabIndex = 9;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(717, 533);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(49, 20);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status:";
            // 
            // btnBrowseCfgFile
            // 
            this.btnBrowseCfgFile.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseCfgFile.Location = new System.Drawing.Point(692, 16);
            this.btnBrowseCfgFile.Name = "btnBrowseCfgFile";
            this.btnBrowseCfgFile.Size = new System.Drawing.Size(75, 22);
            this.btnBrowseCfgFile.TabIndex = 200;
            this.btnBrowseCfgFile.Text = "Browse...";
            this.btnBrowseCfgFile.Click += new System.EventHandler(this.btnBrowseCfgFile_Click);
            // 
            // txtCfgFile
            // 
            this.txtCfgFile.BackColor = System.Drawing.SystemColors.Control;
            this.txtCfgFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCfgFile.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCfgFile.Location = new System.Drawing.Point(498, 17);
            this.txtCfgFile.Name = "txtCfgFile";
            this.txtCfgFile.ReadOnly = true;
            this.txtCfgFile.Size = new System.Drawing.Size(188, 20);
            this.txtCfgFile.TabIndex = 199;
            // 
            // lblCfgFile
            // 
            this.lblCfgFile.AutoSize = true;
            this.lblCfgFile.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCfgFile.Location = new System.Drawing.Point(364, 18);
            this.lblCfgFile.Name = "lblCfgFile";
            this.lblCfgFile.Size = new System.Drawing.Size(109, 18);
            this.lblCfgFile.TabIndex = 198;
            this.lblCfgFile.Text = "Configuration File:";
            // 
            // button_manage
            // 
            this.button_manage.Location = new System.Drawing.Point(8, 11);
            this.button_manage.Name = "button_manage";
            this.button_manage.Size = new System.Drawing.Size(143, 26);
            this.button_manage.TabIndex = 204;
            this.button_manage.Text = "Manage Configurations";
            this.button_manage.UseVisualStyleBackColor = true;
            this.button_manage.Click += new System.EventHandler(this.button_manage_Click);
            // 
            // btnManageSave
            // 
            this.btnManageSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnManageSave.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManageSave.Location = new System.Drawing.Point(8, 532);
            this.btnManageSave.Name = "btnManageSave";
            this.btnManageSave.Size = new System.Drawing.Size(143, 26);
            this.btnManageSave.TabIndex = 203;
            this.btnManageSave.Text = "Save Current Model As...";
            this.btnManageSave.Visible = false;
            this.btnManageSave.Click += new System.EventHandler(this.btnManageSave_Click);
            // 
            // btnManageAdd
            // 
            this.btnManageAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnManageAdd.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManageAdd.Location = new System.Drawing.Point(8, 496);
            this.btnManageAdd.Name = "btnManageAdd";
            this.btnManageAdd.Size = new System.Drawing.Size(61, 26);
            this.btnManageAdd.TabIndex = 201;
            this.btnManageAdd.Text = "Add";
            this.btnManageAdd.Visible = false;
            this.btnManageAdd.Click += new System.EventHandler(this.btnManageAdd_Click);
            // 
            // lstViewModels
            // 
            this.lstViewModels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstViewModels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.models});
            this.lstViewModels.FullRowSelect = true;
            this.lstViewModels.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewModels.HideSelection = false;
            this.lstViewModels.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lstViewModels.Location = new System.Drawing.Point(8, 67);
            this.lstViewModels.MultiSelect = false;
            this.lstViewModels.Name = "lstViewModels";
            this.lstViewModels.Size = new System.Drawing.Size(124, 421);
            this.lstViewModels.TabIndex = 205;
            this.lstViewModels.UseCompatibleStateImageBehavior = false;
            this.lstViewModels.View = System.Windows.Forms.View.Details;
            this.lstViewModels.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstViewModels_ItemSelectionChanged);
            this.lstViewModels.SelectedIndexChanged += new System.EventHandler(this.lstViewModels_SelectedIndexChanged);
            this.lstViewModels.Enter += new System.EventHandler(this.lstViewModels_Enter);
            // 
            // models
            // 
            this.models.Text = "Models";
            this.models.Width = 200;
            // 
            // btnManageDelete
            // 
            this.btnManageDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnManageDelete.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManageDelete.Location = new System.Drawing.Point(75, 496);
            this.btnManageDelete.Name = "btnManageDelete";
            this.btnManageDelete.Size = new System.Drawing.Size(57, 26);
            this.btnManageDelete.TabIndex = 202;
            this.btnManageDelete.Text = "Delete";
            this.btnManageDelete.Visible = false;
            this.btnManageDelete.Click += new System.EventHandler(this.btnManageDelete_Click);
            // 
            // FactoryLoadForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(920, 561);
            this.Controls.Add(this.lstViewModels);
            this.Controls.Add(this.button_manage);
            this.Controls.Add(this.btnManageSave);
            this.Controls.Add(this.btnManageDelete);
            this.Controls.Add(this.btnManageAdd);
            this.Controls.Add(this.btnBrowseCfgFile);
            this.Controls.Add(this.txtCfgFile);
            this.Controls.Add(this.lblCfgFile);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.tabLoad);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblSelectProduct);
            this.Controls.Add(this.btnRead);
            this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "FactoryLoadForm";
            this.Text = "Manage/Load Factory Configuration(Advanced)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FactoryLoadForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// The call order sets the tab order: factory parameters, unit defaults, BIT, calibration,
		/// misalignment.
		/// </summary>
		private void loadTabPages()
		{
            
            loadOneTabPage(factoryPara);
            loadOneTabPage(unitDefaultCfg);
            loadOneTabPage(bitCfg);
            loadOneTabPage(caliPara);
            loadOneTabPage(misalignPara);

		}

        /// <summary>
        /// Each control's AccessibleName becomes its tab title; the control goes into the page just
        /// added (the last index) and fills it.
        /// </summary>
        private void loadOneTabPage(System.Windows.Forms.UserControl curTabPage)
        {
            this.tabLoad.TabPages.Add(curTabPage.AccessibleName);
            this.tabLoad.TabPages[this.tabLoad.TabPages.Count - 1].Controls.Add(curTabPage);
            curTabPage.Dock=DockStyle.Fill;

        }

        /// <summary>
        /// Only the button of the current mode is updated: Save in management mode, Load otherwise,
        /// each enabled only when all three validity flags are true.
        /// </summary>
        private void decideBtnStatus()
        {
            if (this.inManagementMode)
            {//in Management mode
                if (this.lstViewModels.SelectedItems.Count > 0)
                {
                    this.modelSelected = true;
                }
                else
                {
                    this.modelSelected = false;
                }
                this.btnManageSave.Enabled = this.factParaIsValid && this.unitDfltIsValid && this.bitCtlIsValid;
            }
            else
            {
                this.btnLoad.Enabled = this.factParaIsValid && this.unitDfltIsValid && this.bitCtlIsValid;
            }
        }

        #region event handler for configuration file browsing
        
        //configuration file browsing
        private void btnBrowseCfgFile_Click(object sender, System.EventArgs e)
        {
            // Before another file replaces the list, the GUI is captured into currentModel; if it
            // is invalid and the user keeps it, browsing stops. An unsaved model is offered a
            // save, but the browse goes on whatever the answer.
            if (this.inManagementMode)
            {//if in management mode
                this.currentModel.isValid = getCurrentModelFromGUI();
                if (!this.currentModel.isValid)
                {
                    if (shouldResumeInvalidModel(this.currentModel))
                    {
                        return;
                    }
                }
                if (!this.currentModel.isSaved)
                {
                    shouldResumeUnsavedModel(this.currentModel);
                }
            }

            string tmpFilePath;
            DialogResult result;
            // The dialog starts at the current file path, or at the default folder when no file
            // has been chosen.
            string initialDirVar = this.txtCfgFile.Text;
            if (initialDirVar == "")
            {
                initialDirVar = defaultConfigDir;
            }
            DlgToAccessXmlFile.browseXmlFile(initialDirVar, out tmpFilePath, out result);

            if (result == DialogResult.OK)
            {
                if (this.inManagementMode)
                {//if in management mode
                    // checkCfgFileReadonly returns true for a read-only file, and management mode
                    // only opens a file it can write to; a path that raises an exception gets
                    // false, so browseCfgFile tries it and reports the failure.
                    bool selectFileResult = this.checkCfgFileReadonly(tmpFilePath);
                    if (!selectFileResult)
                    {
                        browseCfgFile(tmpFilePath);
                    }
                }
                else
                {//if not in management mode
                    // Basic mode only reads the file, so read-only files are accepted.
                    browseCfgFile(tmpFilePath);
                }
            }
        }

        /// <summary>
        /// Resolves the current model before another is selected: nothing happens without a real
        /// index; a valid but unsaved model is offered a save; No, or saving to a file other than
        /// the current one, reverts the entry; an invalid model is always reverted.
        /// </summary>
        private void dealwithCurrentModelWhenSelectAnother(CurrentModelClass tmpCurModel)
        {
            if (this.currentModel.indexInModelsList != 0xFFFF)
            {
                if (tmpCurModel.isValid)
                {
                    if (!tmpCurModel.isSaved)
                    {//not saved
                        DialogResult userResult = System.Windows.Forms.MessageBox.Show(getUnsavedMsg(this.txtCfgFile.Text, tmpCurModel.modelCfg.m_model,true), "Warning!", MessageBoxButtons.YesNo); 
                        if (userResult == DialogResult.Yes)
                        {
                            // With no current file, the save dialog supplies the path; a cancelled
                            // dialog gives a blank path, which saveOneModel ignores.
                            string tmpFilePath = this.txtCfgFile.Text;
                            if (tmpFilePath == "")
                            {
                                tmpFilePath = getFileNameFromSaveFileDlg();
                            }
                            if (tmpCurModel.isValid)
                            {
                                this.saveOneModel(tmpCurModel.modelCfg, tmpFilePath);
                                // The entry is replaced at the same index so the list keeps the
                                // captured configuration in its slot.
                                this.allProduct.RemoveAt(tmpCurModel.indexInModelsList);
                                this.allProduct.Insert(tmpCurModel.indexInModelsList, tmpCurModel);
                                if (this.txtCfgFile.Text != tmpFilePath)
                                {
                                    this.deletedCurModelFromList(tmpCurModel);
                                }
                            }
                        }
                        else if (userResult == DialogResult.No)
                        {
                            this.deletedCurModelFromList(tmpCurModel);
                        }
                    }
                }
                else
                {//invalid
                    this.deletedCurModelFromList(tmpCurModel);
                }
            }
        }

        /// <summary>
        /// Builds the unsaved-model prompt: with a file path it names that file (useCurCfgFile
        /// picks the wording); without one it asks the user to choose a file.
        /// </summary>
        private string getUnsavedMsg(string tmpFilePath,string tmpModelName,bool useCurCfgFile)
        {
            string rtnStr = "";
            if (tmpFilePath != "")
            {
                rtnStr = "The current model \"" + tmpModelName;
                if (useCurCfgFile)
                {
                    rtnStr += "\" has not been saved to the current config file \"" + tmpFilePath + "\", do you want to save it?";
                }
                else
                {
                    rtnStr += "\" has not been saved, do you want to first save it to the config file \"" + tmpFilePath + "\" ?";
                }
            }
            else
            {
                rtnStr = "The current model \"" + tmpModelName + "\" has not been saved, and you have not specified a config file,do you want to specify a config file to save it?";
            }
            return rtnStr;
        }

        /// <summary>
        /// Shows a save dialog for an XML file and returns the chosen path, or a blank string if
        /// cancelled. The FileOk handler keeps the dialog open while a read-only file is chosen.
        /// </summary>
        private string getFileNameFromSaveFileDlg()
        {
            string allSelectedItem = "";

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "xml file(*.xml)|*.xml|All file(*.*)|*.*";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.Title = "Specify a config file to save the current model";
            saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(mySaveFileDlg_FileOk);


            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                allSelectedItem = saveFileDialog.FileName;
                
            }
            return allSelectedItem;
        }

        /// <summary>
        /// Undoes the edits to an entry: the row at its index is removed from both lists. If the
        /// file snapshot has a configuration at that index, that version is put back, shown when it
        /// is the selected row or nothing is selected, and made current. Example: the file has 3
        /// models; an edited model at index 1 returns to its file version, while a new model at
        /// index 3 is simply removed and reset.
        /// </summary>
        private void deletedCurModelFromList(CurrentModelClass tmpModel)
        {
            // A reset entry has index 0xFFFF, which fails this check, so nothing is removed for
            // it.
            if (this.allProduct.Count > tmpModel.indexInModelsList)
            {
                this.allProduct.RemoveAt(tmpModel.indexInModelsList);
                this.lstViewModels.Items.RemoveAt(tmpModel.indexInModelsList);
                if (this.existingProducts != null)
                {
                    if (tmpModel.indexInModelsList < this.existingProducts.allModelCfgs.Length)
                    {
                        CurrentModelClass oriCurModel = new CurrentModelClass();
                        oriCurModel.modelCfg = this.existingProducts.allModelCfgs[tmpModel.indexInModelsList];
                        oriCurModel.isValid = true;
                        oriCurModel.isSaved = true;
                        oriCurModel.indexInModelsList = tmpModel.indexInModelsList;
                        this.allProduct.Insert(oriCurModel.indexInModelsList, oriCurModel);
                        this.lstViewModels.Items.Insert(oriCurModel.indexInModelsList, oriCurModel.modelCfg.m_model);
                        if (this.lstViewModels.SelectedIndices.Count > 0)
                        {
                            if (tmpModel.indexInModelsList == this.lstViewModels.SelectedIndices[0])
                            {
                                updateDisplayExceptSNAndMag(oriCurModel.modelCfg);
                            }
                        }
                        else
                        {
                            updateDisplayExceptSNAndMag(oriCurModel.modelCfg);
                        }
                        this.currentModel = oriCurModel;
                    }
                    else
                    {
                        tmpModel.resetCurrentModel();
                    }
                }
                else
                {
                    tmpModel.resetCurrentModel();
                }
            }
        }

        /// <summary>
        /// Setting Cancel on FileOk keeps the save dialog open, so a read-only file cannot be
        /// picked.
        /// </summary>
        private void mySaveFileDlg_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveFileDialog myDlg = (SaveFileDialog)sender;
            bool result=this.checkCfgFileReadonly(myDlg.FileName);
            if (result)
            {
                e.Cancel = true; 
            }

        }

        /// <summary>
        /// Returns true only when FileInfo reports the file read-only, and warns the user. Any
        /// exception shows an "invalid" message and returns false, so callers treat such a path as
        /// usable.
        /// </summary>
        private bool checkCfgFileReadonly(string inFile)
        {
            try
            {
                System.IO.FileInfo myfi = new System.IO.FileInfo(inFile);
                bool isReadOnly = myfi.IsReadOnly;
                if (isReadOnly)
                {
                    System.Windows.Forms.MessageBox.Show("The selected config file \"" + inFile + "\" is not writeable. Please update the file permissions or select another file.", "Warning!");
                }
                return isReadOnly;

            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("The selected config file \"" + inFile + "\" is invalid.");
                return false;
            }

        }

        /// <summary>
        /// Replaces the list with the models in a file. The current model and the shown-item text
        /// are cleared first, so the next selection always reloads the tabs. On failure
        /// getProductCfgs has already emptied the list and the old path stays in the text box; the
        /// warning box appears only for a non-blank path.
        /// </summary>
        private bool browseCfgFile(string inFile)
        {
            this.currentModel.resetCurrentModel();
            this.bakup_lstViewSelectedItemText = "";
            bool hasModel = this.getProductCfgs(inFile);
            if (hasModel)
            {
                fillProductList(this.allProduct);
                this.txtCfgFile.Text = inFile;
                showStatus("Success");
            }
            else
            {
                showStatus("Failure");
                if (inFile != "")
                {
                    System.Windows.Forms.MessageBox.Show("Invalid configuration file!", "Warning!");
                }
            }
            decideBtnStatus();
            return hasModel;
        }

        /// <summary>
        /// Both lists are emptied before reading, so a failed read leaves them empty. On success
        /// each file configuration becomes an entry marked valid and saved, with its index equal to
        /// its position.
        /// </summary>
        private bool getProductCfgs(string cfgFilePath)
        {
            this.allProduct.Clear();
            this.lstViewModels.Items.Clear();


            bool result = updateExistingProducts(cfgFilePath);
            if (result)
            {
                for (int i = 0; i < this.existingProducts.allModelCfgs.Length; i++)
                {
                    CurrentModelClass oneListItem = new CurrentModelClass();
                    oneListItem.modelCfg = this.existingProducts.allModelCfgs[i];
                    oneListItem.isValid = true;
                    oneListItem.isSaved = true;
                    oneListItem.indexInModelsList = i;
                    this.allProduct.Add(oneListItem);
                }
                

            }
            

            return result;
        }

        /// <summary>
        /// A blank path returns false and keeps the previous snapshot; otherwise the snapshot is
        /// replaced by a new read of the file.
        /// </summary>
        private bool updateExistingProducts(string cfgFilePath)
        {
            bool result;
            if (cfgFilePath != "")
            {
                this.existingProducts = new ProductsFactoryConfig();
                this.existingProducts.readCfgFromXml(cfgFilePath, out this.existingProducts.allModelCfgs, out result);
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the list rows from the entries in order, so row i shows entry i's model name.
        /// </summary>
        private void fillProductList(ArrayList myProductList)
        {
            this.lstViewModels.Items.Clear();
            for (int i = 0; i < myProductList.Count; i++)
            {
                CurrentModelClass tempCfg = (CurrentModelClass)myProductList[i];
                this.lstViewModels.Items.Add(tempCfg.modelCfg.m_model);
            }
        }

        /// <summary>
        /// Pushes a stored configuration into the tabs, except the serial number and magnetometer
        /// bias, which a model file does not set. Returns whether the current mode's button ended
        /// up enabled, that is, whether all shown data is valid.
        /// </summary>
        private bool updateDisplayExceptSNAndMag(ProductFactoryCfg tempCfg)
        {

            this.factParaIsValid = this.factoryPara.updateDisplay(tempCfg.m_model, tempCfg.productCfgFields);
            bool filtClkPresent = Garveza.packetLib.fieldFunctions.filterClockPresentPerArch(tempCfg.productCfgFields.architecture);
            this.unitDfltIsValid =
                this.unitDefaultCfg.updateDisplayExceptMag(tempCfg.packetType, tempCfg.packetRate, tempCfg.baudRate,
                                                    tempCfg.productCfgFields.architecture, tempCfg.filterClocks, tempCfg.userBehaviorSwitches, tempCfg.orientation, tempCfg.orientationExt,
                                                    tempCfg.productCfgFields.hasGps, tempCfg.gpsBaud, tempCfg.gpsProtocol,
                                                    tempCfg.headingTrackOffset, tempCfg.turnSwitchThreshold, tempCfg.baroSetting,
														tempCfg.rollOffset, tempCfg.pitchOffset,tempCfg.yawOffset);


			
			// The four status words are in the order hardware, software, sensor, comms; getUIData
			// reads them back from bitCfg in the same order.
			ushort[] statusValues=new ushort[4]{tempCfg.hardwareStatusEnableField.getHwStatusValue(),
                                                tempCfg.softwareStatusEnableField.getSwStatusValue(),
                                                tempCfg.sensorStatusEnableField.getSesnorStatusValue(),
                                                tempCfg.comStatusEnableField.getComStatusValue()
                                            };
			this.bitCfg.updateGUIs(statusValues);
			this.decideBtnStatus();
			
			if (this.inManagementMode)
			{
				return (this.btnManageSave.Enabled);
			}
			else
			{
				return (this.btnLoad.Enabled);
			}
        }
        #endregion
        

        

        /////////////////////////////////END   event handler for configuration file browsing

        #region Public methods to other forms
        /// <summary>
        /// For other forms to update unit factory parameters after clicking the read button
        /// </summary>
        /// <param name="dataStruct"></param>
        public void updateDisplayAfterReadFact(navViewApp.readFactoryCmdResponse dataStruct)
        {

            if (dataStruct.success)
            {
                this.enableOrDisableAllItems(true);
                // Only a Read request repopulates the tabs; any other trigger just reports status.
                if (this.userInput.trigger == loadFactoryCmdRespSource.ReadButtonTrigger)
                {
                    this.modelNameChangedByReadingUnit = true;
                    string sn = dataStruct.myNavCfg.SerialNumber;
                    // The serial number is zero-padded by value: "12345" becomes "00012345" (8
                    // digits); "123456789" reaches 100000000 and becomes "0123456789" (10 digits);
                    // text that does not parse is treated as reaching the threshold and padded to
                    // 10.
                    int b = 0;
                    try
                    {

                    
                    b = Convert.ToInt32(sn);
                    }
                    catch (Exception)
                    {
                        b = 100000000;
                    }
                    if (b >= 100000000)
                    {
                        sn = sn.PadLeft(10, '0');
                    }
                    else
                    {
                        sn = sn.PadLeft(8, '0');
                    }
                    this.factParaIsValid = this.factoryPara.updateDisplay(dataStruct.myNavCfg.ModelVersion, sn, dataStruct.myNavCfg.ProductCfgField);

                    // IndexOf matches substrings, so any model string containing "80", "81" or
                    // "300" (such as "1800") takes this branch, where the first two bias values
                    // are shown multiplied by 10. MagBias needs at least two elements here.
                    if (DMUMODEL.IndexOf("80") != -1 || DMUMODEL.IndexOf("81")!=-1 || DMUMODEL.IndexOf("300")!=-1)
                    {
                        // A copy is scaled so the read data in dataStruct keeps its original
                        // values.
                        float[] updatedMagbias = new float[dataStruct.myNavCfg.MagBias.Length];
                        for (int u = 0; u < dataStruct.myNavCfg.MagBias.Length; u++)
                        {
                            updatedMagbias[u] = dataStruct.myNavCfg.MagBias[u];
                        }
                        updatedMagbias[0] = dataStruct.myNavCfg.MagBias[0] * 10;
                        updatedMagbias[1] = dataStruct.myNavCfg.MagBias[1] * 10;
                        this.unitDfltIsValid = this.unitDefaultCfg.updateDisplay(dataStruct.myNavCfg.PacketTypeE, dataStruct.myNavCfg.PacketRateE, dataStruct.myNavCfg.BaudRateE,
                                                                                dataStruct.myNavCfg.ProductCfgField.architecture, dataStruct.myNavCfg.FilterClockRates, dataStruct.myNavCfg.UserBehaviorSwitches, dataStruct.myNavCfg.Orientation, dataStruct.myNavCfg.OrientationExt,
                                                                                dataStruct.myNavCfg.MagsPresent, updatedMagbias,
                                                                                dataStruct.myNavCfg.ProductCfgField.hasGps, dataStruct.myNavCfg.gpsBaud, dataStruct.myNavCfg.gpsProtocol, dataStruct.myNavCfg.headingTrackOffset,
                                                                                dataStruct.myNavCfg.turnSwitchThreshold, dataStruct.myNavCfg.baroSetting, dataStruct.myNavCfg.rollOffset, dataStruct.myNavCfg.pitchOffset,
                                                                                dataStruct.myNavCfg.yawOffset, dataStruct.myNavCfg.ExtMagBias);
                    }
                    else
                    {
                        this.unitDfltIsValid = this.unitDefaultCfg.updateDisplay(dataStruct.myNavCfg.PacketTypeE, dataStruct.myNavCfg.PacketRateE, dataStruct.myNavCfg.BaudRateE,
                                                                                    dataStruct.myNavCfg.ProductCfgField.architecture, dataStruct.myNavCfg.FilterClockRates, dataStruct.myNavCfg.UserBehaviorSwitches, dataStruct.myNavCfg.Orientation, dataStruct.myNavCfg.OrientationExt,
                                                                                    dataStruct.myNavCfg.MagsPresent, dataStruct.myNavCfg.MagBias,
                                                                                    dataStruct.myNavCfg.ProductCfgField.hasGps, dataStruct.myNavCfg.gpsBaud, dataStruct.myNavCfg.gpsProtocol, dataStruct.myNavCfg.headingTrackOffset,
                                                                                    dataStruct.myNavCfg.turnSwitchThreshold, dataStruct.myNavCfg.baroSetting, dataStruct.myNavCfg.rollOffset, dataStruct.myNavCfg.pitchOffset,
                                                                                    dataStruct.myNavCfg.yawOffset, dataStruct.myNavCfg.ExtMagBias);
                    }

                    // The BIT, calibration and misalignment tabs are filled straight from the read
                    // data; only the read path fills the last two.
                    this.bitCfg.updateGUIs(dataStruct.myNavCfg.StatusEnableFields);
                    this.caliPara.updateCaliTable(dataStruct.myNavCfg);
                    this.misalignPara.updateDisplay(dataStruct.myNavCfg.Misalginment.misalignFloatData);

                }
                this.showStatus("Success");
            }
            else
            {
                this.showStatus("Fail");
            }
            // Button states are recomputed from the flags set above, then the form is enabled and
            // the factory parameter GUI refreshed.
            this.decideBtnStatus();
            this.enableOrDisableInput(true);
        }

        /// <summary>
        /// Reports the load result and re-enables the form.
        /// </summary>
        public void updateDisplayAfterLoadFact(bool isSuccess)
        {
            if (isSuccess)
            {
                this.showStatus("Success");
            }
            else
            {
                this.showStatus("Fail");
            }
            this.enableOrDisableInput(true);
        }

        /// <summary>
        /// Builds a new configuration from the tabs and returns whether all of it is valid. Side
        /// effects: the validity flags and writeSerialNum are updated. In management mode the
        /// serial number is not read and comes back blank.
        /// </summary>
        public bool getUIData(out ProductFactoryCfg tempCfg, out string serialNumber, out float[] magBias, out float[] magBiasExt)
        {

            tempCfg = new ProductFactoryCfg();
            if (this.inManagementMode)
            {
                this.factParaIsValid = this.factoryPara.getUIData(out writeSerialNum, out tempCfg.m_model, out tempCfg.productCfgFields);
                serialNumber = "";
            }
            else
            {
                this.factParaIsValid = this.factoryPara.getUIData(out writeSerialNum, out tempCfg.m_model, out serialNumber,out tempCfg.productCfgFields);
            }
            // Whether filter clocks apply depends on the architecture just read from the factory
            // tab, so this must follow that call.
            bool filtClkPresent = Garveza.packetLib.fieldFunctions.filterClockPresentPerArch(tempCfg.productCfgFields.architecture);
            float[] filtClks= new float[3];
            this.unitDfltIsValid = this.unitDefaultCfg.getUIData(out tempCfg.packetType, out tempCfg.packetRate, out tempCfg.baudRate,
                                                    filtClkPresent, out filtClks, out tempCfg.userBehaviorSwitches, out tempCfg.orientation, out tempCfg.orientationExt,
                                                    tempCfg.productCfgFields.hasMags, out magBias,
                                                    tempCfg.productCfgFields.hasGps, out tempCfg.gpsBaud, out tempCfg.gpsProtocol, out tempCfg.headingTrackOffset,
                                                    out tempCfg.turnSwitchThreshold, out tempCfg.baroSetting, out tempCfg.rollOffset, out tempCfg.pitchOffset,out tempCfg.yawOffset, out magBiasExt);

            // The unit defaults tab returns the clocks as an array, copied here into the three
            // named fields in order.
            tempCfg.filterClocks.filterClock1=filtClks[0];
            tempCfg.filterClocks.filterClock2=filtClks[1];
            tempCfg.filterClocks.filterClock3=filtClks[2];
            // bitCfg returns the words in the order hardware, software, sensor, comms, the order
            // used by updateDisplayExceptSNAndMag.
            ushort[] statusValues = this.bitCfg.getUIData();

            tempCfg.hardwareStatusEnableField.setHWStatusValue(statusValues[0]);
            tempCfg.softwareStatusEnableField.setSwStatusValue(statusValues[1]);
            tempCfg.sensorStatusEnableField.setSensorStatusValue(statusValues[2]);
            tempCfg.comStatusEnableField.setComStatusValue(statusValues[3]);

            if (this.inManagementMode)
            {//in management mode
                    return (this.factParaIsValid && this.unitDfltIsValid && this.bitCtlIsValid);
            }
            else
            {//not in management mode
                return (this.factParaIsValid && this.unitDfltIsValid && this.bitCtlIsValid);
            }
        }
        #endregion

        #region Public methods to other forms (or events) to enable or disable or clear display

        /// <summary>
        /// One flag enables or disables the editable items in the three configurable tabs; the
        /// seventh argument to the unit defaults tab is passed as true in both cases.
        /// </summary>
        public void enableOrDisableAllItems(bool isEnabled)
        {
            this.factoryPara.enableOrDisableItems(isEnabled, isEnabled);
            this.unitDefaultCfg.enableOrDisableItems(isEnabled, isEnabled, isEnabled, isEnabled,
                                                     isEnabled, isEnabled, true, isEnabled, isEnabled);
            this.bitCfg.enableOrDisableCfgItems(new bool[4] { isEnabled, isEnabled, isEnabled, isEnabled });
        }

        /// <summary>
        /// Enables or disables the whole form; on enable the factory parameter GUI is refreshed.
        /// </summary>
        public void enableOrDisableInput(bool isEnable)
        {
            this.Enabled = isEnable;
            if (isEnable)
            {
                this.factoryPara.updateFactParaGUI();
            }
        }

        /// <summary>
        /// Empties all five tabs; Read calls it before asking for unit data.
        /// </summary>
        public void ClearDisplay()
        {
            factoryPara.clearDisplay();
            unitDefaultCfg.clearDisplay();
            bitCfg.clearGUI();
            caliPara.clearDisplay();
            misalignPara.clearDisplay();
        }

        /// <summary>
        /// Shows a short result in the status box.
        /// </summary>
        public void showStatus(string tempStatus)
        {
            textBoxStatus.Text = tempStatus;
        }

        #endregion

        #region private methods for manage or advanced user/Event to handle the controls
        /// <summary>
        /// Renames the selected row to match the name box, in management mode only; the entry in
        /// allProduct is not changed here.
        /// </summary>
        private void updateModelNameInLstView(string inStr)
        {
            if (this.inManagementMode)
            {
                if (this.lstViewModels.SelectedItems.Count > 0)
                {
                    this.lstViewModels.SelectedItems[0].Text = inStr;
                }
            }
        }

        /// <summary>
        /// Returns true if any other entry has this model name. tmpIdx is the index to skip;
        /// passing allProduct.Count skips none, as addNewCfg does.
        /// </summary>
        private bool checkSameNameModel(string modelName, int tmpIdx)
        {
            for (int i = 0; i < allProduct.Count; i++)
            {
                if (i != tmpIdx)
                {
                    CurrentModelClass tmp = (CurrentModelClass)allProduct[i];
                    if (modelName == tmp.modelCfg.m_model)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Rejects a name already used by another model: the name gets "_n" appended, the factory
        /// data is flagged invalid, and the selected row takes the new text. The sender must be a
        /// TextBox, since it is cast directly, and only the box named textBoxModelVersion is
        /// checked.
        /// </summary>
        private void dowithSameModelName(object sender)
        {
            TextBox tmpCtl=(TextBox)sender;
            if (tmpCtl.Name == "textBoxModelVersion")
            {
                if (this.lstViewModels.SelectedItems.Count > 0)
                {
                    int tmpIdx = this.lstViewModels.SelectedIndices[0];
                    if (checkSameNameModel(tmpCtl.Text, tmpIdx))
                    {
                        this.factParaIsValid = false;
                        this.sameModelPostFix++;
                        tmpCtl.Text = tmpCtl.Text + "_" + sameModelPostFix.ToString();
                        // After a Read the rename is silent once, and the flag is cleared.
                        if (!modelNameChangedByReadingUnit)
                        {
                            System.Windows.Forms.MessageBox.Show("Can not set the existing name to the model!", "Error!");
                        }
                        else
                        {
                            modelNameChangedByReadingUnit = false;
                        }


                    }
                    this.updateModelNameInLstView(tmpCtl.Text);
                }
            }
        }
        #endregion

        #region private methods to handle Events of controls
        /// <summary>
        /// In management mode, when a row loses selection the GUI is captured into currentModel
        /// with that row's index, so SelectedIndexChanged can prompt about the edits just left.
        /// Rows already removed from the list and the deselect caused by queryUser's reselect are
        /// skipped.
        /// </summary>
        private void lstViewModels_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (this.inManagementMode)
            {
                if (!e.Item.Selected)
                {
                    if (e.Item.ListView != null)
                    {
                        if (!this.cancelSelectAnotherModel)
                        {
                            string tmpSN;
                            float[] tmpMagBias, tmpMagBiasExt;
                            // getUIData hands back a new configuration object, so
                            // currentModel.modelCfg is replaced rather than changed.
                            this.currentModel.isValid = this.getUIData(out this.currentModel.modelCfg, out tmpSN, out tmpMagBias, out tmpMagBiasExt);
                            this.currentModel.indexInModelsList = e.ItemIndex;
                        }
                        else
                        {
                            this.cancelSelectAnotherModel = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In basic mode, focusing the list again reapplies the selected model to the tabs, so
        /// edits made since are overwritten.
        /// </summary>
        private void lstViewModels_Enter(object sender, System.EventArgs e)
        {
            if (!this.inManagementMode)
            {
                if ((this.lstViewModels.SelectedItems.Count > 0) && (this.lstViewModels.SelectedItems[0] != null))
                {
                    this.lstViewModels_SelectedIndexChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// Management mode: moving to a different row, unless it is queryUser's reselect, prompts
        /// about an invalid or unsaved current model; the tabs then reload only if the row text
        /// differs from the last shown, and that entry becomes current. Basic mode always shows the
        /// selected entry. Any exception becomes a status message.
        /// </summary>
        private void lstViewModels_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if ((this.lstViewModels.SelectedItems.Count > 0) && (this.lstViewModels.SelectedItems[0] != null))
                {
                    if (this.inManagementMode)
                    {//in management mode
                        if ((this.lstViewModels.SelectedIndices[0] != this.currentModel.indexInModelsList) && (!this.cancelSelectAnotherModel))
                        {
                            if (!this.currentModel.isValid)
                            {
                                this.queryUser();
                                
                            }
                            else
                            {

                                if (!this.currentModel.isSaved)
                                {
                                    this.queryUser();
                                }
                            }
                        }

                        if (this.bakup_lstViewSelectedItemText != this.lstViewModels.SelectedItems[0].Text)
                        {
                            this.bakup_lstViewSelectedItemText = this.lstViewModels.SelectedItems[0].Text;
                       
                            // The entry object itself becomes currentModel, so later flag changes
                            // apply to the list entry.
                            CurrentModelClass tmpCurModel = (CurrentModelClass)this.allProduct[this.lstViewModels.SelectedIndices[0]];
                            this.updateDisplayExceptSNAndMag(tmpCurModel.modelCfg);
                            this.currentModel = tmpCurModel;
                        }
                    }
                    else
                    {//in basic mode
                        CurrentModelClass tmpCurModel = (CurrentModelClass)this.allProduct[this.lstViewModels.SelectedIndices[0]];
                        this.updateDisplayExceptSNAndMag(tmpCurModel.modelCfg);
                    }
                }
            }
            catch (Exception)
            {
                this.showStatus("Error Operation!");
            }

        }

        /// <summary>
        /// Shows a prompt only when the counter was 0 before the call. For an invalid model the
        /// answer is stored, and Keep (No) reselects the old row under cancelSelectAnotherModel.
        /// For an unsaved model, declining to save reverts the entry, and the selection change
        /// always goes ahead. A call made while the counter is already 1 resets it to 0 and reuses
        /// the stored answer.
        /// </summary>
        private void queryUser()
        {
            this.queryDlgShownTime++;
            if(this.queryDlgShownTime < 2)
            {
                if (!this.currentModel.isValid)
                {
                    this.queryResumeDlgResult = shouldResumeInvalidModel(this.currentModel);
                }
                else
                {

                    if (!this.currentModel.isSaved)
                    {
                        if (shouldResumeUnsavedModel(this.currentModel))
                        {
                            this.deletedCurModelFromList(this.currentModel);
                        }
                        this.queryResumeDlgResult = false;
                    }
                }

            }
            else
            {
                this.queryDlgShownTime = 0;
            }
            if (this.queryResumeDlgResult)
            {
                this.cancelSelectAnotherModel = true;
                this.lstViewModels.Items[this.currentModel.indexInModelsList].Selected = true;
            }
            else
            {
                this.cancelSelectAnotherModel = false;
                this.queryDlgShownTime = 0;
            }
        }

        /// <summary>
        /// Read asks for the unit's configuration: the tabs are cleared and a request carrying
        /// ReadButtonTrigger and DMUMODEL is sent. The data comes back through
        /// updateDisplayAfterReadFact, which checks this trigger.
        /// </summary>
        private void btnRead_Click(object sender, System.EventArgs e)
        {
            if (this.inManagementMode)
            {
                this.modelNameChangedByReadingUnit = true;
            }
            this.ClearDisplay();
            this.userInput = new navViewApp.loadFactoryUserInputData();
            this.userInput.trigger = loadFactoryCmdRespSource.ReadButtonTrigger;
            userInput.configs = new ProductFactoryCfg();
            userInput.configs.m_model = DMUMODEL;
            this.loadFactoryCmdRespHandler(userInput);
        }

        /// <summary>
        /// Load sends the tab data with the serial-number flag; invalid data is not sent and only
        /// the status shows the failure.
        /// </summary>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            this.userInput = new navViewApp.loadFactoryUserInputData();
            this.userInput.trigger = loadFactoryCmdRespSource.LoadButtonTrigger;
            bool result = this.getUIData(out this.userInput.configs, out this.userInput.serialNumber, out this.userInput.magBias, out this.userInput.extMagBias);
            this.userInput.setSerialNumAndClearEeprom = this.writeSerialNum;
            if (result)
            {
                this.loadFactoryCmdRespHandler(this.userInput);
            }
            else
            {
                
                textBoxStatus.Text = "Fail- Invalid parameters!";
            }
        }



        private void button_manage_Click(object sender, System.EventArgs e)
        {
            this.toggleMode();

        }

        /// <summary>
        /// Leaving management mode first resolves the current model: if it is invalid and the user
        /// keeps it, the mode does not change. An unsaved model is offered a save, but the switch
        /// goes on whatever the answer. The name counter and current model are then reset for the
        /// new mode.
        /// </summary>
        private void toggleMode()
        {
            if (this.inManagementMode)
            {
                this.currentModel.isValid = this.getCurrentModelFromGUI();
                if (!this.currentModel.isValid)
                {
                    if (shouldResumeInvalidModel(this.currentModel))
                    {
                        return;
                    }
                }
                else
                {
                    if (!this.currentModel.isSaved)
                    {
                        shouldResumeUnsavedModel(this.currentModel);
                    }
                }
            }
            this.inManagementMode = !this.inManagementMode;
            this.updateGUIAccordingMode(this.inManagementMode);
            this.newCfgPostFix = 0;
            this.currentModel.resetCurrentModel();

        }


        /// <summary>
        /// Entering management mode hides the serial number and magnetometer bias, disables
        /// calibration, misalignment and Load, clears the list and snapshot, and reloads the
        /// current file only if it can be written; otherwise the path is cleared. Leaving restores
        /// them and reloads the file in basic mode.
        /// </summary>
        private void updateGUIAccordingMode(bool isManagementMode)
        {
            this.btnManageAdd.Visible = isManagementMode;
            this.btnManageDelete.Visible = isManagementMode;
            this.btnManageSave.Visible = isManagementMode;
            if (isManagementMode)
            {
                this.button_manage.Text = "Exit Management Mode";
                this.factoryPara.visibleSerialNumber(false);
                this.unitDefaultCfg.visibleMagBias(false);
                this.caliPara.Enabled = false;
                this.misalignPara.Enabled = false;
                this.btnLoad.Enabled = false;
                this.allProduct.Clear();
                this.existingProducts = null;
                this.lstViewModels.Items.Clear();
                bool selectFileResult = this.checkCfgFileReadonly(this.txtCfgFile.Text);
                if (!selectFileResult)
                {
                    this.browseCfgFile(this.txtCfgFile.Text);
                }
                else
                {
                    this.txtCfgFile.Text = "";
                }
                
            }
            else
            {
                this.button_manage.Text = "Manage Configurations";
                this.factoryPara.visibleSerialNumber(true);
                this.unitDefaultCfg.visibleMagBias(true);
                this.caliPara.Enabled = true;
                this.misalignPara.Enabled = true;
                this.browseCfgFile(this.txtCfgFile.Text);
               
            }
            ProductFactoryCfg tmpConfig;
            string tmpStr;
            float[] tmpFloatArr1, tmpFloatArr2;
            // The result is discarded; the call refreshes the validity flags from the tabs so
            // decideBtnStatus uses current values.
            this.getUIData(out tmpConfig, out tmpStr, out tmpFloatArr1,out tmpFloatArr2);
            this.decideBtnStatus();
        }

        /// <summary>
        /// Returns true when the user wants to stay on the current model: an invalid model they
        /// declined to delete, or an unsaved one they declined to save or had no file chosen for.
        /// An empty current model returns false.
        /// </summary>
        private bool shouldResumeCurentModel(CurrentModelClass tmpCurModel)
        {
            if (tmpCurModel.indexInModelsList != 0xFFFF)
            {
                if (!tmpCurModel.isValid)
                {//if the current model is invalid
                    return shouldResumeInvalidModel(tmpCurModel);
                }
                else
                {
                    if (!tmpCurModel.isSaved)
                    {//if current model not saved
                        return shouldResumeUnsavedModel(tmpCurModel);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Asks whether to delete an invalid model: No returns true (keep it); Yes reverts or
        /// removes it through deletedCurModelFromList and returns false.
        /// </summary>
        private bool shouldResumeInvalidModel(CurrentModelClass tmpCurModel)
        {
            if (tmpCurModel.indexInModelsList != 0xFFFF)
            {//if the current model is not empty
                DialogResult result = System.Windows.Forms.MessageBox.Show("The current model \"" + tmpCurModel.modelCfg.m_model + "\" has invalid settings, do you want to delete it?", "Warning!", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    return true;
                }
                else
                {
                    this.deletedCurModelFromList(tmpCurModel);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Asks whether to save an unsaved model: No returns true. Yes saves to the current file,
        /// or to one chosen in the save dialog, and returns false; cancelling that dialog returns
        /// true.
        /// </summary>
        private bool shouldResumeUnsavedModel(CurrentModelClass tmpCurModel)
        {
            if (tmpCurModel.indexInModelsList != 0xFFFF)
            {//if the current model is not empty
                DialogResult result = System.Windows.Forms.MessageBox.Show(getUnsavedMsg(this.txtCfgFile.Text, tmpCurModel.modelCfg.m_model,true), "Warning!", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    return true;
                }
                else
                {
                    if (this.txtCfgFile.Text != "")
                    {
                        this.saveOneModel(tmpCurModel.modelCfg, this.txtCfgFile.Text);
                        return false;
                    }
                    else
                    {
                        String tmpFile = getFileNameFromSaveFileDlg();
                        if (tmpFile != "")
                        {
                            this.saveOneModel(tmpCurModel.modelCfg, tmpFile);
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// Adds a new model only after the current one is resolved. addNewCfg selects the new row,
        /// and its selection events may replace currentModel before isSaved is cleared; focus then
        /// moves to the list.
        /// </summary>
        private void btnManageAdd_Click(object sender, System.EventArgs e)
        {
            this.currentModel.isValid = this.getCurrentModelFromGUI();
            if (!this.shouldResumeCurentModel(this.currentModel))
            {
                this.addNewCfg();
                this.currentModel.isSaved = false;
                this.lstViewModels.Select();
            }

        }

        /// <summary>
        /// Deletes the selected model after confirmation and then updates the buttons; with nothing
        /// selected only the status changes.
        /// </summary>
        private void btnManageDelete_Click(object sender, System.EventArgs e)
        {
            if (this.lstViewModels.SelectedItems.Count > 0)
            {
                if (this.lstViewModels.SelectedItems[0] != null)
                {
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Selected configuration will be deleted, Continue?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel);
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        this.deleteCurCfgFromListAndXml();
                    }
                }
            }
            else
            {
                this.showStatus("No configuration is selected");
            }
            this.decideBtnStatus();

        }

        /// <summary>
        /// With a row selected and valid data, the captured model is put into its slot and handed
        /// to the save dialog. If it is saved into the current file, the list is reloaded and its
        /// last row selected. A model that ends up unsaved or saved elsewhere is reverted to its
        /// file version.
        /// </summary>
        private void btnManageSave_Click(object sender, System.EventArgs e)
        {
            if (this.lstViewModels.SelectedItems.Count > 0)
            {
                if (this.getCurrentModelFromGUI())
                {
                    SaveCfgDlg myDlg=new SaveCfgDlg();
                    myDlg.canceled = false;
                    myDlg.updateGUI(this.currentModel.modelCfg.m_model, this.txtCfgFile.Text);
                    this.allProduct.RemoveAt(this.currentModel.indexInModelsList);
                    this.allProduct.Insert(this.currentModel.indexInModelsList, this.currentModel);
                    myDlg.inModel = this.currentModel.modelCfg;
                    myDlg.ShowDialog();
                    if(!myDlg.canceled)
                    {
                        
                        if(myDlg.saveResult)
                        {
                            this.updateExistingProducts(this.txtCfgFile.Text);
                            if(myDlg.cfgFilePath == this.txtCfgFile.Text)
                            {
                                if(this.getProductCfgs(this.txtCfgFile.Text))
                                {
                                    this.fillProductList(this.allProduct);
                                }
                                this.currentModel.resetCurrentModel();
                                this.lstViewModels.Items[this.allProduct.Count - 1].Selected = true;
                                
                            }
                            this.decideCurrentModelSaved(myDlg.cfgFilePath, this.txtCfgFile.Text);
                        }
                        else
                        {
                            this.currentModel.isSaved = false;
                        }
                        if (!this.currentModel.isSaved)
                        {
                            this.deletedCurModelFromList(this.currentModel);

                        }
                    }
                }
            }
            else
            {//no item is selected in models list
                // With no row selected, the data shown in the tabs is saved directly. Saving into
                // the current file reloads the list and leaves no current model.
                ProductFactoryCfg tmpCfgOnGui;
                string tmpStr;
                float[] tmpFloatArr1, tmpFloatArr2;
                if (this.getUIData(out tmpCfgOnGui, out tmpStr, out tmpFloatArr1, out tmpFloatArr2))
                {
                    SaveCfgDlg myDlg = new SaveCfgDlg();
                    myDlg.canceled = false;
                    myDlg.updateGUI(tmpCfgOnGui.m_model, this.txtCfgFile.Text);
                    myDlg.inModel = tmpCfgOnGui;
                    myDlg.ShowDialog();
                    if (!myDlg.canceled)
                    {
                        if (myDlg.saveResult)
                        {
                            this.updateExistingProducts(this.txtCfgFile.Text);
                            if (myDlg.cfgFilePath == this.txtCfgFile.Text)
                            {
                                if (this.getProductCfgs(this.txtCfgFile.Text))
                                {
                                    this.fillProductList(this.allProduct);
                                }
                                this.currentModel.resetCurrentModel();
                                this.currentModel.isSaved = true;

                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Captures the tabs into currentModel, replacing its configuration, and takes the selected
        /// row's index when there is one; returns the captured validity.
        /// </summary>
        private bool getCurrentModelFromGUI()
        {
            string tmpStr;
            float[] tmpFloatArr1, tmpFloatArr2;
            this.currentModel.isValid = this.getUIData(out this.currentModel.modelCfg, out tmpStr, out tmpFloatArr1,out tmpFloatArr2);
            if (this.lstViewModels.SelectedItems.Count > 0)
            {
                this.currentModel.indexInModelsList = this.lstViewModels.SelectedIndices[0];
            }
            return this.currentModel.isValid;
        }

        /// <summary>
        /// A model counts as saved only when it was written to the file currently shown.
        /// </summary>
        private void decideCurrentModelSaved(string saveFilePath,string curCfgFilePath)
        {
            if (saveFilePath == curCfgFilePath)
            {
                this.currentModel.isSaved = true;
            }
            else
            {
                this.currentModel.isSaved = false;
            }
        }

        /// <summary>
        /// Picks the first unused NewModel name: with postfix 0 and "NewModel1" taken, it tries
        /// NewModel1 and then NewModel2. The entry starts invalid and unsaved at the end of both
        /// lists and is then selected.
        /// </summary>
        private void addNewCfg()
        {
            this.newCfgPostFix++;

            string newModelName = "NewModel" + this.newCfgPostFix.ToString();
            while (checkSameNameModel(newModelName, this.allProduct.Count))
            {
                this.newCfgPostFix++;
                newModelName = "NewModel" + this.newCfgPostFix.ToString();
            }

            CurrentModelClass newModel=new CurrentModelClass();
            newModel.modelCfg = new ProductFactoryCfg();
            newModel.modelCfg.m_model = newModelName;
            newModel.isValid = false;
            newModel.isSaved = false;
            newModel.indexInModelsList = this.allProduct.Count;
            this.allProduct.Add(newModel);
            this.lstViewModels.Items.Add(newModel.modelCfg.m_model);
            this.lstViewModels.FindItemWithText(newModel.modelCfg.m_model).Selected = true;

        }

        /// <summary>
        /// Writes one model through a SaveCfgDlg without showing it, then reads the file snapshot
        /// again. The list is rebuilt only if the target is the current file; otherwise the current
        /// model is marked unsaved and reverted. A blank file name does nothing.
        /// </summary>
        private void saveOneModel(ProductFactoryCfg inProductCfg,string inFileName)
        {
            if (inFileName != "")
            {

                SaveCfgDlg myDlg = new SaveCfgDlg();
                myDlg.cfgFilePath = inFileName;
                 myDlg.inModel = inProductCfg;
                 myDlg.saveOneModel(inProductCfg,inFileName);
                myDlg.Dispose();
                this.updateExistingProducts(this.txtCfgFile.Text);
                if(inFileName == this.txtCfgFile.Text)
                {
                    if (this.getProductCfgs(inFileName))
                    {
                        this.fillProductList(this.allProduct);
                    }
                }
                decideCurrentModelSaved(inFileName, this.txtCfgFile.Text);
                if (!this.currentModel.isSaved)
                {
                    this.deletedCurModelFromList(this.currentModel);

                }
            }
        }

        private void deleteCurCfgFromListAndXml()
        {
            // Read before the GUI is captured. A saved model is removed from the file by name and
            // from both lists; an unsaved one is only reverted or removed in the lists.
            bool cfgSaved = this.currentModel.isSaved;

            this.currentModel.isValid = this.getCurrentModelFromGUI();
            if (cfgSaved)
            {
                this.removeModelFromXmlFile(this.currentModel.modelCfg, this.txtCfgFile.Text);
                this.allProduct.RemoveAt(this.lstViewModels.SelectedIndices[0]);
                this.lstViewModels.Items.RemoveAt(this.lstViewModels.SelectedIndices[0]);
                this.currentModel.resetCurrentModel();
                this.updateExistingProducts(this.txtCfgFile.Text);

            }
            else
            {
                this.deletedCurModelFromList(this.currentModel);

            }

            // After a delete the first remaining row is selected, so the tabs show a model again.
            if (this.lstViewModels.Items.Count > 0)
            {
                this.lstViewModels.Items[0].Selected = true;
            }
        }


        /// <summary>
        /// Rewrites the file with every configuration whose name differs from the removed one, so
        /// all entries with that name go. If the file cannot be read it is left as it was, and the
        /// write result is not checked.
        /// </summary>
        private void removeModelFromXmlFile(ProductFactoryCfg cfgNeedToRemove, string filePath)
        {
            bool result;
            ProductsFactoryConfig tmpData = new ProductsFactoryConfig();
            tmpData.readCfgFromXml(filePath, out tmpData.allModelCfgs, out result);
            ArrayList tmpProdList = new ArrayList();
            if (result)
            {
                for (int i = 0; i < tmpData.allModelCfgs.Length; i++)
                {
                    if (cfgNeedToRemove.m_model != tmpData.allModelCfgs[i].m_model)
                    {
                        tmpProdList.Add(tmpData.allModelCfgs[i]);
                    }
                }
                ProductFactoryCfg[] tmpProdCfgArr = new ProductFactoryCfg[tmpProdList.Count];
                tmpProdList.CopyTo(tmpProdCfgArr);
                bool result2;
                tmpData.writeCfgToXml(filePath, tmpProdCfgArr, out result2);

            }
        }


        #endregion

        /// <summary>
        /// Closing in management mode resolves the current model first: an invalid model the user
        /// keeps cancels the close. An unsaved model the user declines to save is reverted before
        /// the form closes.
        /// </summary>
        private void FactoryLoadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.inManagementMode)
            {
                this.currentModel.isValid = this.getCurrentModelFromGUI();
                if (!this.currentModel.isValid)
                {
                    if (shouldResumeInvalidModel(this.currentModel))
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    if (!this.currentModel.isSaved)
                    {
                        if (shouldResumeUnsavedModel(this.currentModel))
                        {
                            this.deletedCurModelFromList(this.currentModel);
                        }
                    }
                }
            }
        }

        

    }
}
