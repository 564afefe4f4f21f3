/*
 * Provides a WinForms panel of eight rows for getting, setting, reading and writing configuration
 * fields of a connected unit. Each row has a use checkbox, a field selector, a value editor, a
 * read-back box and a FAIL marker. The field lists are rebuilt from product capabilities (GPS,
 * filter-clock names, AHC525 ports) and from the packet types the unit reports. Picking a field
 * swaps either the row's combo box or its numeric editor into that row's panel. On Get or Set, the
 * checked rows are packed in row order into userInput, a packet type is chosen from the EEPROM
 * checkbox, and the request goes to the fieldsCmdRespHandler delegate. UpdateDisplay takes a
 * response structure, fills read-back boxes from Get/Read replies, flags fields missing from
 * Set/Write echoes and forwards the raw packets to the embedded raw-data view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garveza.packetLib;
using static GARVEZA.NavView.navViewApp;

namespace GARVEZA.NavView.messageViewUserControls
{
    /// <summary>
    /// User control to get and set configuration fields of the unit.
    /// </summary>
    public class FieldCtl : cmdRespCtl
    {
        /// <summary>
        /// Each of the eight rows N is made of chkUseN, cmbFieldN, txtReadN, panelN, cmbFieldDataN,
        /// numericUpDownN and label_failN. The handlers below find a row's members by comparing the
        /// sender against these fields, and several methods list them in arrays, so adding a row
        /// means extending every such chain and array.
        /// </summary>
        private Label label1;
        private Label label2;
        private Label lblControlMode;
        private CheckBox chkUse1;
        private CheckBox chkUse2;
        private CheckBox chkUse4;
        private CheckBox chkUse3;
        private CheckBox chkUse5;
        private ComboBox cmbField1;
        private TextBox txtRead1;
        private CheckBox chkUse6;
        private ComboBox cmbField2;
        private TextBox txtRead2;
        private ComboBox cmbField3;
        private TextBox txtRead4;
        private ComboBox cmbField4;
        private TextBox txtRead3;
        private ComboBox cmbField5;
        private TextBox txtRead6;
        private ComboBox cmbField6;
        private TextBox txtRead5;
        private Button btnGet;
        private Button btnSet;
        private ComboBox cmbFieldData1;
        private ComboBox cmbFieldData2;
        private ComboBox cmbFieldData3;
        private ComboBox cmbFieldData4;
        private ComboBox cmbFieldData5;
        private ComboBox cmbFieldData6;
        /// <summary>
        /// Decides between the Get/Set and the Read/Write packet types at click time in
        /// btnGet_Click and btnSet_Click. Its CheckedChanged handler only relabels the title and
        /// the buttons.
        /// </summary>
        private CheckBox chkWriteEeprom;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Signature of the callback that receives the assembled request. btnGet_Click and
        /// btnSet_Click both invoke it with userInput.
        /// </summary>
        public delegate void fieldsButtonDelegate(fieldsUserInputData userInput);

        /// <summary>
        /// A single request object reused across clicks. setUserInput overwrites its first
        /// numFieldsUsed entries and leaves later entries from earlier requests in place.
        /// UpdateDisplay reads its numFieldsUsed and cmdPacketType when judging a reply.
        /// </summary>
        public fieldsUserInputData userInput;

        /// <summary>
        /// Must be assigned by the hosting code before either button is clicked, because both click
        /// handlers invoke it directly with no null test.
        /// </summary>
        public fieldsButtonDelegate fieldsCmdRespHandler;
        private Label labelResult;
        /// <summary>
        /// Shows Success or Fail as set by UpdateDisplay. ClearDisplay empties it.
        /// </summary>
        private TextBox txtStatus;
        /// <summary>
        /// Row holders for value controls. DisplayFieldDataControl keeps a single value control
        /// docked in each one. setUserInput passes the panel, not the control, to
        /// fieldPanelToValue, so the panel's child is what gets sent.
        /// </summary>
        private Panel panel6;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        /// <summary>
        /// Numeric editors stay hidden at their designer positions until DisplayFieldDataControl
        /// moves one into its row panel. cmbField_SelectedIndexChanged resets their Minimum,
        /// Maximum and DecimalPlaces for each numeric field.
        /// </summary>
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown4;
        private NumericUpDown numericUpDown5;
        private NumericUpDown numericUpDown6;
        private Panel panel7;
        private Splitter splitter1;
        /// <summary>
        /// Fills the area below the splitter. Both UpdateDisplay overloads append the received and
        /// transmitted packets to it.
        /// </summary>
        private rawDataCtl rawDataCtl1;
        /// <summary>
        /// Private copy of the packet types supplied through updateAvailPackets. It is null until
        /// that call, and a row set to contPacketType then gets an empty value list.
        /// </summary>
        private Garveza.packetLib.garvezaPacketEnum[] AvailPacketList;
        private ComboBox cmbFieldData7;
        private ComboBox cmbFieldData8;
        private Panel panel8;
        private Panel panell;
        private NumericUpDown numericUpDown7;
        private NumericUpDown numericUpDown8;
        private Panel panel_backdrop;
        private ComboBox cmbField7;
        private ComboBox cmbField8;
        private TextBox txtRead8;
        private TextBox txtRead7;
        private CheckBox chkUse8;
        private CheckBox chkUse7;
        /// <summary>
        /// Set by UpdateProductConfigFields to the negation of the product's hasGps flag. When
        /// true, the GPS baud and protocol entries join each field list. It starts false, so those
        /// entries are absent until a product configuration arrives.
        /// </summary>
        private bool useExternalGPS;
        /// <summary>
        /// True only when the product architecture is AHC525. It adds four port-usage and four
        /// port-baud entries to the end of each field list.
        /// </summary>
        private bool isAHC525;
        /// <summary>
        /// Red FAIL markers, one per row. showOneFailLabel shows them, and hideFailLabels or
        /// unchecking the row hides them again.
        /// </summary>
        private Label label_fail8;
        private Label label_fail7;
        private Label label_fail6;
        private Label label_fail5;
        private Label label_fail4;
        private Label label_fail3;
        private Label label_fail2;
        private Label label_fail1;

        private string m_dmuModel;
        /// <summary>
        /// Model string passed to fieldPanelToValue for every checked row when setUserInput
        /// assembles a request. It is stored exactly as assigned.
        /// </summary>
        public string DMUMODEL
        {
            get { return m_dmuModel; }
            set
            {
                m_dmuModel = value;
            }
        }

        /// <summary>
        /// Three optional field names for filter clocks. An entry equal to "N/A" is left out of
        /// every field list. UpdateProductConfigFields replaces the array with names derived from
        /// the architecture. cmbField_SelectedIndexChanged matches a row's text against all three
        /// entries to choose the numeric editor.
        /// </summary>
        private string[] filterClockNames = new string[] { "N/A", "N/A", "N/A" };

        /// <summary>
        /// constructor.
        /// </summary>
        public FieldCtl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // set up text boxes to display fields
            comboBox_setFieldTypes(cmbField1);
            comboBox_setFieldTypes(cmbField2);
            comboBox_setFieldTypes(cmbField3);
            comboBox_setFieldTypes(cmbField4);
            comboBox_setFieldTypes(cmbField5);
            comboBox_setFieldTypes(cmbField6);
            comboBox_setFieldTypes(cmbField7);
            comboBox_setFieldTypes(cmbField8);

            // Each assignment fires cmbField_SelectedIndexChanged, which moves that row's value
            // control into its panel. At this point the list holds only the 7 base entries (no
            // GPS, filter-clock or port entries), so indices 0 to 6 exist. Rows 1 to 7 start on
            // baudRate through yHardIronBias, and row 8 starts on baudRate again.
            cmbField1.SelectedIndex = 0;
            cmbField2.SelectedIndex = 1;
            cmbField3.SelectedIndex = 2;
            cmbField4.SelectedIndex = 3;
            cmbField5.SelectedIndex = 4;
            cmbField6.SelectedIndex = 5;
            cmbField7.SelectedIndex = 6;
            // Index 7 does not exist in the 7-entry base list and would be rejected by the
            // ComboBox, so row 8 reuses index 0.
            cmbField8.SelectedIndex = 0;
            
            // Every use checkbox starts unchecked, so this disables each row's field selector and
            // value editors until the user ticks that row.
            setFieldsStatus();

            // Must run after InitializeComponent, because it reads panel1's position. It moves the
            // FAIL markers beside the value panels instead of leaving them at the designer's X of
            // 692.
            resetLabelsLocation();

            // Created last, since none of the setup above reads userInput. The click handlers and
            // UpdateDisplay rely on it being non-null.
            userInput = new fieldsUserInputData();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container. Child controls are disposed
            // by the base Control.Dispose.
            if (disposing)
            {
                // remove the container
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // base cleanup
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cmbField1 = new System.Windows.Forms.ComboBox();
            this.chkUse1 = new System.Windows.Forms.CheckBox();
            this.btnGet = new System.Windows.Forms.Button();
            this.cmbField2 = new System.Windows.Forms.ComboBox();
            this.txtRead2 = new System.Windows.Forms.TextBox();
            this.chkUse2 = new System.Windows.Forms.CheckBox();
            this.txtRead1 = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.cmbField3 = new System.Windows.Forms.ComboBox();
            this.chkUse4 = new System.Windows.Forms.CheckBox();
            this.txtRead4 = new System.Windows.Forms.TextBox();
            this.cmbField4 = new System.Windows.Forms.ComboBox();
            this.txtRead3 = new System.Windows.Forms.TextBox();
            this.chkUse3 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblControlMode = new System.Windows.Forms.Label();
            this.cmbField5 = new System.Windows.Forms.ComboBox();
            this.txtRead6 = new System.Windows.Forms.TextBox();
            this.cmbField6 = new System.Windows.Forms.ComboBox();
            this.txtRead5 = new System.Windows.Forms.TextBox();
            this.chkUse6 = new System.Windows.Forms.CheckBox();
            this.chkUse5 = new System.Windows.Forms.CheckBox();
            this.cmbFieldData1 = new System.Windows.Forms.ComboBox();
            this.cmbFieldData2 = new System.Windows.Forms.ComboBox();
            this.cmbFieldData3 = new System.Windows.Forms.ComboBox();
            this.cmbFieldData4 = new System.Windows.Forms.ComboBox();
            this.cmbFieldData5 = new System.Windows.Forms.ComboBox();
            this.cmbFieldData6 = new System.Windows.Forms.ComboBox();
            this.chkWriteEeprom = new System.Windows.Forms.CheckBox();
            this.labelResult = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.panel_backdrop = new System.Windows.Forms.Panel();
            this.label_fail8 = new System.Windows.Forms.Label();
            this.label_fail7 = new System.Windows.Forms.Label();
            this.label_fail6 = new System.Windows.Forms.Label();
            this.label_fail5 = new System.Windows.Forms.Label();
            this.label_fail4 = new System.Windows.Forms.Label();
            this.label_fail3 = new System.Windows.Forms.Label();
            this.label_fail2 = new System.Windows.Forms.Label();
            this.label_fail1 = new System.Windows.Forms.Label();
            this.cmbField7 = new System.Windows.Forms.ComboBox();
            this.txtRead8 = new System.Windows.Forms.TextBox();
            this.cmbField8 = new System.Windows.Forms.ComboBox();
            this.txtRead7 = new System.Windows.Forms.TextBox();
            this.chkUse8 = new System.Windows.Forms.CheckBox();
            this.chkUse7 = new System.Windows.Forms.CheckBox();
            this.cmbFieldData7 = new System.Windows.Forms.ComboBox();
            this.cmbFieldData8 = new System.Windows.Forms.ComboBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.numericUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown8 = new System.Windows.Forms.NumericUpDown();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.rawDataCtl1 = new rawDataCtl();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            this.panel_backdrop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(108, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 16);
            this.label1.TabIndex = 24;
            this.label1.Text = "Field";
            // 
            // cmbField1
            // 
            this.cmbField1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbField1.Location = new System.Drawing.Point(56, 124);
            this.cmbField1.Name = "cmbField1";
            this.cmbField1.Size = new System.Drawing.Size(140, 24);
            this.cmbField1.TabIndex = 2;
            this.cmbField1.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // chkUse1
            // 
            this.chkUse1.Location = new System.Drawing.Point(28, 124);
            this.chkUse1.Name = "chkUse1";
            this.chkUse1.Size = new System.Drawing.Size(16, 24);
            this.chkUse1.TabIndex = 1;
            this.chkUse1.CheckStateChanged += new System.EventHandler(this.chkUse_CheckStateChanged);
            // 
            // btnGet
            // 
            this.btnGet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnGet.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGet.Location = new System.Drawing.Point(220, 84);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(84, 28);
            this.btnGet.TabIndex = 19;
            this.btnGet.Text = "Get Field";
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // cmbField2
            // 
            this.cmbField2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbField2.Location = new System.Drawing.Point(56, 156);
            this.cmbField2.Name = "cmbField2";
            this.cmbField2.Size = new System.Drawing.Size(140, 24);
            this.cmbField2.TabIndex = 5;
            this.cmbField2.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // txtRead2
            // 
            this.txtRead2.BackColor = System.Drawing.SystemColors.Control;
            this.txtRead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRead2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRead2.Location = new System.Drawing.Point(208, 156);
            this.txtRead2.Name = "txtRead2";
            this.txtRead2.ReadOnly = true;
            this.txtRead2.Size = new System.Drawing.Size(108, 20);
            this.txtRead2.TabIndex = 9;
            this.txtRead2.TabStop = false;
            // 
            // chkUse2
            // 
            this.chkUse2.Location = new System.Drawing.Point(28, 156);
            this.chkUse2.Name = "chkUse2";
            this.chkUse2.Size = new System.Drawing.Size(16, 24);
            this.chkUse2.TabIndex = 4;
            this.chkUse2.CheckStateChanged += new System.EventHandler(this.chkUse_CheckStateChanged);
            // 
            // txtRead1
            // 
            this.txtRead1.BackColor = System.Drawing.SystemColors.Control;
            this.txtRead1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRead1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRead1.Location = new System.Drawing.Point(208, 124);
            this.txtRead1.Name = "txtRead1";
            this.txtRead1.ReadOnly = true;
            this.txtRead1.Size = new System.Drawing.Size(108, 20);
            this.txtRead1.TabIndex = 53;
            this.txtRead1.TabStop = false;
            // 
            // btnSet
            // 
            this.btnSet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSet.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSet.Location = new System.Drawing.Point(336, 84);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(84, 28);
            this.btnSet.TabIndex = 20;
            this.btnSet.Text = "Set Field";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // cmbField3
            // 
            this.cmbField3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbField3.Location = new System.Drawing.Point(56, 188);
            this.cmbField3.Name = "cmbField3";
            this.cmbField3.Size = new System.Drawing.Size(140, 24);
            this.cmbField3.TabIndex = 8;
            this.cmbField3.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // chkUse4
            // 
            this.chkUse4.Location = new System.Drawing.Point(28, 220);
            this.chkUse4.Name = "chkUse4";
            this.chkUse4.Size = new System.Drawing.Size(16, 24);
            this.chkUse4.TabIndex = 10;
            this.chkUse4.CheckStateChanged += new System.EventHandler(this.chkUse_CheckStateChanged);
            // 
            // txtRead4
            // 
            this.txtRead4.BackColor = System.Drawing.SystemColors.Control;
            this.txtRead4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRead4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRead4.Location = new System.Drawing.Point(208, 220);
            this.txtRead4.Name = "txtRead4";
            this.txtRead4.ReadOnly = true;
            this.txtRead4.Size = new System.Drawing.Size(108, 20);
            this.txtRead4.TabIndex = 17;
            this.txtRead4.TabStop = false;
            // 
            // cmbField4
            // 
            this.cmbField4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbField4.Location = new System.Drawing.Point(56, 220);
            this.cmbField4.Name = "cmbField4";
            this.cmbField4.Size = new System.Drawing.Size(140, 24);
            this.cmbField4.TabIndex = 11;
            this.cmbField4.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // txtRead3
            // 
            this.txtRead3.BackColor = System.Drawing.SystemColors.Control;
            this.txtRead3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRead3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRead3.Location = new System.Drawing.Point(208, 188);
            this.txtRead3.Name = "txtRead3";
            this.txtRead3.ReadOnly = true;
            this.txtRead3.Size = new System.Drawing.Size(108, 20);
            this.txtRead3.TabIndex = 13;
            this.txtRead3.TabStop = false;
            // 
            // chkUse3
            // 
            this.chkUse3.Location = new System.Drawing.Point(28, 188);
            this.chkUse3.Name = "chkUse3";
            this.chkUse3.Size = new System.Drawing.Size(16, 24);
            this.chkUse3.TabIndex = 7;
            this.chkUse3.CheckStateChanged += new System.EventHandler(this.chkUse_CheckStateChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(24, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 16);
            this.label2.TabIndex = 23;
            this.label2.Text = "Use";
            // 
            // lblControlMode
            // 
            this.lblControlMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblControlMode.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControlMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblControlMode.Location = new System.Drawing.Point(20, 12);
            this.lblControlMode.Name = "lblControlMode";
            this.lblControlMode.Size = new System.Drawing.Size(124, 20);
            this.lblControlMode.TabIndex = 25;
            this.lblControlMode.Text = "Get / Set Fields";
            // 
            // cmbField5
            // 
            this.cmbField5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField5.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbField5.Location = new System.Drawing.Point(56, 252);
            this.cmbField5.Name = "cmbField5";
            this.cmbField5.Size = new System.Drawing.Size(140, 24);
            this.cmbField5.TabIndex = 14;
            this.cmbField5.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // txtRead6
            // 
            this.txtRead6.BackColor = System.Drawing.SystemColors.Control;
            this.txtRead6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRead6.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRead6.Location = new System.Drawing.Point(208, 284);
            this.txtRead6.Name = "txtRead6";
            this.txtRead6.ReadOnly = true;
            this.txtRead6.Size = new System.Drawing.Size(108, 20);
            this.txtRead6.TabIndex = 25;
            this.txtRead6.TabStop = false;
            // 
            // cmbField6
            // 
            this.cmbField6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField6.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbField6.Location = new System.Drawing.Point(56, 284);
            this.cmbField6.Name = "cmbField6";
            this.cmbField6.Size = new System.Drawing.Size(140, 24);
            this.cmbField6.TabIndex = 17;
            this.cmbField6.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // txtRead5
            // 
            this.txtRead5.BackColor = System.Drawing.SystemColors.Control;
            this.txtRead5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRead5.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRead5.Location = new System.Drawing.Point(208, 252);
            this.txtRead5.Name = "txtRead5";
            this.txtRead5.ReadOnly = true;
            this.txtRead5.Size = new System.Drawing.Size(108, 20);
            this.txtRead5.TabIndex = 21;
            this.txtRead5.TabStop = false;
            // 
            // chkUse6
            // 
            this.chkUse6.Location = new System.Drawing.Point(28, 284);
            this.chkUse6.Name = "chkUse6";
            this.chkUse6.Size = new System.Drawing.Size(16, 24);
            this.chkUse6.TabIndex = 16;
            this.chkUse6.CheckStateChanged += new System.EventHandler(this.chkUse_CheckStateChanged);
            // 
            // chkUse5
            // 
            this.chkUse5.Location = new System.Drawing.Point(28, 252);
            this.chkUse5.Name = "chkUse5";
            this.chkUse5.Size = new System.Drawing.Size(16, 24);
            this.chkUse5.TabIndex = 13;
            this.chkUse5.CheckStateChanged += new System.EventHandler(this.chkUse_CheckStateChanged);
            // 
            // cmbFieldData1
            // 
            this.cmbFieldData1.Location = new System.Drawing.Point(448, 124);
            this.cmbFieldData1.Name = "cmbFieldData1";
            this.cmbFieldData1.Size = new System.Drawing.Size(108, 24);
            this.cmbFieldData1.TabIndex = 54;
            this.cmbFieldData1.Visible = false;
            // 
            // cmbFieldData2
            // 
            this.cmbFieldData2.Location = new System.Drawing.Point(448, 156);
            this.cmbFieldData2.Name = "cmbFieldData2";
            this.cmbFieldData2.Size = new System.Drawing.Size(108, 24);
            this.cmbFieldData2.TabIndex = 55;
            this.cmbFieldData2.Visible = false;
            // 
            // cmbFieldData3
            // 
            this.cmbFieldData3.Location = new System.Drawing.Point(448, 188);
            this.cmbFieldData3.Name = "cmbFieldData3";
            this.cmbFieldData3.Size = new System.Drawing.Size(108, 24);
            this.cmbFieldData3.TabIndex = 57;
            this.cmbFieldData3.Visible = false;
            // 
            // cmbFieldData4
            // 
            this.cmbFieldData4.Location = new System.Drawing.Point(448, 220);
            this.cmbFieldData4.Name = "cmbFieldData4";
            this.cmbFieldData4.Size = new System.Drawing.Size(108, 24);
            this.cmbFieldData4.TabIndex = 58;
            this.cmbFieldData4.Visible = false;
            // 
            // cmbFieldData5
            // 
            this.cmbFieldData5.Location = new System.Drawing.Point(448, 252);
            this.cmbFieldData5.Name = "cmbFieldData5";
            this.cmbFieldData5.Size = new System.Drawing.Size(108, 24);
            this.cmbFieldData5.TabIndex = 59;
            this.cmbFieldData5.Visible = false;
            // 
            // cmbFieldData6
            // 
            this.cmbFieldData6.Location = new System.Drawing.Point(448, 284);
            this.cmbFieldData6.Name = "cmbFieldData6";
            this.cmbFieldData6.Size = new System.Drawing.Size(108, 24);
            this.cmbFieldData6.TabIndex = 60;
            this.cmbFieldData6.Visible = false;
            // 
            // chkWriteEeprom
            // 
            this.chkWriteEeprom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkWriteEeprom.Location = new System.Drawing.Point(292, 48);
            this.chkWriteEeprom.Name = "chkWriteEeprom";
            this.chkWriteEeprom.Size = new System.Drawing.Size(124, 24);
            this.chkWriteEeprom.TabIndex = 61;
            this.chkWriteEeprom.Text = "Read/Write EEPROM";
            this.chkWriteEeprom.CheckedChanged += new System.EventHandler(this.chkWriteEeprom_CheckedChanged);
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.labelResult.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResult.Location = new System.Drawing.Point(244, 12);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(44, 16);
            this.labelResult.TabIndex = 63;
            this.labelResult.Text = "Status:";
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStatus.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.Location = new System.Drawing.Point(288, 12);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(132, 20);
            this.txtStatus.TabIndex = 62;
            this.txtStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(324, 284);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(108, 24);
            this.panel6.TabIndex = 64;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(324, 124);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(108, 24);
            this.panel1.TabIndex = 65;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(324, 156);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(108, 24);
            this.panel2.TabIndex = 65;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(324, 188);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(108, 24);
            this.panel3.TabIndex = 65;
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(324, 220);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(108, 24);
            this.panel4.TabIndex = 65;
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(324, 252);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(108, 24);
            this.panel5.TabIndex = 65;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 2;
            this.numericUpDown1.Location = new System.Drawing.Point(568, 128);
            this.numericUpDown1.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(108, 20);
            this.numericUpDown1.TabIndex = 66;
            this.numericUpDown1.Visible = false;
            this.numericUpDown1.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.DecimalPlaces = 2;
            this.numericUpDown2.Location = new System.Drawing.Point(568, 156);
            this.numericUpDown2.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(108, 20);
            this.numericUpDown2.TabIndex = 67;
            this.numericUpDown2.Visible = false;
            this.numericUpDown2.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.DecimalPlaces = 2;
            this.numericUpDown3.Location = new System.Drawing.Point(568, 188);
            this.numericUpDown3.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(108, 20);
            this.numericUpDown3.TabIndex = 68;
            this.numericUpDown3.Visible = false;
            this.numericUpDown3.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.DecimalPlaces = 2;
            this.numericUpDown4.Location = new System.Drawing.Point(568, 220);
            this.numericUpDown4.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(108, 20);
            this.numericUpDown4.TabIndex = 69;
            this.numericUpDown4.Visible = false;
            this.numericUpDown4.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.DecimalPlaces = 2;
            this.numericUpDown5.Location = new System.Drawing.Point(568, 252);
            this.numericUpDown5.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(108, 20);
            this.numericUpDown5.TabIndex = 70;
            this.numericUpDown5.Visible = false;
            this.numericUpDown5.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.DecimalPlaces = 2;
            this.numericUpDown6.Location = new System.Drawing.Point(568, 284);
            this.numericUpDown6.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown6.Name = "numericUpDown6";
            this.numericUpDown6.Size = new System.Drawing.Size(108, 20);
            this.numericUpDown6.TabIndex = 71;
            this.numericUpDown6.Visible = false;
            this.numericUpDown6.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // panel_backdrop
            // 
            this.panel_backdrop.Controls.Add(this.label_fail8);
            this.panel_backdrop.Controls.Add(this.label_fail7);
            this.panel_backdrop.Controls.Add(this.label_fail6);
            this.panel_backdrop.Controls.Add(this.label_fail5);
            this.panel_backdrop.Controls.Add(this.label_fail4);
            this.panel_backdrop.Controls.Add(this.label_fail3);
            this.panel_backdrop.Controls.Add(this.label_fail2);
            this.panel_backdrop.Controls.Add(this.label_fail1);
            this.panel_backdrop.Controls.Add(this.cmbField7);
            this.panel_backdrop.Controls.Add(this.txtRead8);
            this.panel_backdrop.Controls.Add(this.cmbField8);
            this.panel_backdrop.Controls.Add(this.txtRead7);
            this.panel_backdrop.Controls.Add(this.chkUse8);
            this.panel_backdrop.Controls.Add(this.chkUse7);
            this.panel_backdrop.Controls.Add(this.cmbFieldData7);
            this.panel_backdrop.Controls.Add(this.cmbFieldData8);
            this.panel_backdrop.Controls.Add(this.panel8);
            this.panel_backdrop.Controls.Add(this.panel7);
            this.panel_backdrop.Controls.Add(this.numericUpDown7);
            this.panel_backdrop.Controls.Add(this.numericUpDown8);
            this.panel_backdrop.Controls.Add(this.chkWriteEeprom);
            this.panel_backdrop.Controls.Add(this.labelResult);
            this.panel_backdrop.Controls.Add(this.txtStatus);
            this.panel_backdrop.Controls.Add(this.lblControlMode);
            this.panel_backdrop.Controls.Add(this.label1);
            this.panel_backdrop.Controls.Add(this.cmbField1);
            this.panel_backdrop.Controls.Add(this.chkUse1);
            this.panel_backdrop.Controls.Add(this.btnGet);
            this.panel_backdrop.Controls.Add(this.cmbField2);
            this.panel_backdrop.Controls.Add(this.txtRead2);
            this.panel_backdrop.Controls.Add(this.chkUse2);
            this.panel_backdrop.Controls.Add(this.txtRead1);
            this.panel_backdrop.Controls.Add(this.btnSet);
            this.panel_backdrop.Controls.Add(this.cmbField3);
            this.panel_backdrop.Controls.Add(this.chkUse4);
            this.panel_backdrop.Controls.Add(this.txtRead4);
            this.panel_backdrop.Controls.Add(this.cmbField4);
            this.panel_backdrop.Controls.Add(this.txtRead3);
            this.panel_backdrop.Controls.Add(this.chkUse3);
            this.panel_backdrop.Controls.Add(this.label2);
            this.panel_backdrop.Controls.Add(this.cmbField5);
            this.panel_backdrop.Controls.Add(this.txtRead6);
            this.panel_backdrop.Controls.Add(this.cmbField6);
            this.panel_backdrop.Controls.Add(this.txtRead5);
            this.panel_backdrop.Controls.Add(this.chkUse6);
            this.panel_backdrop.Controls.Add(this.chkUse5);
            this.panel_backdrop.Controls.Add(this.cmbFieldData1);
            this.panel_backdrop.Controls.Add(this.cmbFieldData2);
            this.panel_backdrop.Controls.Add(this.cmbFieldData3);
            this.panel_backdrop.Controls.Add(this.cmbFieldData4);
            this.panel_backdrop.Controls.Add(this.cmbFieldData5);
            this.panel_backdrop.Controls.Add(this.cmbFieldData6);
            this.panel_backdrop.Controls.Add(this.panel6);
            this.panel_backdrop.Controls.Add(this.panel1);
            this.panel_backdrop.Controls.Add(this.panel2);
            this.panel_backdrop.Controls.Add(this.panel3);
            this.panel_backdrop.Controls.Add(this.panel4);
            this.panel_backdrop.Controls.Add(this.panel5);
            this.panel_backdrop.Controls.Add(this.numericUpDown1);
            this.panel_backdrop.Controls.Add(this.numericUpDown2);
            this.panel_backdrop.Controls.Add(this.numericUpDown3);
            this.panel_backdrop.Controls.Add(this.numericUpDown4);
            this.panel_backdrop.Controls.Add(this.numericUpDown5);
            this.panel_backdrop.Controls.Add(this.numericUpDown6);
            this.panel_backdrop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_backdrop.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_backdrop.Location = new System.Drawing.Point(0, 0);
            this.panel_backdrop.Name = "panel_backdrop";
            this.panel_backdrop.Size = new System.Drawing.Size(836, 392);
            this.panel_backdrop.TabIndex = 72;
            // 
            // label_fail8
            // 
            this.label_fail8.AutoSize = true;
            this.label_fail8.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fail8.ForeColor = System.Drawing.Color.Red;
            this.label_fail8.Location = new System.Drawing.Point(692, 354);
            this.label_fail8.Name = "label_fail8";
            this.label_fail8.Size = new System.Drawing.Size(34, 18);
            this.label_fail8.TabIndex = 172;
            this.label_fail8.Text = "FAIL";
            this.label_fail8.Visible = false;
            // 
            // label_fail7
            // 
            this.label_fail7.AutoSize = true;
            this.label_fail7.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fail7.ForeColor = System.Drawing.Color.Red;
            this.label_fail7.Location = new System.Drawing.Point(692, 324);
            this.label_fail7.Name = "label_fail7";
            this.label_fail7.Size = new System.Drawing.Size(34, 18);
            this.label_fail7.TabIndex = 171;
            this.label_fail7.Text = "FAIL";
            this.label_fail7.Visible = false;
            // 
            // label_fail6
            // 
            this.label_fail6.AutoSize = true;
            this.label_fail6.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fail6.ForeColor = System.Drawing.Color.Red;
            this.label_fail6.Location = new System.Drawing.Point(692, 285);
            this.label_fail6.Name = "label_fail6";
            this.label_fail6.Size = new System.Drawing.Size(34, 18);
            this.label_fail6.TabIndex = 170;
            this.label_fail6.Text = "FAIL";
            this.label_fail6.Visible = false;
            // 
            // label_fail5
            // 
            this.label_fail5.AutoSize = true;
            this.label_fail5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fail5.ForeColor = System.Drawing.Color.Red;
            this.label_fail5.Location = new System.Drawing.Point(692, 252);
            this.label_fail5.Name = "label_fail5";
            this.label_fail5.Size = new System.Drawing.Size(34, 18);
            this.label_fail5.TabIndex = 169;
            this.label_fail5.Text = "FAIL";
            this.label_fail5.Visible = false;
            // 
            // label_fail4
            // 
            this.label_fail4.AutoSize = true;
            this.label_fail4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fail4.ForeColor = System.Drawing.Color.Red;
            this.label_fail4.Location = new System.Drawing.Point(692, 222);
            this.label_fail4.Name = "label_fail4";
            this.label_fail4.Size = new System.Drawing.Size(34, 18);
            this.label_fail4.TabIndex = 168;
            this.label_fail4.Text = "FAIL";
            this.label_fail4.Visible = false;
            // 
            // label_fail3
            // 
            this.label_fail3.AutoSize = true;
            this.label_fail3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fail3.ForeColor = System.Drawing.Color.Red;
            this.label_fail3.Location = new System.Drawing.Point(692, 189);
            this.label_fail3.Name = "label_fail3";
            this.label_fail3.Size = new System.Drawing.Size(34, 18);
            this.label_fail3.TabIndex = 167;
            this.label_fail3.Text = "FAIL";
            this.label_fail3.Visible = false;
            // 
            // label_fail2
            // 
            this.label_fail2.AutoSize = true;
            this.label_fail2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fail2.ForeColor = System.Drawing.Color.Red;
            this.label_fail2.Location = new System.Drawing.Point(692, 156);
            this.label_fail2.Name = "label_fail2";
            this.label_fail2.Size = new System.Drawing.Size(34, 18);
            this.label_fail2.TabIndex = 166;
            this.label_fail2.Text = "FAIL";
            this.label_fail2.Visible = false;
            // 
            // label_fail1
            // 
            this.label_fail1.AutoSize = true;
            this.label_fail1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fail1.ForeColor = System.Drawing.Color.Red;
            this.label_fail1.Location = new System.Drawing.Point(692, 130);
            this.label_fail1.Name = "label_fail1";
            this.label_fail1.Size = new System.Drawing.Size(34, 18);
            this.label_fail1.TabIndex = 165;
            this.label_fail1.Text = "FAIL";
            this.label_fail1.Visible = false;
            // 
            // cmbField7
            // 
            this.cmbField7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField7.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbField7.Location = new System.Drawing.Point(56, 320);
            this.cmbField7.Name = "cmbField7";
            this.cmbField7.Size = new System.Drawing.Size(140, 24);
            this.cmbField7.TabIndex = 73;
            this.cmbField7.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // txtRead8
            // 
            this.txtRead8.BackColor = System.Drawing.SystemColors.Control;
            this.txtRead8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRead8.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRead8.Location = new System.Drawing.Point(208, 352);
            this.txtRead8.Name = "txtRead8";
            this.txtRead8.ReadOnly = true;
            this.txtRead8.Size = new System.Drawing.Size(108, 20);
            this.txtRead8.TabIndex = 77;
            this.txtRead8.TabStop = false;
            // 
            // cmbField8
            // 
            this.cmbField8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField8.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbField8.Location = new System.Drawing.Point(56, 352);
            this.cmbField8.Name = "cmbField8";
            this.cmbField8.Size = new System.Drawing.Size(140, 24);
            this.cmbField8.TabIndex = 75;
            this.cmbField8.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // txtRead7
            // 
            this.txtRead7.BackColor = System.Drawing.SystemColors.Control;
            this.txtRead7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRead7.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRead7.Location = new System.Drawing.Point(208, 320);
            this.txtRead7.Name = "txtRead7";
            this.txtRead7.ReadOnly = true;
            this.txtRead7.Size = new System.Drawing.Size(108, 20);
            this.txtRead7.TabIndex = 76;
            this.txtRead7.TabStop = false;
            // 
            // chkUse8
            // 
            this.chkUse8.Location = new System.Drawing.Point(28, 352);
            this.chkUse8.Name = "chkUse8";
            this.chkUse8.Size = new System.Drawing.Size(16, 24);
            this.chkUse8.TabIndex = 74;
            this.chkUse8.CheckStateChanged += new System.EventHandler(this.chkUse_CheckStateChanged);
            // 
            // chkUse7
            // 
            this.chkUse7.Location = new System.Drawing.Point(28, 320);
            this.chkUse7.Name = "chkUse7";
            this.chkUse7.Size = new System.Drawing.Size(16, 24);
            this.chkUse7.TabIndex = 72;
            this.chkUse7.CheckStateChanged += new System.EventHandler(this.chkUse_CheckStateChanged);
            // 
            // cmbFieldData7
            // 
            this.cmbFieldData7.Location = new System.Drawing.Point(448, 320);
            this.cmbFieldData7.Name = "cmbFieldData7";
            this.cmbFieldData7.Size = new System.Drawing.Size(108, 24);
            this.cmbFieldData7.TabIndex = 78;
            this.cmbFieldData7.Visible = false;
            // 
            // cmbFieldData8
            // 
            this.cmbFieldData8.Location = new System.Drawing.Point(448, 352);
            this.cmbFieldData8.Name = "cmbFieldData8";
            this.cmbFieldData8.Size = new System.Drawing.Size(108, 24);
            this.cmbFieldData8.TabIndex = 79;
            this.cmbFieldData8.Visible = false;
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(324, 352);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(108, 24);
            this.panel8.TabIndex = 80;
            // 
            // panel7
            // 
            this.panel7.Location = new System.Drawing.Point(324, 320);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(108, 24);
            this.panel7.TabIndex = 81;
            // 
            // numericUpDown7
            // 
            this.numericUpDown7.DecimalPlaces = 2;
            this.numericUpDown7.Location = new System.Drawing.Point(568, 324);
            this.numericUpDown7.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown7.Name = "numericUpDown7";
            this.numericUpDown7.Size = new System.Drawing.Size(108, 20);
            this.numericUpDown7.TabIndex = 82;
            this.numericUpDown7.Visible = false;
            this.numericUpDown7.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // numericUpDown8
            // 
            this.numericUpDown8.DecimalPlaces = 2;
            this.numericUpDown8.Location = new System.Drawing.Point(568, 352);
            this.numericUpDown8.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown8.Name = "numericUpDown8";
            this.numericUpDown8.Size = new System.Drawing.Size(108, 20);
            this.numericUpDown8.TabIndex = 83;
            this.numericUpDown8.Visible = false;
            this.numericUpDown8.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 392);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(836, 4);
            this.splitter1.TabIndex = 73;
            this.splitter1.TabStop = false;
            // 
            // rawDataCtl1
            // 
            this.rawDataCtl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rawDataCtl1.Location = new System.Drawing.Point(0, 396);
            this.rawDataCtl1.Name = "rawDataCtl1";
            this.rawDataCtl1.Size = new System.Drawing.Size(836, 220);
            this.rawDataCtl1.TabIndex = 74;
            // 
            // FieldCtl
            // 
            this.Controls.Add(this.rawDataCtl1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel_backdrop);
            this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FieldCtl";
            this.Size = new System.Drawing.Size(836, 616);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
            this.panel_backdrop.ResumeLayout(false);
            this.panel_backdrop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Sets the fields displayed in the field text boxes to the specified 
        /// enumerated type. If the field is not valid for the Nav unit's capabilities,
        /// the field will not be displayed.
        /// </summary>
        /// <param name="sender">expected to be a FieldsTextBox.</param>
        private void comboBox_setFieldTypes(object sender)
        {
            // count is the next insertion index, and at the end it is the number of entries, which
            // bounds the restore loop below. With every option off the list holds 7 entries. With
            // GPS, all three filter clocks and AHC525 it holds 3 + 2 + 3 + 4 + 8 = 20.
            int count = 0;
            // The cast assumes a ComboBox. Every caller passes one of the eight cmbField boxes.
            ComboBox tmpCmbBox = (ComboBox)sender;

            {
                // The old text is captured before Clear, so the same field can be reselected by
                // name once the list is rebuilt.
                string tmpCmbBoxStr = tmpCmbBox.Text;
                tmpCmbBox.Items.Clear();
                tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.baudRate));
                tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.contPacketType));
                tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.packetRateDivider));
                // Insert order fixes each entry's index. The constructor's fixed SelectedIndex
                // values depend on this order while these options are off.
                if (useExternalGPS)
                {
                    tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.gpsBaud));
                    tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.gpsProtocol));
                }
                // Filter-clock names are inserted as given, not through configFieldsEnumToString,
                // so other code can match them only by their text.
                if (filterClockNames[0] != "N/A")
                    tmpCmbBox.Items.Insert(count++, filterClockNames[0]);
                if (filterClockNames[1] != "N/A")
                    tmpCmbBox.Items.Insert(count++, filterClockNames[1]);
                if (filterClockNames[2] != "N/A")
                    tmpCmbBox.Items.Insert(count++, filterClockNames[2]);
                tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.headingTrackOffset));
                tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.orientation));

                tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.xHardIronBias));
                tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.yHardIronBias));
                // AHC525 port entries always come last: four usages, then four baud rates, each
                // running from port four down to port one.
                if (isAHC525)
                {
                    tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.portFourUsage));
                    tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.portThreeUsage));
                    tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.portTwoUsage));
                    tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.portOneUsage));
                    tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.portFourBaudRate));
                    tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.portThreeBaudRate));
                    tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.portTwoBaudRate));
                    tmpCmbBox.Items.Insert(count++, navViewLib.configFieldsEnumToString(configFieldsEnum.portOneBaudRate));
                }

                // reset the index to the previous value if it is still in the list
                try
                {
                    int ii;
                    bool status = false;
                    // The loop has no break, so if two entries share the old text, the later one
                    // stays selected. After the Clear above, setting SelectedIndex raises
                    // cmbField_SelectedIndexChanged, which rebuilds the row's value control with
                    // its default first choice.
                    for (ii = 0; ii < count; ii++)
                    {
                        if (string.Equals((String)tmpCmbBox.Items[ii], tmpCmbBoxStr))
                        {
                            tmpCmbBox.SelectedIndex = ii;
                            status = true;
                        }
                    }
                    // If nothing matches, for example a port entry left over after switching to a
                    // product that is not AHC525, the row falls back to index 0, the baud-rate
                    // field.
                    if (!status)
                        tmpCmbBox.SelectedIndex = 0;
                }
                catch
                {
                    // do nothing
                }
            }
        }

        /// <summary>
        /// Handler for the text boxes that determine the fields used in the current message.
        /// Sets up the additional drop-down list box to list valid fields.
        /// </summary>
        /// <param name="sender">sender that called this method.</param>
        /// <param name="e">arguments passed by the top window.</param>
        private void cmbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            int count = 0;
            ComboBox tmpDevBox = (ComboBox)sender;
            ComboBox tmpDataBox;
            Panel tmpPanel;
            NumericUpDown tmpNumeric;

            // Finds the row's data combo, panel and numeric editor. A sender outside the eight
            // field boxes leaves everything unchanged.
            if (tmpDevBox == cmbField1)
            {
                tmpDataBox = cmbFieldData1;
                tmpPanel = panel1;
                tmpNumeric = (NumericUpDown)numericUpDown1;
            }
            else if (tmpDevBox == cmbField2)
            {
                tmpDataBox = cmbFieldData2;
                tmpPanel = panel2;
                tmpNumeric = (NumericUpDown)numericUpDown2;
            }
            else if (tmpDevBox == cmbField3)
            {
                tmpDataBox = cmbFieldData3;
                tmpPanel = panel3;
                tmpNumeric = (NumericUpDown)numericUpDown3;
            }
            else if (tmpDevBox == cmbField4)
            {
                tmpDataBox = cmbFieldData4;
                tmpPanel = panel4;
                tmpNumeric = (NumericUpDown)numericUpDown4;
            }
            else if (tmpDevBox == cmbField5)
            {
                tmpDataBox = cmbFieldData5;
                tmpPanel = panel5;
                tmpNumeric = (NumericUpDown)numericUpDown5;
            }
            else if (tmpDevBox == cmbField6)
            {
                tmpDataBox = cmbFieldData6;
                tmpPanel = panel6;
                tmpNumeric = (NumericUpDown)numericUpDown6;
            }
            else if (tmpDevBox == cmbField7)
            {
                tmpDataBox = cmbFieldData7;
                tmpPanel = panel7;
                tmpNumeric = (NumericUpDown)numericUpDown7;
            }
            else if (tmpDevBox == cmbField8)
            {
                tmpDataBox = cmbFieldData8;
                tmpPanel = panel8;
                tmpNumeric = (NumericUpDown)numericUpDown8;
            }
            else
            {
                return;
            }

            // Branches are tested on the selected text in this order, and each returns after
            // placing one control in the row panel. Because of this order, a filter-clock name
            // equal to a later field's text would take the filter-clock branch. Enumerated fields
            // fill the row's combo, and numeric fields reconfigure the row's NumericUpDown.
            if (tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.packetRateDivider))
            {
                // Items are rebuilt on every selection, so a value chosen earlier in this combo is
                // lost. Twelve entries follow, from quiet up to the 2000 Hz divider.
                tmpDataBox.Items.Clear();
                count = 0;
                tmpDataBox.Items.Insert(count++, navViewLib.packetRateEnumToString(packetRateDividerEnum.quiet));
                tmpDataBox.Items.Insert(count++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_2Hz));
                tmpDataBox.Items.Insert(count++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_5Hz));
                tmpDataBox.Items.Insert(count++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_10Hz));
                tmpDataBox.Items.Insert(count++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_20Hz));
                tmpDataBox.Items.Insert(count++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_25Hz));
                tmpDataBox.Items.Insert(count++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_50Hz));
                tmpDataBox.Items.Insert(count++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_100Hz));
                tmpDataBox.Items.Insert(count++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_200Hz));
                tmpDataBox.Items.Insert(count++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_500Hz));
                tmpDataBox.Items.Insert(count++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_1000Hz));
                tmpDataBox.Items.Insert(count++, navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_2000Hz));

                // The first entry becomes the row's default value, and the same holds for every
                // enumerated branch below.
                tmpDataBox.SelectedIndex = 0;

                DisplayFieldDataControl(tmpPanel, tmpDataBox);
                return;
            }

            // -------------------------------
            if (tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.baudRate))
            {
                // Three serial rates are offered for the main baud field, defaulting to the first,
                // 38400.
                tmpDataBox.Items.Clear();
                count = 0;
                tmpDataBox.Items.Insert(count++, navViewLib.baudRateEnumToString(baudRateEnum.baud_38400));
                tmpDataBox.Items.Insert(count++, navViewLib.baudRateEnumToString(baudRateEnum.baud_57600));
                tmpDataBox.Items.Insert(count++, navViewLib.baudRateEnumToString(baudRateEnum.baud_115200));

                tmpDataBox.SelectedIndex = 0;

                DisplayFieldDataControl(tmpPanel, tmpDataBox);
                return;
            }

            // ------------------------------
            if (tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.contPacketType))
            {
                // The list comes from AvailPacketList, and insertNewPackets selects the first
                // packet. Before updateAvailPackets has run, the combo ends up empty with blank
                // text.
                tmpDataBox.Items.Clear();
                insertNewPackets(tmpDataBox, AvailPacketList);
                DisplayFieldDataControl(tmpPanel, tmpDataBox);

                return;
            }

            // --------------------------------
            if (tmpDevBox.Text == filterClockNames[0] ||
                tmpDevBox.Text == filterClockNames[1] ||
                tmpDevBox.Text == filterClockNames[2])
            {
                // Minimum is set before Maximum, and the NumericUpDown keeps its Value inside each
                // new bound. Example: a row switching from orientation with value 300 keeps 300
                // when Minimum becomes 2, then drops to 40 when Maximum becomes 40.
                tmpNumeric.Minimum = 2;
                tmpNumeric.Maximum = 40;
                tmpNumeric.DecimalPlaces = 2;
                DisplayFieldDataControl(tmpPanel, tmpNumeric);
                return;
            }
            // --------------------------
            if ((tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.orientation)))
            {
                // Whole numbers from 0 to 65535 fit the UInt16 that UpdateDisplay reads back for
                // each field.
                tmpNumeric.Minimum = 0;
                tmpNumeric.Maximum = 65535;
                tmpNumeric.DecimalPlaces = 0;
                DisplayFieldDataControl(tmpPanel, tmpNumeric);
                return;
            }
            // --------------------------
            else if ((tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.xHardIronBias)))
            {
                // Example: coming from headingTrackOffset at -90, Minimum -1 lifts the value to -1
                // and Maximum 1 leaves it there. Five decimals are shown.
                tmpNumeric.Minimum = -1;
                tmpNumeric.Maximum = 1;
                tmpNumeric.DecimalPlaces = 5;
                DisplayFieldDataControl(tmpPanel, tmpNumeric);
                return;
            }
            // -------------------                                
            if ((tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.yHardIronBias)))
            {
                // The Y bias range is 0 to 2, unlike the X bias range of -1 to 1. The current
                // value is again clamped into the new range.
                tmpNumeric.Minimum = 0;
                tmpNumeric.Maximum = 2;
                tmpNumeric.DecimalPlaces = 5;
                DisplayFieldDataControl(tmpPanel, tmpNumeric);
                return;
            }
            // -----------------
            else if (tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.gpsBaud))
            {
                // These entries only reach a row when useExternalGPS put gpsBaud in the field
                // list. The first entry, autoBaud, is the default.
                tmpDataBox.Items.Clear();
                count = 0;
                tmpDataBox.Items.Insert(count++, navViewLib.GPSPortBaudRateEnumToString(GPSPortBaudRateEnum.autoBaud));
                tmpDataBox.Items.Insert(count++, navViewLib.GPSPortBaudRateEnumToString(GPSPortBaudRateEnum.baud_9600));
                tmpDataBox.Items.Insert(count++, navViewLib.GPSPortBaudRateEnumToString(GPSPortBaudRateEnum.baud_38400));
                tmpDataBox.Items.Insert(count++, navViewLib.GPSPortBaudRateEnumToString(GPSPortBaudRateEnum.baud_57600));
                tmpDataBox.SelectedIndex = 0;
                DisplayFieldDataControl(tmpPanel, tmpDataBox);
                return;
            }
            // -------------------------
            else if (tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.gpsProtocol))
            {
                tmpDataBox.Items.Clear();
                count = 0;
                // Two protocol choices, defaulting to NMEA.
                tmpDataBox.Items.Insert(count++, navViewLib.GPSPortProtocolEnumToString(GPSPortProtocolEnum.NMEA));
                tmpDataBox.Items.Insert(count++, navViewLib.GPSPortProtocolEnumToString(GPSPortProtocolEnum.NovatelBinary));
                tmpDataBox.SelectedIndex = 0;
                DisplayFieldDataControl(tmpPanel, tmpDataBox);
                return;
            }
            // ------------------
            else if (tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.headingTrackOffset))
            {
                // The range is -180 to 180 with two decimals. A previous value outside it is
                // clamped to the nearer bound.
                tmpNumeric.Minimum = (decimal)(-180.0);
                tmpNumeric.Maximum = (decimal)(180.0);
                tmpNumeric.DecimalPlaces = 2;
                DisplayFieldDataControl(tmpPanel, tmpNumeric);
                return;
            }
            else if ((tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.portFourUsage)) ||
                    (tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.portThreeUsage)) ||
                    (tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.portTwoUsage)) ||
                    (tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.portOneUsage)))
            {
                // All four port-usage fields share the same two choices, defaulting to
                // PRIMARY_UCB_PORT.
                tmpDataBox.Items.Clear();
                count = 0;
                tmpDataBox.Items.Insert(count++, navViewLib.portUsageEnumtoString(portUsageEnum.PRIMARY_UCB_PORT));
                tmpDataBox.Items.Insert(count++, navViewLib.portUsageEnumtoString(portUsageEnum.PORT_OFF));
                tmpDataBox.SelectedIndex = 0;
                DisplayFieldDataControl(tmpPanel, tmpDataBox);
                return;
            }
            else if ((tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.portFourBaudRate)) ||
                    (tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.portThreeBaudRate)) ||
                    (tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.portTwoBaudRate)) ||
                    (tmpDevBox.Text == navViewLib.configFieldsEnumToString(configFieldsEnum.portOneBaudRate)))
            {
                // Port baud fields reuse the same three rates as the main baud field.
                tmpDataBox.Items.Clear();
                count = 0;
                tmpDataBox.Items.Insert(count++, navViewLib.baudRateEnumToString(baudRateEnum.baud_38400));
                tmpDataBox.Items.Insert(count++, navViewLib.baudRateEnumToString(baudRateEnum.baud_57600));
                tmpDataBox.Items.Insert(count++, navViewLib.baudRateEnumToString(baudRateEnum.baud_115200));
                tmpDataBox.SelectedIndex = 0;
                DisplayFieldDataControl(tmpPanel, tmpDataBox);
                return;
            }
            else
            {
                // Any other text, such as an empty selection, clears the row's data combo but
                // leaves whatever control is already in the panel.
                tmpDataBox.Items.Clear();
                tmpDataBox.Text = "";
            }
        }

        /// <summary>
        /// inserts new packets into the received field data.
        /// </summary>
        /// <param name="cBox"> the fields box as the location to add the new packets.</param>
        /// <param name="newPackets"> the received new packets.</param>
        private void insertNewPackets(ComboBox cBox, garvezaPacketEnum[] newPackets)
        {
            int i = 0;
            // Clears first, so the list holds exactly the given packets in array order.
            cBox.Items.Clear();
            // A null list empties the combo and blanks its text instead of indexing into it.
            if (newPackets == null)
            {
                cBox.Text = "";
                return;
            }
            int numId = newPackets.Length;
            for (i = 0; i < numId; i++)
            {
                cBox.Items.Insert(i, navViewLib.packetTypeEnumToString(newPackets[i]));
            }
            // After the loop, i equals the number of packets. An empty array leaves nothing
            // selected.
            if (i > 0)
            {
                cBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Adds a control to the panel baseed on the field being described.
        /// </summary>
        /// <param name="basePanel">the parent panel to display the control in.</param>
        /// <param name="controlToAdd">the control added to the panel.</param>
        public void DisplayFieldDataControl(Panel basePanel, Control controlToAdd)
        {
            // Any exception is swallowed, so a failed swap leaves the panel as it stood at the
            // point of failure.
            try
            {
                // Layout is suspended on both the control and the panel so the swap is laid out
                // once.
                this.SuspendLayout();
                basePanel.SuspendLayout();
                // Clear removes the previous value control without disposing it. It keeps its
                // items and range and can be placed again by a later selection.
                basePanel.Controls.Clear();
                // Adding the control reparents it from panel_backdrop into the row panel. Dock
                // Fill then stretches it over the 108 by 24 panel, so docking overrides the
                // Location and Size set next.
                controlToAdd.Dock = DockStyle.Fill;
                controlToAdd.Font = new Font("Trebuchet MS", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                controlToAdd.Location = new Point(0, 0);
                controlToAdd.Size = new Size(439, 350);
                controlToAdd.TabIndex = 0;
                basePanel.Controls.Add(controlToAdd);
                basePanel.ResumeLayout();
                // The designer creates the value controls hidden, so each is made visible only
                // after it is placed.
                controlToAdd.Visible = true;
                this.ResumeLayout();
            }
            catch { }
        }

        /// <summary>
        /// Enables or disables the field selection and input display.
        /// </summary>
        /// <param name="sender">the checkbox that was modified.</param>
        /// <param name="e"> default event argument.</param>
        private void chkUse_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox tmpCheckBox = (CheckBox)sender;
            ComboBox tmpDevBox, tmpDataBox;
            NumericUpDown tmpNumeric;
            Label tmpLabel;

            // Same row lookup as cmbField_SelectedIndexChanged, plus the row's FAIL marker.
            if (tmpCheckBox == chkUse1)
            {
                tmpDevBox = (ComboBox)cmbField1;
                tmpDataBox = (ComboBox)cmbFieldData1;
                tmpNumeric = (NumericUpDown)numericUpDown1;
                tmpLabel = label_fail1;
            }
            else if (tmpCheckBox == chkUse2)
            {
                tmpDevBox = (ComboBox)cmbField2;
                tmpDataBox = (ComboBox)cmbFieldData2;
                tmpNumeric = (NumericUpDown)numericUpDown2;
                tmpLabel = label_fail2;
            }
            else if (tmpCheckBox == chkUse3)
            {
                tmpDevBox = (ComboBox)cmbField3;
                tmpDataBox = (ComboBox)cmbFieldData3;
                tmpNumeric = (NumericUpDown)numericUpDown3;
                tmpLabel = label_fail3;
            }
            else if (tmpCheckBox == chkUse4)
            {
                tmpDevBox = (ComboBox)cmbField4;
                tmpDataBox = (ComboBox)cmbFieldData4;
                tmpNumeric = (NumericUpDown)numericUpDown4;
                tmpLabel = label_fail4;
            }
            else if (tmpCheckBox == chkUse5)
            {
                tmpDevBox = (ComboBox)cmbField5;
                tmpDataBox = (ComboBox)cmbFieldData5;
                tmpNumeric = (NumericUpDown)numericUpDown5;
                tmpLabel = label_fail5;
            }
            else if (tmpCheckBox == chkUse6)
            {
                tmpDevBox = (ComboBox)cmbField6;
                tmpDataBox = (ComboBox)cmbFieldData6;
                tmpNumeric = (NumericUpDown)numericUpDown6;
                tmpLabel = label_fail6;
            }
            else if (tmpCheckBox == chkUse7)
            {
                tmpDevBox = (ComboBox)cmbField7;
                tmpDataBox = (ComboBox)cmbFieldData7;
                tmpNumeric = (NumericUpDown)numericUpDown7;
                tmpLabel = label_fail7;
            }
            else if (tmpCheckBox == chkUse8)
            {
                tmpDevBox = (ComboBox)cmbField8;
                tmpDataBox = (ComboBox)cmbFieldData8;
                tmpNumeric = (NumericUpDown)numericUpDown8;
                tmpLabel = label_fail8;
            }
            else
            {
                return;
            }

            // Checking enables the row only when a field is selected, while unchecking always
            // disables it and hides its marker. setUserInput skips rows by their checkbox, not by
            // Enabled, so a checked row with empty text is still sent.
            if (tmpCheckBox.CheckState == CheckState.Checked)
            {
                if (tmpDevBox.Text != "")
                {
                    tmpDevBox.Enabled = true;
                    tmpDataBox.Enabled = true;
                    tmpNumeric.Enabled = true;
                }
            }
            else
            {
                tmpDevBox.Enabled = false;
                tmpDataBox.Enabled = false;
                tmpNumeric.Enabled = false;
                if (tmpLabel != null) { tmpLabel.Visible = false; }
            }
        }

        /// <summary>
        /// Event handler for the write eeprom checkbox. Updates the buttons.
        /// </summary>
        /// <param name="sender">the sender of this event.</param>
        /// <param name="e">event arguments, not used.</param>
        private void chkWriteEeprom_CheckedChanged(object sender, EventArgs e)
        {
            // Only the labels change here. The packet type is read from Checked when a button is
            // clicked.
            if (chkWriteEeprom.Checked)
            {
                lblControlMode.Text = "Read/Write Fields";
                btnGet.Text = "Read Field";
                btnSet.Text = "Write Field";
            }
            else
            {
                lblControlMode.Text = "Get/Set Fields";
                btnGet.Text = "Get Field";
                btnSet.Text = "Set Field";
            }
        }

        /// <summary>
        /// Sets up the user input to be sent out and creates a request for "Get Fields" messages.
        /// </summary>
        /// <param name="sender">sent by the Get Fields button.</param>
        /// <param name="e">arguments from the Get Fields button.</param>
        private void btnGet_Click(object sender, EventArgs e)
        {
            // Rebuilds userInput from the checked rows on every click.
            setUserInput();

            // With no checked rows, nothing is sent and state is left unchanged.
            if (userInput.numFieldsUsed == 0)
            {
                return;
            }

            if (chkWriteEeprom.Checked)
            {
                userInput.cmdPacketType = garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS;
            }
            else
            {
                userInput.cmdPacketType = garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS;
            }

            // Set on Get only. btnSet_Click does not assign fieldsSource.
            userInput.fieldsSource = fieldsSourceEnum.eFieldsSource_filedsCmdResp;

            // state belongs to the base cmdRespCtl. It is set before the handler is invoked, so it
            // already reads running while the request is processed.
            state = userCtlState.running;

            // call the fields command response handler to send and receive data
            fieldsCmdRespHandler(userInput);


        }       

        /// <summary>
        /// Sets up hte user input to be sent out and creates a request for "Set Fields" messages.
        /// </summary>
        /// <param name="sender">sent by the Set Fields button.</param>
        /// <param name="e">arguments from the Set Fields button.</param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Assembles the same packed request as btnGet_Click.
            setUserInput();

            if (userInput.numFieldsUsed == 0)
            {
                return;
            }

            // UpdateDisplay later compares userInput.cmdPacketType with SET_FIELDS and
            // WRITE_FIELDS to decide whether to flag fields the unit did not echo.
            if (chkWriteEeprom.Checked)
            {
                userInput.cmdPacketType = garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS;
            }
            else
            {
                userInput.cmdPacketType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;
            }

            // fieldsSource is not assigned in this handler, so the request carries whatever value
            // userInput already holds.
            state = userCtlState.running;

            // call the fields command response handler to send and receive data
            fieldsCmdRespHandler(userInput);


        }

        /// <summary>
        /// Collects the selected fields and their values into the user input.
        /// </summary>
        private void setUserInput()
        {
            // Checked rows are packed in row order with no gaps. If only rows 2 and 5 are checked,
            // fields[0] comes from row 2, fields[1] comes from row 5, and numFieldsUsed is 2.
            // Eight checked rows fill indices 0 to 7.
            byte fieldCount = (byte)0;

            if (chkUse1.Checked)
            {
                // The type comes from the row's field text. fieldPanelToValue then reads the value
                // from whatever control the row panel holds, using that type and DMUMODEL.
                userInput.fields[fieldCount].type = navViewLib.configFieldsStringToEnum(cmbField1.Text);

                userInput.fields[fieldCount].data = navViewLib.fieldPanelToValue(userInput.fields[fieldCount].type, panel1, DMUMODEL);

                fieldCount++;
            }
            if (chkUse2.Checked)
            {
                userInput.fields[fieldCount].type = navViewLib.configFieldsStringToEnum(cmbField2.Text);

                userInput.fields[fieldCount].data = navViewLib.fieldPanelToValue(userInput.fields[fieldCount].type, panel2, DMUMODEL);

                fieldCount++;
            }
            if (chkUse3.Checked)
            {
                userInput.fields[fieldCount].type = navViewLib.configFieldsStringToEnum(cmbField3.Text);

                userInput.fields[fieldCount].data = navViewLib.fieldPanelToValue(userInput.fields[fieldCount].type, panel3, DMUMODEL);

                fieldCount++;
            }
            if (chkUse4.Checked)
            {
                userInput.fields[fieldCount].type = navViewLib.configFieldsStringToEnum(cmbField4.Text);

                userInput.fields[fieldCount].data = navViewLib.fieldPanelToValue(userInput.fields[fieldCount].type, panel4, DMUMODEL);

                fieldCount++;
            }
            if (chkUse5.Checked)
            {
                userInput.fields[fieldCount].type = navViewLib.configFieldsStringToEnum(cmbField5.Text);

                userInput.fields[fieldCount].data = navViewLib.fieldPanelToValue(userInput.fields[fieldCount].type, panel5, DMUMODEL);

                fieldCount++;
            }
            if (chkUse6.Checked)
            {
                userInput.fields[fieldCount].type = navViewLib.configFieldsStringToEnum(cmbField6.Text);

                userInput.fields[fieldCount].data = navViewLib.fieldPanelToValue(userInput.fields[fieldCount].type, panel6, DMUMODEL);

                fieldCount++;
            }
            if (chkUse7.Checked)
            {
                userInput.fields[fieldCount].type = navViewLib.configFieldsStringToEnum(cmbField7.Text);

                userInput.fields[fieldCount].data = navViewLib.fieldPanelToValue(userInput.fields[fieldCount].type, panel7, DMUMODEL);

                fieldCount++;
            }
            if (chkUse8.Checked)
            {
                userInput.fields[fieldCount].type = navViewLib.configFieldsStringToEnum(cmbField8.Text);

                userInput.fields[fieldCount].data = navViewLib.fieldPanelToValue(userInput.fields[fieldCount].type, panel8, DMUMODEL);

                fieldCount++;
            }

            // Entries at and beyond this count hold data from earlier requests, so readers must
            // stop here.
            userInput.numFieldsUsed = fieldCount;
        }


        /// <summary>
        /// Clears the valid data display from the control panel.
        /// </summary>
        public void ClearDisplay()
        {
            // Resets the status, the read-back boxes and the FAIL markers. Row selections,
            // checkboxes and the raw packet view are left untouched.
            txtStatus.Text = "";
            txtRead1.Clear();
            txtRead2.Clear();
            txtRead3.Clear();
            txtRead4.Clear();
            txtRead5.Clear();
            txtRead6.Clear();
            txtRead7.Clear();
            txtRead8.Clear();
            hideFailLabels();
        }

        /// <summary>
        /// Updates the control's data display based on the data structures sent to this method.
        /// </summary>
        /// <param name="dataStruct">the information sent to this method</param>
        public void UpdateDisplay(fieldsCmdResponse dataStruct)
        {
            // packetCount indexes the echoed fields while i walks the requested ones. numFields
            // stays 0 unless a SET or WRITE echo is parsed, and the check after the packet loop
            // relies on that.
            int packetCount = 0;
            int FieldCount = 0;
            int i;
            configFieldsEnum tmpFieldType;
            UInt16 tmpFieldValue;
            int numFields = 0;

            // Status follows success here, but is forced to Fail below when no packets arrived.
            if (dataStruct.success == true)
            {
                txtStatus.Text = "Success";
            }
            else
            {
                txtStatus.Text = "Fail";
            }

            // Nothing is cleared first, so read-back text and FAIL markers from earlier replies
            // remain unless ClearDisplay has run.
            if (dataStruct.receivedPackets.Count > 0)
            {
                // handle all packets
                foreach (packet tmpPacket in dataStruct.receivedPackets)
                {
                    // check for valid responses
                    if ((tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS) ||
                        (tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS))
                    {
                        // Any failure while parsing or comparing this echo is swallowed, leaving
                        // the markers as already set.
                        try
                        {
                            fieldRxPacket tmpFieldPacket =
                                new fieldRxPacket(tmpPacket);

                            numFields = tmpFieldPacket.numFields;
                            tmpFieldType = tmpFieldPacket.getFieldType(0);

                            // compare the fields read with what was sent out
                            packetCount = 0;
                            FieldCount = 0;
                            // Walks the request in order against the echo. Example: request A, B,
                            // C and echo A, C. A matches and packetCount becomes 1, B is compared
                            // with C and flagged, then C matches. If the echo runs out,
                            // tmpFieldType keeps its last value, so each remaining request entry
                            // that differs from it is flagged.
                            for (i = 0; i < userInput.numFieldsUsed; ++i)
                            {
                                if (packetCount < numFields)
                                {
                                    tmpFieldType = tmpFieldPacket.getFieldType(packetCount);
                                }

                                // The loop bound comes from this control's userInput, while the
                                // compared types come from dataStruct.userInput.
                                if (dataStruct.userInput.fields[i].type == tmpFieldType)
                                {
                                    packetCount++;
                                }                                
                                else
                                {
                                    showOneFailLabel(dataStruct.userInput.fields[i].type);
                                }
                            }
                        }
                        catch
                        {
                             //do nothing
                        }
                    }
                    if ((tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS) ||
                        (tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS))
                    {
                        // check for valid responses and return values from the DMU into the appropriate textbox
                        try
                        {
                            // Get or Read reply. Each returned field is written into every checked
                            // row whose selected field has that type, so two rows showing the same
                            // field both receive its value.
                            fieldAndDataRxPacket tmpFieldDataPacket =
                                new fieldAndDataRxPacket(tmpPacket);

                            for (FieldCount = 0; FieldCount < tmpFieldDataPacket.numFields; ++FieldCount)
                            {
                                tmpFieldType = tmpFieldDataPacket.getFieldType(FieldCount);
                                // tmpFieldValue is a UInt16, and fieldValueToString turns it into
                                // display text according to the field type.
                                tmpFieldValue = tmpFieldDataPacket.getFieldValue(FieldCount);

                                if (chkUse1.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField1.Text)))
                                    {
                                        txtRead1.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue);
                                    }
                                }
                                if (chkUse2.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField2.Text)))
                                    {
                                        txtRead2.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue);
                                    }
                                }
                                if (chkUse3.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField3.Text)))
                                    {
                                        txtRead3.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue);
                                    }
                                }
                                if (chkUse4.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField4.Text)))
                                    {
                                        txtRead4.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue);
                                    }
                                }
                                if (chkUse5.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField5.Text)))
                                    {
                                        txtRead5.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue);
                                    }
                                }
                                if (chkUse6.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField6.Text)))
                                    {
                                        txtRead6.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue);
                                    }
                                }
                                if (chkUse7.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField7.Text)))
                                    {
                                        txtRead7.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue);
                                    }
                                }
                                if (chkUse8.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField8.Text)))
                                    {
                                        txtRead8.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue);
                                    }
                                }
                            }

                        }
                        catch (InvalidBasePacketException)
                        {
                            // do nothing
                        }
                    }

                }
                // After all packets are processed, a Set or Write that got exactly one reply
                // echoing fewer fields than requested flags every requested field, including ones
                // matched above. Example: 3 requested and 2 echoed gives three FAIL markers. If
                // that single reply was not a parsable echo, numFields is still 0, so all
                // requested fields are flagged.
                if (((userInput.cmdPacketType == garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS) ||
                        (userInput.cmdPacketType == garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS))
                    && (dataStruct.receivedPackets.Count == 1)
                    && (numFields < dataStruct.userInput.numFieldsUsed))
                {
                    for (i = 0; i < dataStruct.userInput.numFieldsUsed; ++i)
                    {
                        tmpFieldType = dataStruct.userInput.fields[i].type;
                        showOneFailLabel(tmpFieldType);
                    }

                }
            }
            else
            {
                // No reply packets at all always shows Fail, whatever success says.
                txtStatus.Text = "Fail";
            }
            // display the packets
            rawDataCtl1.rxRawAddPackets(dataStruct.receivedPackets);
            // Transmitted packets are added after received ones, whether or not the exchange
            // succeeded.
            rawDataCtl1.txRawAddPackets(dataStruct.transmittedPackets);
        }

        /// <summary>
        /// Updates the control's data display based on the data structures sent to this method.
        /// </summary>
        /// <param name="dataStruct">the information sent to this method</param>
        /// <param name="model">the unit model used to format the values.</param>
        public void UpdateDisplay(fieldsCmdResponse dataStruct, string model)
        {
            // Same flow as the single-argument overload, except that read-back values are
            // formatted with the given model.
            int packetCount = 0;
            int FieldCount = 0;
            int i;
            configFieldsEnum tmpFieldType;
            UInt16 tmpFieldValue;
            int numFields = 0;

            if (dataStruct.success == true)
            {
                txtStatus.Text = "Success";
            }
            else
            {
                txtStatus.Text = "Fail";
            }

            if (dataStruct.receivedPackets.Count > 0)
            {
                // handle all packets
                foreach (packet tmpPacket in dataStruct.receivedPackets)
                {
                    // check for valid responses
                    if ((tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS) ||
                        (tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS))
                    {
                        try
                        {
                            fieldRxPacket tmpFieldPacket =
                                new fieldRxPacket(tmpPacket);

                            // Kept outside the try so the single-reply check after the loop can
                            // see how many fields were echoed.
                            numFields = tmpFieldPacket.numFields;
                             tmpFieldType =
                                tmpFieldPacket.getFieldType(0);

                            // compare the fields read with what was sent out
                            packetCount = 0;
                            FieldCount = 0;
                            for (i = 0; i < userInput.numFieldsUsed; ++i)
                            {
                                if (packetCount < numFields)
                                {
                                    tmpFieldType = tmpFieldPacket.getFieldType(packetCount);
                                }

                                // Same ordered comparison as the other overload: a mismatch flags
                                // the requested field, while a match moves on to the next echoed
                                // field.
                                if (dataStruct.userInput.fields[i].type == tmpFieldType)
                                {
                                    packetCount++;
                                }                                
                                else
                                {
                                   showOneFailLabel(dataStruct.userInput.fields[i].type);
                                }
                            }
                        }
                        catch
                        {
                            // do nothing
                        }
                    }
                    if ((tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS) ||
                        (tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS))
                    {
                        // check for valid responses and return values from the DMU into the appropriate textbox
                        try
                        {
                            fieldAndDataRxPacket tmpFieldDataPacket =
                                new fieldAndDataRxPacket(tmpPacket);

                            for (FieldCount = 0; FieldCount < tmpFieldDataPacket.numFields; ++FieldCount)
                            {
                                tmpFieldType = tmpFieldDataPacket.getFieldType(FieldCount);
                                tmpFieldValue = tmpFieldDataPacket.getFieldValue(FieldCount);

                                if (chkUse1.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField1.Text)))
                                    {
                                        // model is passed straight to fieldValueToString. DMUMODEL
                                        // is not consulted when formatting read-back values.
                                        txtRead1.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue, model);
                                    }
                                }
                                if (chkUse2.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField2.Text)))
                                    {
                                        txtRead2.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue, model);
                                    }
                                }
                                if (chkUse3.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField3.Text)))
                                    {
                                        txtRead3.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue, model);
                                    }
                                }
                                if (chkUse4.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField4.Text)))
                                    {
                                        txtRead4.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue, model);
                                    }
                                }
                                if (chkUse5.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField5.Text)))
                                    {
                                        txtRead5.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue, model);
                                    }
                                }
                                if (chkUse6.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField6.Text)))
                                    {
                                        txtRead6.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue, model);
                                    }
                                }
                                if (chkUse7.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField7.Text)))
                                    {
                                        txtRead7.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue, model);
                                    }
                                }
                                if (chkUse8.Checked)
                                {
                                    if (tmpFieldType ==
                                        (navViewLib.configFieldsStringToEnum(cmbField8.Text)))
                                    {
                                        txtRead8.Text = navViewLib.fieldValueToString(tmpFieldType, tmpFieldValue, model);
                                    }
                                }
                            }

                        }
                        catch (InvalidBasePacketException)
                        {
                           // do nothing
                        }
                    }

                }
                // Same rule as the other overload: one reply echoing fewer fields than a Set or
                // Write requested flags every requested field.
                if (((userInput.cmdPacketType == garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS) ||
                        (userInput.cmdPacketType == garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS))
                    && (dataStruct.receivedPackets.Count == 1)
                    && (numFields < dataStruct.userInput.numFieldsUsed))
                {
                    for (i = 0; i < dataStruct.userInput.numFieldsUsed; ++i)
                    {
                        tmpFieldType = dataStruct.userInput.fields[i].type;
                        showOneFailLabel(tmpFieldType);
                    }
                }
            }
            else
            {
                txtStatus.Text = "Fail";
            }
            // display the packets
            rawDataCtl1.rxRawAddPackets(dataStruct.receivedPackets);
            // Raw packets are forwarded in every case, including failed exchanges.
            rawDataCtl1.txRawAddPackets(dataStruct.transmittedPackets);
        }

        /// <summary>
        /// Re-enables only the two buttons. Row controls keep the state their checkboxes gave them.
        /// </summary>
        public void EnableDisplay()
        {
            btnSet.Enabled = true;
            btnGet.Enabled = true;
        }

        /// <summary>
        /// Disabling also clears the status, read-back text and FAIL markers through ClearDisplay.
        /// </summary>
        public void DisableDisplay()
        {
            btnSet.Enabled = false;
            btnGet.Enabled = false;
            ClearDisplay();
        }

        /// <summary>
        /// Rewrites the displayed text of the numeric control from its current value.
        /// </summary>
        /// <param name="sender">the NumericUpDown that lost focus.</param>
        /// <param name="e">EventArgs - arguments sent by the NumericUpDown.</param>
        private void numericUpDown_Leave(object sender, System.EventArgs e)
        {
            // All eight NumericUpDown controls share this handler, so the cast holds for each
            // sender.
            System.Windows.Forms.NumericUpDown tmpNumericUpDown =
                (System.Windows.Forms.NumericUpDown)sender;
            tmpNumericUpDown.Text = (tmpNumericUpDown.Value).ToString();
        }

        /// <summary>
        /// Resets all the fields enabled and disabled flags based on the check-box status.
        /// </summary>
        private void setFieldsStatus()          
        {
            // Unlike chkUse_CheckStateChanged, this enables a checked row even when its field text
            // is empty. The constructor calls it while every box is unchecked.
            bool status;

            status = chkUse1.Checked;
            cmbField1.Enabled = status;
            cmbFieldData1.Enabled = status;
            numericUpDown1.Enabled = status;

            status = chkUse2.Checked;
            cmbField2.Enabled = status;
            cmbFieldData2.Enabled = status;
            numericUpDown2.Enabled = status;

            status = chkUse3.Checked;
            cmbField3.Enabled = status;
            cmbFieldData3.Enabled = status;
            numericUpDown3.Enabled = status;

            status = chkUse4.Checked;
            cmbField4.Enabled = status;
            cmbFieldData4.Enabled = status;
            numericUpDown4.Enabled = status;

            status = chkUse5.Checked;
            cmbField5.Enabled = status;
            cmbFieldData5.Enabled = status;
            numericUpDown5.Enabled = status;

            status = chkUse6.Checked;
            cmbField6.Enabled = status;
            cmbFieldData6.Enabled = status;
            numericUpDown6.Enabled = status;

            status = chkUse7.Checked;
            cmbField7.Enabled = status;
            cmbFieldData7.Enabled = status;
            numericUpDown7.Enabled = status;

            status = chkUse8.Checked;
            cmbField8.Enabled = status;
            cmbFieldData8.Enabled = status;
            numericUpDown8.Enabled = status;

        }

        /// <summary>
        /// Stores the list of packet types available on the unit.
        /// </summary>
        /// <param name="packetList">the available packet types.</param>
        public void updateAvailPackets(garvezaPacketEnum[] packetList)
        {
            // Copying into a new array means later changes to the caller's array do not alter
            // lists built from AvailPacketList.
            this.AvailPacketList = new garvezaPacketEnum[packetList.Length];
            packetList.CopyTo(this.AvailPacketList, 0);
            // Only rows currently set to contPacketType are refreshed. Other rows pick up the list
            // the next time that field is selected.
            updatePacketTypeList();
        }
        private void updatePacketTypeList()
        {
            // The placeholder is used only if the conversion throws. In that case rows are matched
            // against the placeholder instead.
            string fieldString = "unknown";
            try
            {
                fieldString = navViewLib.configFieldsEnumToString(configFieldsEnum.contPacketType);
            }
            catch { }

            // A refresh selects the first packet, replacing the row's previous packet choice.
            if (cmbField1.Text == fieldString)
            {
                insertNewPackets(cmbFieldData1, AvailPacketList);
            }
            if (cmbField2.Text == fieldString)
            {
                insertNewPackets(cmbFieldData2, AvailPacketList);
            }
            if (cmbField3.Text == fieldString)
            {
                insertNewPackets(cmbFieldData3, AvailPacketList);
            }
            if (cmbField4.Text == fieldString)
            {
                insertNewPackets(cmbFieldData4, AvailPacketList);
            }
            if (cmbField5.Text == fieldString)
            {
                insertNewPackets(cmbFieldData5, AvailPacketList);
            }
            if (cmbField6.Text == fieldString)
            {
                insertNewPackets(cmbFieldData6, AvailPacketList);
            }
            if (cmbField7.Text == fieldString)
            {
                insertNewPackets(cmbFieldData7, AvailPacketList);
            }
            if (cmbField8.Text == fieldString)
            {
                insertNewPackets(cmbFieldData8, AvailPacketList);
            }
        }

        /// <summary>
        /// Updates the field lists to the capabilities of the connected product.
        /// </summary>
        /// <param name="prodValue">the product configuration.</param>
        public void UpdateProductConfigFields(productConfigFields prodValue)
        {
            // A null configuration leaves the lists and flags unchanged.
            if (prodValue == null) return;
            // The three flags must be set before the lists are rebuilt, because
            // comboBox_setFieldTypes reads filterClockNames, useExternalGPS and isAHC525.
            this.filterClockNames = fieldFunctions.getFilterClockNameFromArch(prodValue.architecture);
            // The GPS baud and protocol entries are offered when hasGps is false.
            this.useExternalGPS = !prodValue.hasGps;
            this.isAHC525 = (prodValue.architecture == productConfigFields.architectureEnum.AHC525);
            // Each row keeps its field if that name still exists in the new list, otherwise it
            // falls back to baudRate. Reselecting the row rebuilds its value control with the
            // default choice.
            comboBox_setFieldTypes(this.cmbField1);
            comboBox_setFieldTypes(this.cmbField2);
            comboBox_setFieldTypes(this.cmbField3);
            comboBox_setFieldTypes(this.cmbField4);
            comboBox_setFieldTypes(this.cmbField5);
            comboBox_setFieldTypes(this.cmbField6);
            comboBox_setFieldTypes(this.cmbField7);
            comboBox_setFieldTypes(this.cmbField8);
        }

        private void resetLabelsLocation()
        {
            Label[] labels = new Label[] { this.label_fail1, this.label_fail2, this.label_fail3, this.label_fail4, this.label_fail5, this.label_fail6, this.label_fail7, this.label_fail8 };

            // The X is panel1's right edge plus 5. With the designer's 324 and 108 this gives 437,
            // and each label keeps its own Y.
            int desiredX = this.panel1.Location.X + this.panel1.Width + 5;

            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new Point(desiredX, labels[i].Location.Y);
            }
        }

        private void hideFailLabels()
        {
            // Hides all eight markers regardless of checkbox state.
            Label[] labels = new Label[] { this.label_fail1, this.label_fail2, this.label_fail3, this.label_fail4, this.label_fail5, this.label_fail6, this.label_fail7, this.label_fail8 };

            foreach (Label tmpLabel in labels)
            {
                tmpLabel.Visible = false;
            }
        }

        
        private void showOneFailLabel(configFieldsEnum tmpFieldType)
        {
            // The three arrays are indexed by row, so index i is row i+1 in each of them.
            ComboBox[] fieldBoxes = new ComboBox[] { this.cmbField1, this.cmbField2, this.cmbField3, this.cmbField4, this.cmbField5, this.cmbField6, this.cmbField7, this.cmbField8 };
            CheckBox[] useBoxes = new CheckBox[] { this.chkUse1, this.chkUse2, this.chkUse3, this.chkUse4, this.chkUse5, this.chkUse6, this.chkUse7, this.chkUse8 };
            Label[] labels = new Label[] { this.label_fail1, this.label_fail2, this.label_fail3, this.label_fail4, this.label_fail5, this.label_fail6, this.label_fail7, this.label_fail8 };

            // Every checked row whose selected text matches the field's name gets its marker.
            // Unchecked rows and rows showing other fields are left alone, and a field selected in
            // two checked rows marks both.
            for (int i = 0; i < 8; i++)
            {
                if (useBoxes[i].Checked)
                {
                    if (fieldBoxes[i].Text == navViewLib.configFieldsEnumToString(tmpFieldType))
                    {
                        labels[i].Visible = true;
                    }
                }
            }
        }

    }
}
