/*
 * Runs a dialog for magnetometer calibration: it reads the stored hard-iron, soft-iron and
 * leveling values, runs a rotational alignment for the internal or external magnetometer, and runs
 * an external-mag leveling step. The form does no device I/O itself. It fills the shared
 * magAlignFields or magAlignInputs objects and passes them to the three public delegates, and the
 * caller reports back through the public Update, Started, Stopped, TimedOut, Cancelled and Saved
 * methods. Button handlers disable controls before each request, and those callbacks enable them
 * again. Two one-second timers step the progress bars, and the radio buttons pick which value
 * boxes and procedures are active.
 */
namespace GARVEZA.NavView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MagAlignFrm : Form
    {
        /// <summary>
        /// Request object for reads. ReadCurrentMagAlign rewrites its packet type, field count and
        /// field types before each read request.
        /// </summary>
        private navViewApp.fieldsUserInputData magAlignFields;
        /// <summary>
        /// Request object for every procedure step. Only its state member is changed before each
        /// call to RequestMagAlignCmdRespHandler, so the same instance carries start, stop, save
        /// and leveling requests.
        /// </summary>
        private navViewApp.CalibrationUserInputData magAlignInputs;
        /// <summary>
        /// Must be assigned before the form loads. Load calls ReadCurrentMagAlign at once, and
        /// invoking a null delegate throws NullReferenceException.
        /// </summary>
        public readMagAlignDelegate ReadMagAlignCmdRespHandler;
        public requestMagAlignDelegate RequestMagAlignCmdRespHandler;
        public cancelMagAlignDelegate CancelMagAlignHandler;
        /// <summary>
        /// Set through setUnitInfo. It decides whether a read asks for 3 or 10 fields, and whether
        /// the switch prompt appears before saving after an external alignment.
        /// </summary>
        private bool extMagSupported;
        /// <summary>
        /// Ticks once a second while an auto-terminating alignment runs. With the rotate bar's
        /// maximum of 120, the bar fills in about the 120 seconds named in the instructions.
        /// </summary>
        private System.Timers.Timer progressTimerRotate;
        private Label lblCurrentAlign;
        private TextBox txtHardIronX;
        private Label lblHardIronX;
        private TextBox txtHardIronY;
        private Label lblHardIronY;
        private Label lblSoftIron;
        private TextBox txtSoftIron;
        private GroupBox grpSeparator;
        private Button btnStartRotate;
        private Button btnStop;
        private Button btnCancel;
        private ProgressBar progressBarRotate;
        private Label lblRoll;
        private TextBox txtRoll;
        private TextBox txtPitch;
        private Label lblPitch;
        private TextBox txtYaw;
        private Label lblYaw;
        private CheckBox chkAutoTerminate;
        private Button btnReadAlign;
        private NationalInstruments.UI.WindowsForms.ScatterGraph magGraph;
        private NationalInstruments.UI.ScatterPlot magPlot;
        private NationalInstruments.UI.XAxis xAxis;
        private NationalInstruments.UI.YAxis yAxis;
        private MagAlignSettingsFrm newSettingsDisplay;
        private LevelingSettingsFrm newLevelingSettingsDisplay;
        private RadioButton radioButton_extMag;
        private TextBox txtHardIronXExt;
        private TextBox txtHardIronYExt;
        private TextBox txtSoftIronExt;
        private RadioButton radioButton_intMag;
        private Label label1;
        private ProgressBar progressBarLevel;
        private TextBox txtInstructionsAll;
        private Button btnStartLevel;
        private Label label2;
        private Label label3;
        private TextBox txtRollOffset;
        private TextBox txtPitchOffset;
        /// <summary>
        /// Ticks once a second during leveling. The constructor sets progressBarLevel's maximum to
        /// 35, so the bar fills after about 35 ticks.
        /// </summary>
        private System.Timers.Timer progressTimerLevel;
        private GroupBox groupBox_leveling;
        private GroupBox groupBox_rotAlign;
        private GroupBox groupBox1;
        private Label label4;
        /// <summary>
        /// Unit model string passed to the hard-iron value formatting in UpdateCurrentMagAlign.
        /// </summary>
        private string m_dmuModel = " ";
        private TextBox txtSoftIronAngleExt;
        private TextBox txtSoftIronAngle;
        private System.ComponentModel.Container components = null;

        public string DMUMODEL
        {
            get { return this.m_dmuModel; }
            set { this.m_dmuModel = value; }
        }

        public MagAlignFrm()
        {
            this.InitializeComponent();
            this.newSettingsDisplay = new MagAlignSettingsFrm();
            this.newLevelingSettingsDisplay = new LevelingSettingsFrm();
            this.magAlignFields = new navViewApp.fieldsUserInputData();
            this.magAlignInputs = new navViewApp.CalibrationUserInputData();
            // These run after InitializeComponent, so they override the designer values. The
            // rotate bar keeps 120, but the level bar drops from 120 to 35.
            this.progressBarRotate.Minimum = 0;
            this.progressBarRotate.Maximum = 120;

            this.progressBarLevel.Minimum = 0;
            this.progressBarLevel.Maximum = 35;

            // Starts in internal-mag mode: the leveling group and the external value boxes are
            // disabled, and the internal instructions are shown.
            this.radioButton_intMag.Checked = true;
            this.disableExtMagInGUI(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the controls and lays out the dialog. It also wires the buttons, the radio
        /// buttons, the Load and Closing events and both timers. Setting SynchronizingObject to
        /// this makes each timer's Elapsed handler run on the form's UI thread, so it can touch the
        /// progress bars directly.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(MagAlignFrm));
            this.progressTimerRotate = new System.Timers.Timer();
            this.lblCurrentAlign = new Label();
            this.txtHardIronX = new TextBox();
            this.lblHardIronX = new Label();
            this.txtHardIronY = new TextBox();
            this.lblHardIronY = new Label();
            this.lblSoftIron = new Label();
            this.txtSoftIron = new TextBox();
            this.grpSeparator = new GroupBox();
            this.btnStartRotate = new Button();
            this.btnStop = new Button();
            this.btnCancel = new Button();
            this.progressBarRotate = new ProgressBar();
            this.txtRoll = new TextBox();
            this.lblRoll = new Label();
            this.txtPitch = new TextBox();
            this.lblPitch = new Label();
            this.txtYaw = new TextBox();
            this.lblYaw = new Label();
            this.chkAutoTerminate = new CheckBox();
            this.btnReadAlign = new Button();
            this.magGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.magPlot = new NationalInstruments.UI.ScatterPlot();
            this.xAxis = new NationalInstruments.UI.XAxis();
            this.yAxis = new NationalInstruments.UI.YAxis();
            this.txtHardIronXExt = new System.Windows.Forms.TextBox();
            this.txtHardIronYExt = new System.Windows.Forms.TextBox();
            this.txtSoftIronExt = new System.Windows.Forms.TextBox();
            this.radioButton_extMag = new RadioButton();
            this.radioButton_intMag = new RadioButton();
            this.label1 = new Label();
            this.btnStartLevel = new Button();
            this.progressBarLevel = new ProgressBar();
            this.txtInstructionsAll = new TextBox();
            this.txtRollOffset = new TextBox();
            this.txtPitchOffset = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.progressTimerLevel = new System.Timers.Timer();
            this.groupBox_rotAlign = new GroupBox();
            this.groupBox_leveling = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.label4 = new Label();
            this.txtSoftIronAngleExt = new TextBox();
            this.txtSoftIronAngle = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.progressTimerRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.magGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressTimerLevel)).BeginInit();
            this.groupBox_rotAlign.SuspendLayout();
            this.groupBox_leveling.SuspendLayout();
            this.SuspendLayout();

            this.progressTimerRotate.Interval = 1000.0;
            this.progressTimerRotate.SynchronizingObject = this;
            this.progressTimerRotate.Elapsed += new System.Timers.ElapsedEventHandler(this.progressTimer_Elapsed);

            this.lblCurrentAlign.AutoSize = true;
            this.lblCurrentAlign.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.lblCurrentAlign.Location = new Point(0x12, 14);
            this.lblCurrentAlign.Name = "lblCurrentAlign";
            this.lblCurrentAlign.Size = new Size(0x68, 0x12);
            this.lblCurrentAlign.TabIndex = 0;
            this.lblCurrentAlign.Text = "Current Settings";
            this.lblCurrentAlign.TextAlign = ContentAlignment.MiddleLeft;

            this.txtHardIronX.BackColor = SystemColors.Window;
            this.txtHardIronX.BorderStyle = BorderStyle.FixedSingle;
            this.txtHardIronX.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtHardIronX.Location = new Point(0x7c, 0x4a);
            this.txtHardIronX.Name = "txtHardIronX";
            this.txtHardIronX.ReadOnly = true;
            this.txtHardIronX.Size = new Size(0x69, 0x14);
            this.txtHardIronX.TabIndex = 1;
            this.txtHardIronX.Text = "Not available";
            this.txtHardIronX.TextAlign = HorizontalAlignment.Center;

            this.lblHardIronX.AutoSize = true;
            this.lblHardIronX.Font = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblHardIronX.Location = new Point(0x7c, 50);
            this.lblHardIronX.Name = "lblHardIronX";
            this.lblHardIronX.Size = new Size(0x6d, 0x12);
            this.lblHardIronX.TabIndex = 2;
            this.lblHardIronX.Text = "X Hard Iron Offset";

            this.txtHardIronY.BackColor = SystemColors.Window;
            this.txtHardIronY.BorderStyle = BorderStyle.FixedSingle;
            this.txtHardIronY.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtHardIronY.Location = new Point(0xfc, 0x4a);
            this.txtHardIronY.Name = "txtHardIronY";
            this.txtHardIronY.ReadOnly = true;
            this.txtHardIronY.Size = new Size(0x69, 0x14);
            this.txtHardIronY.TabIndex = 1;
            this.txtHardIronY.Text = "0.00 Gauss";
            this.txtHardIronY.TextAlign = HorizontalAlignment.Center;

            this.lblHardIronY.AutoSize = true;
            this.lblHardIronY.Font = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblHardIronY.Location = new Point(0xfc, 50);
            this.lblHardIronY.Name = "lblHardIronY";
            this.lblHardIronY.Size = new Size(0x6d, 0x12);
            this.lblHardIronY.TabIndex = 2;
            this.lblHardIronY.Text = "Y Hard Iron Offset";

            this.lblSoftIron.AutoSize = true;
            this.lblSoftIron.Font = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSoftIron.Location = new Point(0x184, 50);
            this.lblSoftIron.Name = "lblSoftIron";
            this.lblSoftIron.Size = new Size(0x58, 0x12);
            this.lblSoftIron.TabIndex = 2;
            this.lblSoftIron.Text = "Soft Iron Ratio";

            this.txtSoftIron.BackColor = SystemColors.Window;
            this.txtSoftIron.BorderStyle = BorderStyle.FixedSingle;
            this.txtSoftIron.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSoftIron.Location = new Point(380, 0x4a);
            this.txtSoftIron.Name = "txtSoftIron";
            this.txtSoftIron.ReadOnly = true;
            this.txtSoftIron.Size = new Size(0x69, 0x14);
            this.txtSoftIron.TabIndex = 1;
            this.txtSoftIron.Text = "1.00";
            this.txtSoftIron.TextAlign = HorizontalAlignment.Center;

            this.grpSeparator.Location = new Point(0x10, 0x91);
            this.grpSeparator.Name = "grpSeparator";
            this.grpSeparator.Size = new Size(0x218, 4);
            this.grpSeparator.TabIndex = 4;
            this.grpSeparator.TabStop = false;

            this.btnStartRotate.FlatStyle = FlatStyle.System;
            this.btnStartRotate.Location = new Point(30, 0x26);
            this.btnStartRotate.Name = "btnStartRotate";
            this.btnStartRotate.Size = new Size(0x4b, 0x1c);
            this.btnStartRotate.TabIndex = 1;
            this.btnStartRotate.Text = "Start";
            this.btnStartRotate.Click += new EventHandler(this.btnStartRotate_Click);

            this.btnStop.FlatStyle = FlatStyle.System;
            this.btnStop.Location = new Point(30, 0x74);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(0x4b, 0x1c);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new EventHandler(this.btnStop_Click);

            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new Point(0x7a, 0x74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x1c);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.progressBarRotate.Location = new Point(30, 0x4e);
            this.progressBarRotate.Maximum = 120;
            this.progressBarRotate.Name = "progressBarRotate";
            this.progressBarRotate.Size = new Size(0xcc, 20);
            this.progressBarRotate.Step = 1;
            this.progressBarRotate.TabIndex = 1;
            this.progressBarRotate.Value = 0x19;
            this.progressBarRotate.Visible = false;

            this.txtRoll.BackColor = SystemColors.Control;
            this.txtRoll.BorderStyle = BorderStyle.None;
            this.txtRoll.Location = new Point(0x52, 0xa7);
            this.txtRoll.Name = "txtRoll";
            this.txtRoll.ReadOnly = true;
            this.txtRoll.Size = new Size(40, 14);
            this.txtRoll.TabIndex = 1;
            this.txtRoll.Text = "0.00";

            this.lblRoll.AutoSize = true;
            this.lblRoll.Location = new Point(0x22, 0xa6);
            this.lblRoll.Name = "lblRoll";
            this.lblRoll.Size = new Size(0x24, 0x12);
            this.lblRoll.TabIndex = 6;
            this.lblRoll.Text = "Roll :";
            this.lblRoll.TextAlign = ContentAlignment.MiddleLeft;

            this.txtPitch.BackColor = SystemColors.Control;
            this.txtPitch.BorderStyle = BorderStyle.None;
            this.txtPitch.Location = new Point(190, 0xa7);
            this.txtPitch.Name = "txtPitch";
            this.txtPitch.ReadOnly = true;
            this.txtPitch.Size = new Size(40, 14);
            this.txtPitch.TabIndex = 1;
            this.txtPitch.Text = "0.00";

            this.lblPitch.AutoSize = true;
            this.lblPitch.Location = new Point(0x86, 0xa6);
            this.lblPitch.Name = "lblPitch";
            this.lblPitch.Size = new Size(0x2d, 0x12);
            this.lblPitch.TabIndex = 6;
            this.lblPitch.Text = "Pitch :";
            this.lblPitch.TextAlign = ContentAlignment.MiddleLeft;

            this.txtYaw.BackColor = SystemColors.Control;
            this.txtYaw.BorderStyle = BorderStyle.None;
            this.txtYaw.Location = new Point(290, 0xa7);
            this.txtYaw.Name = "txtYaw";
            this.txtYaw.ReadOnly = true;
            this.txtYaw.Size = new Size(36, 14);
            this.txtYaw.TabIndex = 1;
            this.txtYaw.Text = "0.00";

            this.lblYaw.AutoSize = true;
            this.lblYaw.Location = new Point(0xf2, 0xa6);
            this.lblYaw.Name = "lblYaw";
            this.lblYaw.Size = new Size(0x26, 0x12);
            this.lblYaw.TabIndex = 6;
            this.lblYaw.Text = "Yaw :";
            this.lblYaw.TextAlign = ContentAlignment.MiddleLeft;

            this.chkAutoTerminate.Checked = true;
            this.chkAutoTerminate.CheckState = CheckState.Checked;
            this.chkAutoTerminate.FlatStyle = FlatStyle.System;
            this.chkAutoTerminate.Location = new Point(0x7a, 0x26);
            this.chkAutoTerminate.Name = "chkAutoTerminate";
            this.chkAutoTerminate.Size = new Size(140, 0x18);
            this.chkAutoTerminate.TabIndex = 8;
            this.chkAutoTerminate.Text = "Auto Terminate";

            this.btnReadAlign.FlatStyle = FlatStyle.System;
            this.btnReadAlign.Location = new Point(0x238, 10);
            this.btnReadAlign.Name = "btnReadAlign";
            this.btnReadAlign.Size = new Size(0x48, 0x1c);
            this.btnReadAlign.TabIndex = 3;
            this.btnReadAlign.Text = "Read";
            this.btnReadAlign.Click += new EventHandler(this.btnReadAlign_Click);

            this.magGraph.Caption = "Magnetometer Output";
            this.magGraph.CaptionFont = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.magGraph.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.magGraph.Location = new Point(0x1e, 0xc3);
            this.magGraph.Name = "magGraph";
            this.magGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] { this.magPlot });
            this.magGraph.Size = new Size(0x120, 0xfc);
            this.magGraph.TabIndex = 9;
            this.magGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] { this.xAxis });
            this.magGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] { this.yAxis });

            this.magPlot.CanScaleXAxis = false;
            this.magPlot.CanScaleYAxis = false;
            this.magPlot.HistoryCapacity = 0x7d0;
            this.magPlot.LineColor = Color.LightGoldenrodYellow;
            this.magPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.magPlot.ProcessSpecialValues = true;
            this.magPlot.ToolTipXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F1");
            this.magPlot.ToolTipYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F1");
            this.magPlot.XAxis = this.xAxis;
            this.magPlot.YAxis = this.yAxis;
            this.xAxis.Caption = "X Field (Gauss)";
            this.xAxis.CaptionFont = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xAxis.Range = new NationalInstruments.UI.Range(-1.0, 1.0);
            this.yAxis.Caption = "Y Field (Gauss)";
            this.yAxis.CaptionFont = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.yAxis.Range = new NationalInstruments.UI.Range(-1.0, 1.0);

            this.txtHardIronXExt.BackColor = SystemColors.Window;
            this.txtHardIronXExt.BorderStyle = BorderStyle.FixedSingle;
            this.txtHardIronXExt.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtHardIronXExt.Location = new Point(0x7c, 0x6b);
            this.txtHardIronXExt.Name = "txtHardIronXExt";
            this.txtHardIronXExt.ReadOnly = true;
            this.txtHardIronXExt.Size = new Size(0x69, 0x14);
            this.txtHardIronXExt.TabIndex = 14;
            this.txtHardIronXExt.Text = "Not available";
            this.txtHardIronXExt.TextAlign = HorizontalAlignment.Center;

            this.txtHardIronYExt.BackColor = SystemColors.Window;
            this.txtHardIronYExt.BorderStyle = BorderStyle.FixedSingle;
            this.txtHardIronYExt.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtHardIronYExt.Location = new Point(0xfc, 0x6b);
            this.txtHardIronYExt.Name = "txtHardIronYExt";
            this.txtHardIronYExt.ReadOnly = true;
            this.txtHardIronYExt.Size = new Size(0x69, 0x14);
            this.txtHardIronYExt.TabIndex = 13;
            this.txtHardIronYExt.Text = "0.00 Gauss";
            this.txtHardIronYExt.TextAlign = HorizontalAlignment.Center;

            this.txtSoftIronExt.BackColor = SystemColors.Window;
            this.txtSoftIronExt.BorderStyle = BorderStyle.FixedSingle;
            this.txtSoftIronExt.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSoftIronExt.Location = new Point(380, 0x6b);
            this.txtSoftIronExt.Name = "txtSoftIronExt";
            this.txtSoftIronExt.ReadOnly = true;
            this.txtSoftIronExt.Size = new Size(0x69, 0x14);
            this.txtSoftIronExt.TabIndex = 12;
            this.txtSoftIronExt.Text = "1.00";
            this.txtSoftIronExt.TextAlign = HorizontalAlignment.Center;

            this.radioButton_extMag.AutoSize = true;
            this.radioButton_extMag.Location = new Point(0x15, 0x6b);
            this.radioButton_extMag.Name = "radioButton_extMag";
            this.radioButton_extMag.Size = new Size(0x61, 0x16);
            this.radioButton_extMag.TabIndex = 15;
            this.radioButton_extMag.Text = "External Mag";
            this.radioButton_extMag.UseVisualStyleBackColor = true;
            this.radioButton_extMag.CheckedChanged += new EventHandler(this.radioButton_mag_CheckedChanged);

            this.radioButton_intMag.AutoSize = true;
            this.radioButton_intMag.Checked = true;
            this.radioButton_intMag.Location = new Point(0x15, 0x48);
            this.radioButton_intMag.Name = "radioButton_intMag";
            this.radioButton_intMag.Size = new Size(0x5f, 0x16);
            this.radioButton_intMag.TabIndex = 0x10;
            this.radioButton_intMag.TabStop = true;
            this.radioButton_intMag.Text = "Internal Mag";
            this.radioButton_intMag.UseVisualStyleBackColor = true;
            this.radioButton_intMag.CheckedChanged += new EventHandler(this.radioButton_mag_CheckedChanged);
                  
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(0x12, 0xa3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x4d, 0x12);
            this.label1.TabIndex = 0x11;
            this.label1.Text = "Instructions";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;

            this.btnStartLevel.FlatStyle = FlatStyle.System;
            this.btnStartLevel.Location = new Point(0x1b, 0x26);
            this.btnStartLevel.Name = "btnStartLevel";
            this.btnStartLevel.Size = new Size(0x4b, 0x1c);
            this.btnStartLevel.TabIndex = 0x12;
            this.btnStartLevel.Text = "Start";
            this.btnStartLevel.Click += new EventHandler(this.btnStartLevel_Click);

            this.progressBarLevel.Location = new Point(0x1b, 0x4f);
            this.progressBarLevel.Maximum = 120;
            this.progressBarLevel.Name = "progressBarLevel";
            this.progressBarLevel.Size = new Size(200, 20);
            this.progressBarLevel.Step = 1;
            this.progressBarLevel.TabIndex = 1;
            this.progressBarLevel.Value = 0x19;
            this.progressBarLevel.Visible = false;

            this.txtInstructionsAll.BackColor = SystemColors.Control;
            this.txtInstructionsAll.BorderStyle = BorderStyle.None;
            this.txtInstructionsAll.Font = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtInstructionsAll.Location = new Point(0x34, 0xc9);
            this.txtInstructionsAll.Multiline = true;
            this.txtInstructionsAll.Name = "txtInstructionsAll";
            this.txtInstructionsAll.ReadOnly = true;
            this.txtInstructionsAll.Size = new Size(430, 0x66);
            this.txtInstructionsAll.TabIndex = 0;
            this.txtInstructionsAll.Text = "Click Start for the desired test.";

            this.txtRollOffset.BackColor = SystemColors.Window;
            this.txtRollOffset.BorderStyle = BorderStyle.FixedSingle;
            this.txtRollOffset.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtRollOffset.Location = new Point(0x1b, 0x93);
            this.txtRollOffset.Name = "txtRollOffset";
            this.txtRollOffset.ReadOnly = true;
            this.txtRollOffset.Size = new Size(0x69, 0x14);
            this.txtRollOffset.TabIndex = 20;
            this.txtRollOffset.Text = "Not available";
            this.txtRollOffset.TextAlign = HorizontalAlignment.Center;

            this.txtPitchOffset.BackColor = SystemColors.Window;
            this.txtPitchOffset.BorderStyle = BorderStyle.FixedSingle;
            this.txtPitchOffset.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtPitchOffset.Location = new Point(0x9b, 0x93);
            this.txtPitchOffset.Name = "txtPitchOffset";
            this.txtPitchOffset.ReadOnly = true;
            this.txtPitchOffset.Size = new Size(0x69, 0x14);
            this.txtPitchOffset.TabIndex = 0x13;
            this.txtPitchOffset.Text = "0.00 Gauss";
            this.txtPitchOffset.TextAlign = HorizontalAlignment.Center;

            this.label2.AutoSize = true;
            this.label2.Font = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(0x2c, 0x7c);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x42, 0x12);
            this.label2.TabIndex = 0x16;
            this.label2.Text = "Roll Offset";

            this.label3.AutoSize = true;
            this.label3.Font = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(0xa7, 0x7c);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x4b, 0x12);
            this.label3.TabIndex = 0x15;
            this.label3.Text = "Pitch Offset";

            this.progressTimerLevel.Interval = 1000.0;
            this.progressTimerLevel.SynchronizingObject = this;
            this.progressTimerLevel.Elapsed += new System.Timers.ElapsedEventHandler(this.progressLevelTimer_Elapsed);

            this.groupBox_rotAlign.Controls.Add(this.magGraph);
            this.groupBox_rotAlign.Controls.Add(this.progressBarRotate);
            this.groupBox_rotAlign.Controls.Add(this.btnCancel);
            this.groupBox_rotAlign.Controls.Add(this.btnStop);
            this.groupBox_rotAlign.Controls.Add(this.btnStartRotate);
            this.groupBox_rotAlign.Controls.Add(this.chkAutoTerminate);
            this.groupBox_rotAlign.Controls.Add(this.lblYaw);
            this.groupBox_rotAlign.Controls.Add(this.txtYaw);
            this.groupBox_rotAlign.Controls.Add(this.lblPitch);
            this.groupBox_rotAlign.Controls.Add(this.txtPitch);
            this.groupBox_rotAlign.Controls.Add(this.txtRoll);
            this.groupBox_rotAlign.Controls.Add(this.lblRoll);
            this.groupBox_rotAlign.Location = new Point(0x12f, 0x153);
            this.groupBox_rotAlign.Name = "groupBox_rotAlign";
            this.groupBox_rotAlign.Size = new Size(0x154, 0x1c8);
            this.groupBox_rotAlign.TabIndex = 0x17;
            this.groupBox_rotAlign.TabStop = false;
            this.groupBox_rotAlign.Text = "Rotational Alignment";

            this.groupBox_leveling.Controls.Add(this.progressBarLevel);
            this.groupBox_leveling.Controls.Add(this.txtRollOffset);
            this.groupBox_leveling.Controls.Add(this.btnStartLevel);
            this.groupBox_leveling.Controls.Add(this.label2);
            this.groupBox_leveling.Controls.Add(this.txtPitchOffset);
            this.groupBox_leveling.Controls.Add(this.label3);
            this.groupBox_leveling.Location = new Point(0x10, 0x153);
            this.groupBox_leveling.Name = "groupBox_leveling";
            this.groupBox_leveling.Size = new Size(0x117, 0xc6);
            this.groupBox_leveling.TabIndex = 0x18;
            this.groupBox_leveling.TabStop = false;
            this.groupBox_leveling.Text = "External Mag Leveling Alignment";

            this.groupBox1.Location = new Point(0x10, 0x138);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x218, 4);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;

            this.label4.AutoSize = true;
            this.label4.Font = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(0x1ff, 50);
            this.label4.Name = "label4";
            this.label4.Size = new Size(90, 0x12);
            this.label4.TabIndex = 0x19;
            this.label4.Text = "Soft Iron Angle";

            this.txtSoftIronAngleExt.BackColor = SystemColors.Window;
            this.txtSoftIronAngleExt.BorderStyle = BorderStyle.FixedSingle;
            this.txtSoftIronAngleExt.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSoftIronAngleExt.Location = new Point(0x1f9, 0x6b);
            this.txtSoftIronAngleExt.Name = "txtSoftIronAngleExt";
            this.txtSoftIronAngleExt.ReadOnly = true;
            this.txtSoftIronAngleExt.Size = new Size(0x69, 0x14);
            this.txtSoftIronAngleExt.TabIndex = 0x1a;
            this.txtSoftIronAngleExt.Text = "1.00";
            this.txtSoftIronAngleExt.TextAlign = HorizontalAlignment.Center;

            this.txtSoftIronAngle.BackColor = SystemColors.Window;
            this.txtSoftIronAngle.BorderStyle = BorderStyle.FixedSingle;
            this.txtSoftIronAngle.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSoftIronAngle.Location = new Point(0x1f9, 0x4a);
            this.txtSoftIronAngle.Name = "txtSoftIronAngle";
            this.txtSoftIronAngle.ReadOnly = true;
            this.txtSoftIronAngle.Size = new Size(0x69, 0x14);
            this.txtSoftIronAngle.TabIndex = 0x1b;
            this.txtSoftIronAngle.Text = "1.00";
            this.txtSoftIronAngle.TextAlign = HorizontalAlignment.Center;

            this.AutoScaleBaseSize = new Size(6, 14);
            this.AutoScroll = true;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(0x28c, 750);
            this.Controls.Add(this.txtSoftIronAngle);
            this.Controls.Add(this.txtSoftIronAngleExt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtInstructionsAll);
            this.Controls.Add(this.groupBox_leveling);
            this.Controls.Add(this.groupBox_rotAlign);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioButton_intMag);
            this.Controls.Add(this.radioButton_extMag);
            this.Controls.Add(this.txtHardIronXExt);
            this.Controls.Add(this.txtHardIronYExt);
            this.Controls.Add(this.txtSoftIronExt);
            this.Controls.Add(this.lblHardIronX);
            this.Controls.Add(this.txtHardIronX);
            this.Controls.Add(this.lblCurrentAlign);
            this.Controls.Add(this.txtHardIronY);
            this.Controls.Add(this.lblHardIronY);
            this.Controls.Add(this.lblSoftIron);
            this.Controls.Add(this.txtSoftIron);
            this.Controls.Add(this.grpSeparator);
            this.Controls.Add(this.btnReadAlign);
            this.Font = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)manager.GetObject("$this.Icon");
            this.MinimumSize = new Size(0x254, 0x1f8);
            this.Name = "MagAlignFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Magnetometer Alignment";
            this.Load += new EventHandler(this.MagAlignFrm_Load);
            this.Closing += new CancelEventHandler(this.MagAlignFrm_Closing);

            ((System.ComponentModel.ISupportInitialize)(this.progressTimerRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.magGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressTimerLevel)).EndInit();
            this.groupBox_rotAlign.ResumeLayout(false);
            this.groupBox_rotAlign.PerformLayout();
            this.groupBox_leveling.ResumeLayout(false);
            this.groupBox_leveling.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Should be called before the form loads or before a read. It decides how many fields
        /// ReadCurrentMagAlign requests.
        /// </summary>
        public void setUnitInfo(bool extMagSupport)
        {
            this.extMagSupported = extMagSupport;
        }

        /// <summary>
        /// Fed with live data during an alignment. Roll, pitch and yaw are written with one decimal
        /// only when rpyAvailable is set. X and Y field values are appended to the scatter plot
        /// only when magAvailable is set, and each flag is checked on its own.
        /// </summary>
        public void UpdateAttitudeAndHeading(double roll, double pitch, double yaw, double xMag, double yMag, bool rpyAvailable, bool magAvailable)
        {
            if (rpyAvailable)
            {
                this.txtRoll.Text = roll.ToString("F1");
                this.txtPitch.Text = pitch.ToString("F1");
                this.txtYaw.Text = yaw.ToString("F1");
            }
            if (magAvailable)
            {
                // Any exception from the graph append is caught and its message dropped, so a
                // plotting error does not reach the caller.
                try
                {
                    this.magGraph.PlotXYAppend(xMag, yMag);
                }
                catch (Exception exception)
                {
                    string message = exception.Message;
                }
            }
        }

        /// <summary>
        /// Answers a read request. Whatever the outcome, the controls are enabled again first. On
        /// success, each received packet with id 0x5246 is parsed, and each field it carries is
        /// written to the box for its type. Field types without a box are ignored.
        /// </summary>
        public void UpdateCurrentMagAlign(navViewApp.fieldsCmdResponse magAlignValues)
        {
            this.EnableUI();
            if (magAlignValues.success)
            {
                foreach (Garveza.packetLib.packet rPacket in magAlignValues.receivedPackets)
                {
                    if (rPacket.id == 0x5246)
                    {
                        // If parsing throws InvalidBasePacketException, the rest of that packet is
                        // skipped. Boxes already filled from it keep their values, and the outer
                        // loop goes on with the next packet.
                        try
                        {
                            Garveza.packetLib.fieldAndDataRxPacket packet2 = new Garveza.packetLib.fieldAndDataRxPacket(rPacket);
                            for (int i = 0; i < packet2.numFields; i++)
                            {
                                Garveza.packetLib.configFieldsEnum fieldType = packet2.getFieldType(i);
                                ushort fieldValue = packet2.getFieldValue(i);
                                if (fieldType == Garveza.packetLib.configFieldsEnum.xHardIronBias)
                                {
                                    this.txtHardIronX.Text = navViewLib.fieldValueToString(Garveza.packetLib.configFieldsEnum.xHardIronBias, fieldValue, DMUMODEL);
                                }
                                if (fieldType == Garveza.packetLib.configFieldsEnum.yHardIronBias)
                                {
                                    this.txtHardIronY.Text = navViewLib.fieldValueToString(Garveza.packetLib.configFieldsEnum.yHardIronBias, fieldValue, DMUMODEL);
                                }
                                if (fieldType == Garveza.packetLib.configFieldsEnum.softIronScaleRatio)
                                {
                                    this.txtSoftIron.Text = navViewLib.fieldValueToString(Garveza.packetLib.configFieldsEnum.softIronScaleRatio, fieldValue);
                                }
                                // The external hard-iron and soft-iron ratio values are formatted
                                // through the matching internal field types; the hard-iron ones
                                // also take the unit model.
                                if (fieldType == Garveza.packetLib.configFieldsEnum.xHardIronBiasExt)
                                {
                                    this.txtHardIronXExt.Text = navViewLib.fieldValueToString(Garveza.packetLib.configFieldsEnum.xHardIronBias, fieldValue, m_dmuModel);
                                }
                                if (fieldType == Garveza.packetLib.configFieldsEnum.yHardIronBiasExt)
                                {
                                    this.txtHardIronYExt.Text = navViewLib.fieldValueToString(Garveza.packetLib.configFieldsEnum.yHardIronBias, fieldValue, m_dmuModel);
                                }
                                if (fieldType == Garveza.packetLib.configFieldsEnum.softIronScaleRatioExt)
                                {
                                    this.txtSoftIronExt.Text = navViewLib.fieldValueToString(Garveza.packetLib.configFieldsEnum.softIronScaleRatio, fieldValue);
                                }
                                if (fieldType == Garveza.packetLib.configFieldsEnum.rollOffsetExtMag)
                                {
                                    this.txtRollOffset.Text = navViewLib.fieldValueToString(Garveza.packetLib.configFieldsEnum.rollOffsetExtMag, fieldValue);
                                }
                                if (fieldType == Garveza.packetLib.configFieldsEnum.pitchOffsetExtMag)
                                {
                                    this.txtPitchOffset.Text = navViewLib.fieldValueToString(Garveza.packetLib.configFieldsEnum.pitchOffsetExtMag, fieldValue);
                                }
                                if (fieldType == Garveza.packetLib.configFieldsEnum.softIronAngle)
                                {
                                    this.txtSoftIronAngle.Text = navViewLib.fieldValueToString(Garveza.packetLib.configFieldsEnum.softIronAngle, fieldValue);
                                }
                                if (fieldType == Garveza.packetLib.configFieldsEnum.softIronAngleExt)
                                {
                                    this.txtSoftIronAngleExt.Text = navViewLib.fieldValueToString(Garveza.packetLib.configFieldsEnum.softIronAngleExt, fieldValue);
                                }
                            }
                        }
                        catch (Garveza.packetLib.InvalidBasePacketException)
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Answers a start request. It returns true when the alignment began and false when it did
        /// not. On failure it picks the message from the NAK flag, enables the controls again and
        /// returns false. The two Stop/Cancel layouts follow the auto-terminate checkbox.
        /// </summary>
        public bool AlignmentStarted(bool success, bool NAK)
        {
            if (success)
            {
                // Auto-terminate mode: the device ends the run, so only Cancel is offered and the
                // 120-second progress bar runs.
                if (this.chkAutoTerminate.Checked)
                {
                    this.btnCancel.Enabled = true;
                    this.btnStop.Enabled = false;

                    if (this.radioButton_extMag.Checked)
                    {
                        this.txtInstructionsAll.Text = "Make sure to connect to the external mag (turn switch to ON).  " +
                        "Slowly rotate the unit on a level surface about the Z-axis until NAV-VIEW reports that " +
                        "the calibration is done.\r\n" +
                        "The operation will timeout in 120 seconds.  If you want to stop, make sure switch is OFF before clicking STOP";

                        // The message box is modal, so in this branch the progress bar starts only
                        // after the user clicks OK.
                        MessageBox.Show("Please flip switch to ON to communicate with ext mag within 8 seconds, and click OK. (test will start automatically)", "Attention!");
                        this.StartProgressBarRotate();
                    }
                    else
                    {
                        this.txtInstructionsAll.Text = "Slowly rotate the unit on a level surface about the Z-axis until NAV-VIEW reports that " +
                        "the calibration is done.\r\n" +
                        "The operation will timeout in 120 seconds.  If you want to stop, make sure switch is OFF before clicking STOP.";

                        this.StartProgressBarRotate();
                    }
                }
                else
                {
                    // Manual mode: the user ends the run with Stop, so Stop is enabled and no
                    // progress bar is shown.
                    this.btnCancel.Enabled = false;
                    this.btnStop.Enabled = true;
                    if (this.radioButton_extMag.Checked)
                    {
                        this.txtInstructionsAll.Text = "Make sure to connect to the external mag (turn switch to ON).  " +
                        "Slowly rotate the unit on a level surface about the Z-axis through at least 360 degrees.\r\n\r\n" +
                        "Press STOP";

                        this.txtInstructionsAll.Text += "\r\n" +
                       "If you want to stop, make sure switch is OFF before clicking STOP.";

                        MessageBox.Show("Please flip switch to ON to communicate with ext mag within 8 seconds, and click OK. (test will start automatically)", "Attention!");
                    }
                    else
                    {
                        this.txtInstructionsAll.Text = "Slowly rotate the unit on a level surface about the Z-axis through at least 360 degrees.\r\n\r\n" +
                        "Press STOP";
                    }
                }
                return true;
            }
            // Failure path. NAK means the unit refused the command; any other failure gets a
            // generic error.
            if (NAK)
            {
                MessageBox.Show("The connected DMU does not support the magnetometer alignment procedure", "Unsupported Procedure", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Unable to start the magnetometer alignment process", "Alignment Failure", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.EnableUI();
            return false;
        }

        /// <summary>
        /// Answers a leveling start request. It returns true and starts the 35-step bar once the
        /// modal prompt is closed. On failure it shows a NAK-specific or generic message, enables
        /// the controls again and returns false.
        /// </summary>
        public bool LevelingStarted(bool success, bool NAK)
        {
            if (success)
            {
                this.txtInstructionsAll.Text = "Make sure to connect to the external mag using (turn switch to ON). " +
                "Keep the unit level and still.  Procedure will auto-terminate in approx 30 seconds.";

                MessageBox.Show("Please flip switch to ON to communicate with ext mag within 8 seconds, and click OK. (test will start automatically)", "Attention!");
                this.StartProgressBarLevel();
                return true;

            }
            if (NAK)
            {
                MessageBox.Show("The connected DMU does not support the leveling procedure",  "Unsupported Procedure", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Unable to start the leveling process", "Alignment Failure", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.EnableUILeveling();
            return false;
        }

        /// <summary>
        /// Handles the end of a rotational alignment. On success it shows the computed values in
        /// the settings dialog. If the user does not cancel, it sends a save request, and for the
        /// external mag it first shows the switch-OFF prompt. If the user cancels, nothing is
        /// saved.
        /// </summary>
        public void AlignmentStopped(bool success, bool NAK, double hardIronX, double hardIronY, double softIron, double softAngle)
        {
            if (success)
            {
                this.EnableUI();
                this.txtInstructionsAll.Clear();
                this.btnStop.Enabled = false;
                this.btnCancel.Enabled = false;
                this.StopProgressBarRotate();
                // The settings dialog is created once in the constructor and refreshed here before
                // each modal showing.
                this.newSettingsDisplay.UpdateDisplay(this.extMagSupported, hardIronX, hardIronY, softIron, softAngle);
                DialogResult okay = this.newSettingsDisplay.ShowDialog(this);
                // The prompt appears only when the unit supports an external mag and the external
                // radio button is checked. Otherwise a non-cancel result goes straight to the next
                // check and saves without a prompt.
                if (this.extMagSupported && this.radioButton_extMag.Checked && (okay != DialogResult.Cancel))
                {
                    MessageBox.Show(this, "Please flip switch to OFF to communicate with NAV-VIEW, and click OK! (values will be applied after that)", "Attention!", MessageBoxButtons.OK);
                    this.SaveMagAlign();
                    return;
                }
                if (okay != DialogResult.Cancel)
                {
                    this.SaveMagAlign();
                    return;
                }
            }
            else
            {
                if (NAK)
                {
                    MessageBox.Show("The connected DMU does not support the magnetometer alignment procedure", "Unsupported Procedure", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.btnCancel.Enabled = false;
                    this.EnableUI();
                    return;
                }
                // Non-NAK failure: the other controls stay disabled. Only in manual mode is Stop
                // enabled again, so the user can retry stopping the run that is still in progress.
                MessageBox.Show("New mag align settings could not be obtained or comm is not connected - make sure switch is OFF before stopping.", "Alignment Failure", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.btnCancel.Enabled = false;
                if (!this.chkAutoTerminate.Checked)
                {
                    this.btnStop.Enabled = true;
                }
                return;
            }
        }

        /// <summary>
        /// Handles the end of leveling. On success it shows the offsets in the leveling dialog.
        /// Unless the user cancels, it prompts for the switch and then sends the same save request
        /// as the alignment path.
        /// </summary>
        public void LevelingStopped(bool success, bool NAK, double rollOffset, double pitchOffset)
        {
            if (success)
            {
                this.EnableUILeveling();
                this.StopProgressBarLevel();
                this.newLevelingSettingsDisplay.UpdateDisplay(rollOffset, pitchOffset);
                DialogResult okay = this.newLevelingSettingsDisplay.ShowDialog(this);
                if (okay != DialogResult.Cancel)
                {
                    MessageBox.Show(this, "Please flip switch to OFF to communicate with NAV-VIEW, and click OK! (values will be applied after that)", "Attention!", MessageBoxButtons.OK);
                    this.SaveMagAlign();
                    return;
                }
            }
            else
            {
                if (NAK)
                {
                    MessageBox.Show("The connected DMU does not support the leveling procedure", "Unsupported Procedure", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("New leveling settings could not be obtained (make sure switch is OFF).", "Leveling Failure", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Both failure cases enable the controls again here, after the message.
                this.EnableUILeveling();                
            }
        }

        /// <summary>
        /// Stops and hides the leveling bar, then enables the controls again after the timeout
        /// message.
        /// </summary>
        public void LevelingTimedOut()
        {
            MessageBox.Show("The leveling process has timed out.", "Leveling Failure", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.StopProgressBarLevel();
            this.EnableUILeveling();
        }

        /// <summary>
        /// Returns the dialog to idle. The rotate bar is reset, and both Stop and Cancel are
        /// disabled.
        /// </summary>
        public void AlignmentCancelled()
        {
            this.StopProgressBarRotate();
            this.EnableUI();
            this.btnCancel.Enabled = false;
            this.btnStop.Enabled = false;
        }

        /// <summary>
        /// Same reset as AlignmentCancelled, preceded by a timeout message.
        /// </summary>
        public void AlignmentTimedOut()
        {
            MessageBox.Show("The mag align process has timed out.", "Alignment Failure", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.StopProgressBarRotate();
            this.EnableUI();
            this.btnCancel.Enabled = false;
            this.btnStop.Enabled = false;
        }

        /// <summary>
        /// After a successful save it reads the values again, so the Current Settings boxes show
        /// what the unit now holds.
        /// </summary>
        public void AlignmentSaved(bool success)
        {
            if (success)
            {
                this.ReadCurrentMagAlign();
            }
            else
            {
                MessageBox.Show("Unable to save new mag align settings in EEPROM.", "EEPROM Write Failure", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clears the value boxes, resets both bars and timers and disables the controls. It then
        /// sends a read; UpdateCurrentMagAlign enables the controls again when the answer comes
        /// back. Last, the mag selection is applied to the layout.
        /// </summary>
        private void MagAlignFrm_Load(object sender, EventArgs e)
        {
            this.txtHardIronXExt.Clear();
            this.txtHardIronYExt.Clear();
            this.txtSoftIronExt.Clear();
            this.txtRollOffset.Clear();
            this.txtHardIronX.Clear();
            this.txtHardIronY.Clear();
            this.txtSoftIron.Clear();
            this.ClearNewAlignDisplay();
            this.newSettingsDisplay.ClearDisplay();
            this.DisableUI();
            this.progressBarRotate.Visible = false;
            this.progressTimerRotate.Enabled = false;
            this.progressBarLevel.Visible = false;
            this.progressTimerLevel.Enabled = false;
            this.btnStop.Enabled = false;
            this.btnCancel.Enabled = false;
            this.ReadCurrentMagAlign();
            this.updateExtMagGUI();
        }

        /// <summary>
        /// On any close it stops the rotate bar, invokes the cancel handler and hides the two
        /// settings dialogs if they are showing.
        /// </summary>
        private void MagAlignFrm_Closing(object sender, CancelEventArgs e)
        {
            this.StopProgressBarRotate();
            this.CancelMagAlign();
            if (this.newSettingsDisplay.Visible)
            {
                this.newSettingsDisplay.Visible = false;
            }
            if (this.newLevelingSettingsDisplay.Visible)
            {
                this.newLevelingSettingsDisplay.Visible = false;
            }
            // Shown modal, the close itself only hides it (under Mono a cancelled close of a modal
            // form leaves its owner disabled).
            if (Modal) return;
            // When shown modelessly, the close is cancelled and the form is only hidden. The
            // instance and its state stay alive for the next Show.
            e.Cancel = true;
            base.Hide();
        }

        /// <summary>
        /// Runs on the UI thread because of SynchronizingObject. Increment stops at the bar's
        /// Maximum, so late ticks leave it full.
        /// </summary>
        private void progressTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.progressBarRotate.Increment(1);
        }

        private void progressLevelTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.progressBarLevel.Increment(1);
        }

        /// <summary>
        /// Clears only the box set for the selected mag, then reads all fields again.
        /// </summary>
        private void btnReadAlign_Click(object sender, EventArgs e)
        {
            this.ClearCurrentAlignDisplay();
            this.DisableUI();
            this.ReadCurrentMagAlign();
        }

        /// <summary>
        /// Resets the graph, the attitude boxes and the instructions so the new run starts from an
        /// empty plot.
        /// </summary>
        private void btnStartRotate_Click(object sender, EventArgs e)
        {
            this.ClearNewAlignDisplay();
            this.DisableUI();
            this.StartMagAlign();
        }

        /// <summary>
        /// Stop is disabled first so a second click cannot send another stop before
        /// AlignmentStopped answers.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            this.btnStop.Enabled = false;
            this.StopMagAlign();
        }

        /// <summary>
        /// Cancel is disabled first; AlignmentCancelled is expected to reset the rest of the UI.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.btnCancel.Enabled = false;
            this.CancelMagAlign();
        }

        /// <summary>
        /// Builds the read request. It asks for the 3 internal fields, or for 10 fields when
        /// setUnitInfo reported external-mag support. In the 10-field case, the fields array must
        /// hold at least 10 entries.
        /// </summary>
        private void ReadCurrentMagAlign()
        {
            magAlignFields.cmdPacketType = (Garveza.packetLib.garvezaPacketEnum) 0x5246;
            magAlignFields.numFieldsUsed = 3;
            magAlignFields.fields[0].type = Garveza.packetLib.configFieldsEnum.xHardIronBias;
            magAlignFields.fields[1].type = Garveza.packetLib.configFieldsEnum.yHardIronBias;
            magAlignFields.fields[2].type = Garveza.packetLib.configFieldsEnum.softIronScaleRatio;

            // Fields 0 to 2 are written again here with the same types, and 3 to 9 add the angle
            // and external values.
            if(extMagSupported)
            {
                magAlignFields.numFieldsUsed = 10;
                magAlignFields.fields[0].type = Garveza.packetLib.configFieldsEnum.xHardIronBias;
                magAlignFields.fields[1].type = Garveza.packetLib.configFieldsEnum.yHardIronBias;
                magAlignFields.fields[2].type = Garveza.packetLib.configFieldsEnum.softIronScaleRatio;
                magAlignFields.fields[3].type = Garveza.packetLib.configFieldsEnum.softIronAngle;
               
                magAlignFields.fields[4].type = Garveza.packetLib.configFieldsEnum.xHardIronBiasExt;
                magAlignFields.fields[5].type = Garveza.packetLib.configFieldsEnum.yHardIronBiasExt;
                magAlignFields.fields[6].type = Garveza.packetLib.configFieldsEnum.softIronScaleRatioExt;
                magAlignFields.fields[7].type = Garveza.packetLib.configFieldsEnum.rollOffsetExtMag;
                magAlignFields.fields[8].type = Garveza.packetLib.configFieldsEnum.pitchOffsetExtMag;
                magAlignFields.fields[9].type = Garveza.packetLib.configFieldsEnum.softIronAngleExt;
            }
            // Tags the request so its response can be routed back as a mag-align command response.
            magAlignFields.fieldsSource = navViewApp.fieldsSourceEnum.eFieldsSource_magAlignCmdResp;

            this.ReadMagAlignCmdRespHandler(this.magAlignFields);
        }

        /// <summary>
        /// Sends only the new state. The other members of magAlignInputs keep whatever they held
        /// before.
        /// </summary>
        private void StartLeveling()
        {
            this.magAlignInputs.state = navViewApp.MagAlignStateEnum.startLeveling;
            this.RequestMagAlignCmdRespHandler(this.magAlignInputs);
        }

        /// <summary>
        /// The checkbox picks between a device-terminated run and one that waits for a stop
        /// request.
        /// </summary>
        private void StartMagAlign()
        {
            if (this.chkAutoTerminate.Checked)
            {
                this.magAlignInputs.state = navViewApp.MagAlignStateEnum.startWithAutoTerminate;
            }
            else
            {
                this.magAlignInputs.state = navViewApp.MagAlignStateEnum.start;
            }
            this.RequestMagAlignCmdRespHandler(this.magAlignInputs);
        }

        private void StopMagAlign()
        {
            this.magAlignInputs.state = navViewApp.MagAlignStateEnum.stop;
            this.RequestMagAlignCmdRespHandler(this.magAlignInputs);
        }

        /// <summary>
        /// The save request is also what LevelingStopped sends, so one save covers both procedures'
        /// results.
        /// </summary>
        private void SaveMagAlign()
        {
            this.magAlignInputs.state = navViewApp.MagAlignStateEnum.save;
            this.RequestMagAlignCmdRespHandler(this.magAlignInputs);
        }

        /// <summary>
        /// Invoked from the Cancel button and from every form close, so this handler must be
        /// assigned before the form can be closed.
        /// </summary>
        private void CancelMagAlign()
        {
            this.CancelMagAlignHandler();
        }

        /// <summary>
        /// Disables the controls and sends the leveling start request. LevelingStarted,
        /// LevelingStopped or LevelingTimedOut enables them again.
        /// </summary>
        private void btnStartLevel_Click(object sender, EventArgs e)
        {
            this.ClearLevelingDisplay();
            this.DisableUI();
            this.StartLeveling();
        }

        /// <summary>
        /// Clears only the boxes for the mag set chosen by the radio buttons, leaving the other
        /// set's values visible.
        /// </summary>
        private void ClearCurrentAlignDisplay()
        {
            if (this.radioButton_extMag.Checked)
            {
                this.txtHardIronXExt.Clear();
                this.txtHardIronYExt.Clear();
                this.txtSoftIronExt.Clear();
                this.txtRollOffset.Clear();
                this.txtPitchOffset.Clear();
                this.txtSoftIronAngleExt.Clear();
            }
            else
            {
                this.txtHardIronX.Clear();
                this.txtHardIronY.Clear();
                this.txtSoftIron.Clear();
                this.txtSoftIronAngle.Clear();
            }
        }

        /// <summary>
        /// Resets everything a rotational alignment draws: the instructions, the rotate bar, the
        /// attitude readouts and all plotted points.
        /// </summary>
        private void ClearNewAlignDisplay()
        {
            this.txtInstructionsAll.Clear();
            this.progressBarRotate.Value = 0;
            this.progressBarRotate.Visible = false;
            this.txtRoll.Clear();
            this.txtPitch.Clear();
            this.txtYaw.Clear();
            this.magGraph.ClearData();
        }

        /// <summary>
        /// Resets the bar before a new run so that StartProgressBarLevel starts from zero.
        /// </summary>
        private void ClearLevelingDisplay()
        {
            this.progressBarLevel.Value = 0;
            this.progressBarLevel.Visible = false;
        }

        /// <summary>
        /// Enables the read, start and checkbox controls. Leveling start is enabled only in
        /// external mode. Stop and Cancel are left to the callbacks.
        /// </summary>
        private void EnableUI()
        {
            this.btnReadAlign.Enabled = true;
            this.btnStartRotate.Enabled = true;
            if(this.radioButton_extMag.Checked)
                this.btnStartLevel.Enabled = true;
            this.chkAutoTerminate.Enabled = true;
        }

        /// <summary>
        /// Same as EnableUI, but it also enables Cancel.
        /// </summary>
        private void EnableUILeveling()
        {
            this.btnReadAlign.Enabled = true;
            this.btnStartRotate.Enabled = true;
            if (this.radioButton_extMag.Checked)
                this.btnStartLevel.Enabled = true;
            this.btnCancel.Enabled = true;
            this.chkAutoTerminate.Enabled = true;
        }

        /// <summary>
        /// Disables the controls that start a new request. Stop and Cancel are managed separately
        /// by the callbacks.
        /// </summary>
        private void DisableUI()
        {
            this.btnReadAlign.Enabled = false;
            this.btnStartRotate.Enabled = false;
            this.btnStartLevel.Enabled = false;
            this.chkAutoTerminate.Enabled = false;
        }

        /// <summary>
        /// Resets the bar to zero before the timer starts, so each run counts from empty.
        /// </summary>
        private void StartProgressBarRotate()
        {
            this.progressBarRotate.Value = 0;
            this.progressBarRotate.Visible = true;
            this.progressTimerRotate.Start();
        }

        /// <summary>
        /// The timer is stopped first, so no further tick can advance the bar after it is reset.
        /// </summary>
        private void StopProgressBarRotate()
        {
            this.progressTimerRotate.Stop();
            this.progressBarRotate.Visible = false;
            this.progressBarRotate.Value = 0;
        }

        private void StartProgressBarLevel()
        {
            this.progressBarLevel.Value = 0;
            this.progressBarLevel.Visible = true;
            this.progressTimerLevel.Start();
        }

        private void StopProgressBarLevel()
        {
            this.progressTimerLevel.Stop();
            this.progressBarLevel.Visible = false;
            this.progressBarLevel.Value = 0;
        }

        /// <summary>
        /// Wired to both radio buttons, so one switch raises this for each button that changed.
        /// Each call reads the current checked state, so the final layout matches the button left
        /// checked.
        /// </summary>
        private void radioButton_mag_CheckedChanged(object sender, EventArgs e)
        {
            updateExtMagGUI();            
        }

        private void updateExtMagGUI()
        {
            bool disable = true;
            if (this.radioButton_extMag.Checked)
                disable = false;

            this.disableExtMagInGUI(disable);
        }

        /// <summary>
        /// A true argument means the internal mag is selected. The internal boxes are enabled and
        /// the external boxes and the leveling group are disabled; false gives the reverse. The
        /// instructions text is replaced in either case.
        /// </summary>
        public void disableExtMagInGUI(bool intMag)
        {
            if (intMag)
            {                
                this.txtInstructionsAll.Text = "Click Start to run the internal Mag alignment test.";
            }
            else
            {
                this.txtInstructionsAll.Text = "Click Start for the desired test (ext mag leveling or ext mag align), then immediately connect " +
                     "to external mag (turn switch to ON).";
            }

            this.groupBox_leveling.Enabled = (!intMag);
            this.txtHardIronX.Enabled = intMag;
            this.txtHardIronY.Enabled = intMag;
            this.txtSoftIron.Enabled = intMag;
            this.txtSoftIronAngle.Enabled = intMag;
            this.txtHardIronXExt.Enabled = !intMag;
            this.txtHardIronYExt.Enabled = !intMag;
            this.txtSoftIronExt.Enabled = !intMag;
            // Leveling start also requires the external radio button to be checked.
            this.btnStartLevel.Enabled = (!intMag && this.radioButton_extMag.Checked);
            this.txtRollOffset.Enabled = !intMag;
            this.txtPitchOffset.Enabled = !intMag;
            this.txtSoftIronAngleExt.Enabled = !intMag;
        }

        /// <summary>
        /// Signatures the caller implements to carry out the requests. Cancel takes no data, read
        /// takes the field list, and the procedure steps take the calibration input object.
        /// </summary>
        public delegate void cancelMagAlignDelegate();

        public delegate void readMagAlignDelegate(navViewApp.fieldsUserInputData magAlignFields);

        public delegate void requestMagAlignDelegate(navViewApp.CalibrationUserInputData magAlignInputs);
    }
}
