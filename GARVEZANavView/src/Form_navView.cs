/*
 * Main MDI window that builds the application core, the packet data store and every tool window,
 * then wires them together through delegates. Received packets and CRC failures from the serial
 * channel reach this form's receive handlers, and each sent packet is queued into navData.
 * Playback packets reach the form through playData's callbacks. Each dialog gets a delegate to one
 * of this form's command/response starters, so it requests unit traffic through the form rather
 * than through navApp; the debug window is the exception and sends through navApp directly.
 * InitializeComponent must run first, because the constructor uses components, both toolstrips and
 * the image list. Dispose tears down the designer container, which by then also owns eleven
 * dialogs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;


namespace GARVEZA.NavView
{
    /// <summary>
    /// MDI container and main GUI window for NavView application.
    /// </summary>
    public partial class Form_navView : System.Windows.Forms.Form
    {
        #region Designer fields

        /// <summary>
        /// Created in InitializeComponent and owns mainMenu1, both timers and the image list; the
        /// constructor also adds eleven dialogs to it, so disposing it disposes them too. msgView,
        /// the statistics forms, aboutDialog and the graph views are not added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem_mainFile;
        private System.Windows.Forms.MenuItem menuItem_logFile;
        private System.Windows.Forms.MenuItem menuItem_startLogging;
        private System.Windows.Forms.MenuItem menuItem_stopLogging;
        private System.Windows.Forms.MenuItem menuItem_spacerFile1;
        private System.Windows.Forms.MenuItem menuItem_playbackFile;
        private System.Windows.Forms.MenuItem menuItem_spacerFile2;
        private System.Windows.Forms.MenuItem menuItem_exit;
        private System.Windows.Forms.MenuItem menuItem1_mainView;
        private System.Windows.Forms.MenuItem menuItem_msgView;
        private System.Windows.Forms.MenuItem menuItem_rawDataConsole;
        private System.Windows.Forms.MenuItem menuItem_spacerView1;
        private System.Windows.Forms.MenuItem menuItem_graphViews;
        private System.Windows.Forms.MenuItem menuItem_spacerView2;
        private System.Windows.Forms.MenuItem menuItem_horizon;
        private System.Windows.Forms.MenuItem menuItem_compass;
        private System.Windows.Forms.MenuItem menuItem_packetStatistics;
        private System.Windows.Forms.MenuItem menuItem_dataStats;
        private System.Windows.Forms.MenuItem menuItem_mainSetup;
        private System.Windows.Forms.MenuItem menuItem_port;
        private System.Windows.Forms.MenuItem menuItem_options;
        private System.Windows.Forms.MenuItem menuItem_mainConfig;
        private System.Windows.Forms.MenuItem menuItem_unitConfig;
        private System.Windows.Forms.MenuItem mnuMagAlign;
        /// <summary>
        /// Uses the same Click handler as menuItem_readConfig, so the Configuration and Factory
        /// menus start the same action.
        /// </summary>
        private System.Windows.Forms.MenuItem menuItem_printConfig;
        private System.Windows.Forms.MenuItem menuItem_upgradeFirmware;
        /// <summary>
        /// MdiList = true makes WinForms append a list of the open MDI child windows below these
        /// items.
        /// </summary>
        private System.Windows.Forms.MenuItem menuItem_mainWindow;
        /// <summary>
        /// Tile Vertically, Tile Horizontally and Cascade all share menuItem_arrange_Click and
        /// start disabled, as do Close and Close All.
        /// </summary>
        private System.Windows.Forms.MenuItem menuItem_tileVert;
        private System.Windows.Forms.MenuItem menuItem_tileHoriz;
        private System.Windows.Forms.MenuItem menuItem_cascade;
        private System.Windows.Forms.MenuItem menuItem_spacerWindow1;
        private System.Windows.Forms.MenuItem menuItem_close;
        private System.Windows.Forms.MenuItem menuItem_closeAll;
        /// <summary>
        /// The Factory menu is built with Visible = false, so its items start hidden.
        /// </summary>
        private System.Windows.Forms.MenuItem menuItem_mainFactory;
        private System.Windows.Forms.MenuItem menuItem_readConfig;
        private System.Windows.Forms.MenuItem menuItem_loadConfig;
        private System.Windows.Forms.MenuItem menuItem_spacerFactory1;
        private System.Windows.Forms.MenuItem menuItem_ManageFactoryCfgs;
        private System.Windows.Forms.MenuItem menuItem_loadCalibration;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem_fields;
        private System.Windows.Forms.MenuItem menuItem_eeprom;
        private System.Windows.Forms.MenuItem menuItem_debug;
        private System.Windows.Forms.MenuItem menuItem3;
        /// <summary>
        /// Counts and Volts share menuItem_factoryUnits_Click; Volts starts checked.
        /// </summary>
        private System.Windows.Forms.MenuItem menuItem_factoryUnitsCounts;
        private System.Windows.Forms.MenuItem menuItem_factoryUnitsVolts;
        private System.Windows.Forms.MenuItem menuItem_mainHelp;
        private System.Windows.Forms.MenuItem menuItem_helpProtocol;
        private System.Windows.Forms.MenuItem menuItem_helpAbout;
        /// <summary>
        /// The unit status, packet rate, serial number, version and connected-time panels use
        /// OwnerDraw style. Their Text is not painted automatically; statusBar_main_DrawItem draws
        /// them.
        /// </summary>
        private System.Windows.Forms.StatusBar statusBar_main;
        private System.Windows.Forms.StatusBarPanel statusBarPanel_port;
        private System.Windows.Forms.StatusBarPanel statusBarPanel_baud;
        private System.Windows.Forms.StatusBarPanel statusBarPanel_unitStatus;
        private System.Windows.Forms.StatusBarPanel statusBarPanel_packetRate;
        private System.Windows.Forms.StatusBarPanel statusBarPanel_serialNum;
        private System.Windows.Forms.StatusBarPanel statusBarPanel_versionSt;
        private System.Windows.Forms.StatusBarPanel statusBarPanel_connectedTime;
        private System.Windows.Forms.StatusBarPanel statusBarPanel_playback;
        /// <summary>
        /// Has a Tick handler but is not enabled in InitializeComponent and keeps the WinForms
        /// default Interval of 100 ms.
        /// </summary>
        private System.Windows.Forms.Timer guiUpdateTimer;
        /// <summary>
        /// Enabled at creation with a 3000 ms Interval, so autoBaudTimer_Tick fires every 3 s once
        /// the message loop runs.
        /// </summary>
        private System.Windows.Forms.Timer autoBaudTimer;
        /// <summary>
        /// Both toolstrips are pointed at this one list, so each ImageIndex set in the constructor
        /// refers to the same images.
        /// </summary>
        private System.Windows.Forms.ImageList imageList_forToolBarBtn;
        private System.Windows.Forms.ToolStrip toolStrip_main;
        /// <summary>
        /// Record and Stop Record have no Click handler of their own; their clicks arrive through
        /// toolStrip_main_ItemClicked.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton_record;
        private System.Windows.Forms.ToolStripButton toolStripButton_stopRecord;
        private System.Windows.Forms.ToolStripButton toolStripButton_logFile;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_logFileName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_mode;
        /// <summary>
        /// A DropDownList with two fixed items: index 0 is LIVE and index 1 is Playback.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_mode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Like the record buttons, this button is handled only through the strip's ItemClicked
        /// event.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton_playOrPauseLive;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_playbackFileName;
        /// <summary>
        /// Starts hidden; its SelectedIndexChanged handler picks the log section to play.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_LogSection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem liveMenuSelection;
        private System.Windows.Forms.ToolStripMenuItem playbackMenuSelection;
        private System.Windows.Forms.ToolStrip toolStrip_player;
        private System.Windows.Forms.ToolStripButton toolStripButton_playbackFile;
        /// <summary>
        /// Play/pause, stop and fast forward are handled by toolStrip_player_ItemClicked, not by
        /// per-button Click handlers.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton_playOrPause;
        private System.Windows.Forms.ToolStripButton toolStripButton_stop;
        private System.Windows.Forms.ToolStripButton toolStripButton_fastForward;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_ffSpeed;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Designed with range 0 to 100, ticks every 10, and a Scroll handler.
        /// </summary>
        private GARVEZA.NavView.ToolStripTrackBar toolStripTrackBar_playback;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_sliderValue;

        #endregion

        #region Application objects, windows and dialogs

        // application, communication and packet data
        private navViewApp navApp;
        /// <summary>
        /// The constructor binds navData.AddTxPacket as navApp's transmit-queue delegate, so it
        /// holds the sent packets.
        /// </summary>
        private navViewData navData;

        // windows and dialogs
        private messageViewForm msgView;
        private LogDialog logDialog;
        /// <summary>
        /// The playback engine; it calls back into this form for new packets and for start and
        /// stop.
        /// </summary>
        private playback playData;
        /// <summary>
        /// Created in the constructor with no delegates wired there.
        /// </summary>
        private playbackDialog playDialog;
        private packetStatsForm packetStatsView;
        private unitConfigForm unitConfigDialog;
        private eepromSettingsForm eepromDialog;
        private advancedFieldsForm advancedFieldsWindow;
        private FactoryReadForm readConfigWindow;
        private FactoryLoadForm loadConfigWindow;
        private FactoryLoadBasicForm loadFactoryCfgBasicWindow;
        private CalibrationSynthesisForm loadCaliWindow;
        private MagAlignFrm magAlignWindow;
        private ComPortSettingsFrm comPortForm;
        private IMU_View.FWUpgrade fwUpgrade;
        private navViewAbout aboutDialog;
        private defaultGraphForm defaultGraphWindow;
        /// <summary>
        /// Docked to fill in the constructor.
        /// </summary>
        private graphNoPacketCtl noPacketGraph;
        private dataStatsForm dataStatsWindow;
        private DebugCtl debugWindow;

        // one graph view per continuous packet type
        private graphicsView angle0Graph;
        private graphicsView angle1Graph;
        private graphicsView angle2Graph;
        private graphicsView angle3Graph;
        private graphicsView angle4Graph;
        private graphicsView angle5Graph;
        private graphicsView angle6Graph;
        private graphicsView angle7Graph;
        private graphicsView angleUGraph;
        private graphicsView nav0Graph;
        private graphicsView nav1Graph;
        private graphicsView ss0Graph;
        private graphicsView ss1Graph;
        private graphicsView ss2Graph;
        private graphicsView ss3Graph;
        private graphicsView ssmGraph;
        private graphicsView f0Graph;
        private graphicsView f1Graph;
        private graphicsView f2Graph;
        private graphicsView f3Graph;
        private graphicsView f4Graph;
        private graphicsView f5Graph;
        private graphicsView f6Graph;
        private graphicsView f7Graph;
        private graphicsView fmGraph;
        private graphicsView kcGraph;
        private graphicsView b1Graph;
        private graphicsView b2Graph;

        // auto-baud worker
        private Thread autobaudThread;

        // log and playback file names, and the play/pause states
        private string logFileName = "";
        private string playbackPathName = "";
        private string playbackFileName = "";
        /// <summary>
        /// Starts true, while liveIsPaused starts false, so live data flows from the first
        /// connection.
        /// </summary>
        private bool playbackButtonIsPaused = true;
        private bool liveIsPaused = false;

        // span of the packets handled in one GUI update
        private DateTime updateNewPacketsTimeOld = DateTime.Now;
        /// <summary>
        /// Both timestamps are set at construction, so a span taken before the first GUI update is
        /// near zero.
        /// </summary>
        private DateTime updateNewPacketsTimeNew = DateTime.Now;

        #endregion

        /// <summary>
        /// Builds the window, then the application objects, the windows and dialogs, and joins
        /// them to the command/response starters of this form.
        /// </summary>
        public Form_navView()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // application objects
            navApp = new navViewApp();
            // navData must exist before its AddTxPacket method is bound below, because building a
            // delegate to an instance method on a null reference throws.
            navData = new navViewData();

            // receive path: good packets and CRC failures from the serial channel
            navApp.navComm.rxChan.rxHandler = navViewHandleRxPacket;
            // CRC failures go to a separate handler, so bad frames never enter
            // navViewHandleRxPacket.
            navApp.navComm.rxChan.crcFailHandler = navViewHandleCrcFail;

            // transmit path: every sent packet is queued for the views
            navApp.addTxPacketToQueue = navData.AddTxPacket;
            // navViewFieldsCmdRespStart is shared by five callers: this hook, the message view
            // field control, unit config, advanced fields and the mag-align read. A change to it
            // affects all five.
            navApp.debugFieldsHandler = navViewFieldsCmdRespStart;

            // message view
            msgView = new messageViewForm();
            // Each message-view control gets its own starter, so ping, echo, get-packet and reset
            // requests all originate in this form.
            msgView.PingControl.pingCmdRespHandler = navViewPingCmdRespStart;
            msgView.EchoControl.echoCmdRespHandler = navViewEchoCmdRespStart;
            msgView.GetPacketControl.getPacketCmdRespHandler = navViewGetPacketCmdRespStart;
            msgView.FieldControl.fieldsCmdRespHandler = navViewFieldsCmdRespStart;
            msgView.ResetControl.resetCmdRespHandler = navViewResetCmdRespStart;

            // log and playback
            logDialog = new LogDialog();
            // The log dialog stops logging by calling back into the form.
            logDialog.logStopFcn = navViewStopLog;
            playData = new playback();
            // With these three callbacks, the playback engine drives the form's packet handling
            // and its start/stop GUI state.
            playData.playbackHandleNewPacketsFcn = navViewHandlePlaybackPackets;
            playData.playbackStartFcn = navViewPlaybackStartGUI;
            playData.playbackStopFcn = navViewPlaybackStopGUI;
            playDialog = new playbackDialog();

            // statistics
            packetStatsView = new packetStatsForm();
            dataStatsWindow = new dataStatsForm();

            // unit configuration, EEPROM and advanced field settings
            unitConfigDialog = new unitConfigForm();
            unitConfigDialog.fieldsCmdRespHandler = navViewFieldsCmdRespStart;
            eepromDialog = new eepromSettingsForm();
            eepromDialog.eepromCmdRespHandler = navViewEepromCmdRespStart;
            eepromDialog.eepromClearCmdRespHandler = navViewEepromClearCmdRespStart;
            eepromDialog.eepromLockOrUnlockCmdRespHandler = navViewEepromLockOrUnlockCmdRespStart;
            advancedFieldsWindow = new advancedFieldsForm();
            advancedFieldsWindow.fieldsCmdRespHandler = navViewFieldsCmdRespStart;

            // factory read, load and calibration
            readConfigWindow = new FactoryReadForm();
            readConfigWindow.readFacortyCfgCmdRespHandler = navViewReadFactoryCmdRespStart;
            loadConfigWindow = new FactoryLoadForm();
            loadConfigWindow.loadFactoryCmdRespHandler = navViewLoadFactoryCmdRespStart;
            // Takes navApp.unitInfo at construction, so navApp must already exist. Its load
            // request shares the starter with loadConfigWindow, and its product-info read uses the
            // same starter as readConfigWindow.
            loadFactoryCfgBasicWindow = new FactoryLoadBasicForm(navApp.unitInfo);
            loadFactoryCfgBasicWindow.loadBasicFactoryCmdRespHandler = navViewLoadFactoryCmdRespStart;
            loadFactoryCfgBasicWindow.readFactoryCfgByProductInfo = navViewReadFactoryCmdRespStart;
            // The event is subscribed with +=, so the window's Advanced button runs the same
            // handler as the Manage/Load Factory Configurations menu item.
            loadFactoryCfgBasicWindow.btnAdvancedClicked += menuItem_ManageFactoryCfgs_Click;
            loadCaliWindow = new CalibrationSynthesisForm();
            loadCaliWindow.btnLoadClicked_Handler = navViewLoadCaliTableCmdRespStart;
            loadCaliWindow.btnAutoBiasClicked_Handler = navViewAutoBiasCmdRespStart;

            // mag alignment
            magAlignWindow = new MagAlignFrm();
            magAlignWindow.ReadMagAlignCmdRespHandler = navViewFieldsCmdRespStart;
            // A mag-align request goes through CalibrationCmdRespStart, while reading the
            // alignment uses the shared fields starter; cancel has its own handler.
            magAlignWindow.RequestMagAlignCmdRespHandler = CalibrationCmdRespStart;
            magAlignWindow.CancelMagAlignHandler = MagAlignCmdRespCancel;

            // serial port settings
            comPortForm = new ComPortSettingsFrm(navApp.baudSelection);
            comPortForm.portApplyNewManualValues = navViewHandleManualPortSettings;
            comPortForm.portApplyNewAutoValues = navViewHandleAutoPortSettings;
            comPortForm.detectUnitBaud = navViewDetectUnitBaud;
            comPortForm.manualConnect = navViewHandleManualConnectDisconnect;

            // firmware upgrade
            fwUpgrade = new IMU_View.FWUpgrade();
            // All five firmware-upgrade steps (jump to IAP, jump to app, write, read, jump to
            // bootloader) start their exchanges through this form.
            fwUpgrade.jumpIapCmdHandler = navViewJumpIapCmdRespStart;
            fwUpgrade.jumpAppCmdHandler = navViewJumpAppCmdRespStart;
            fwUpgrade.writeAppCmdHandler = navViewWriteAppCmdRespStart;
            fwUpgrade.readAppCmdHandler = navViewReadAppCmdRespStart;
            fwUpgrade.jumpBLCmdHandler = navViewJumpBLCmdRespStart;

            // debug terminal
            debugWindow = new DebugCtl();
            // The debug window sends through navApp.sendGeneric directly, bypassing this form's
            // command/response starters.
            debugWindow.sendDebugMsgHandler = navApp.sendGeneric;

            // aboutDialog is not among the dialogs added to components below.
            aboutDialog = new navViewAbout();

            // the dialogs this window shows are disposed with it
            foreach (Form dialog in new Form[] { logDialog, unitConfigDialog, eepromDialog, advancedFieldsWindow, readConfigWindow, loadConfigWindow, loadFactoryCfgBasicWindow, loadCaliWindow, magAlignWindow, comPortForm, fwUpgrade })
                components.Add(dialog);

            // default graph window and its placeholder for packets that have no graph
            defaultGraphWindow = new defaultGraphForm();
            noPacketGraph = new graphNoPacketCtl();
            // Fill docking lets the placeholder take the whole client area of the container it is
            // added to.
            noPacketGraph.Dock = DockStyle.Fill;

            // graph views
            angle0Graph = new graphicsView();
            // Each view is configured by its own set…GraphInfo call straight after construction,
            // before any packet can reach it.
            angle0Graph.setAngle0GraphInfo();
            angle1Graph = new graphicsView();
            angle1Graph.setAngle1GraphInfo();
            angle2Graph = new graphicsView();
            angle2Graph.setAngle2GraphInfo();
            angle3Graph = new graphicsView();
            angle3Graph.setAngle3GraphInfo();
            angle4Graph = new graphicsView();
            angle4Graph.setAngle4GraphInfo();
            angle5Graph = new graphicsView();
            angle5Graph.setAngle5GraphInfo();
            angle6Graph = new graphicsView();
            angle6Graph.setAngle6GraphInfo();
            angle7Graph = new graphicsView();
            angle7Graph.setAngle7GraphInfo();
            angleUGraph = new graphicsView();
            angleUGraph.setAngleUGraphInfo();
            nav0Graph = new graphicsView();
            nav0Graph.setNav0GraphInfo();
            nav1Graph = new graphicsView();
            nav1Graph.setNav1GraphInfo();
            ss0Graph = new graphicsView();
            ss0Graph.setSs0GraphInfo();
            ss1Graph = new graphicsView();
            ss1Graph.setSs1GraphInfo();
            ss2Graph = new graphicsView();
            ss2Graph.setSs2GraphInfo();
            ss3Graph = new graphicsView();
            ss3Graph.setSs3GraphInfo();
            // ssmGraph and fmGraph are the only views built with the argument 9; all the others
            // use the parameterless constructor.
            ssmGraph = new graphicsView(9);
            ssmGraph.setSsmGraphInfo();
            f0Graph = new graphicsView();
            f0Graph.setF0GraphInfo();
            f1Graph = new graphicsView();
            f1Graph.setF1GraphInfo();
            f2Graph = new graphicsView();
            f2Graph.setF2GraphInfo();
            f3Graph = new graphicsView();
            f3Graph.setF3GraphInfo();
            f4Graph = new graphicsView();
            f4Graph.setF4GraphInfo();
            f5Graph = new graphicsView();
            f5Graph.setF5GraphInfo();
            f6Graph = new graphicsView();
            f6Graph.setF6GraphInfo();
            f7Graph = new graphicsView();
            f7Graph.setF7GraphInfo();
            fmGraph = new graphicsView(9);
            fmGraph.setFMGraphInfo();
            kcGraph = new graphicsView();
            kcGraph.setKCGraphInfo();
            b1Graph = new graphicsView();
            b1Graph.setB1GraphInfo();
            b2Graph = new graphicsView();
            b2Graph.setB2GraphInfo();

            // toolbar images (play = 2, pause = 3, open = 5)
            toolStrip_main.ImageList = imageList_forToolBarBtn;
            // The ImageList is assigned before any ImageIndex, because an index resolves against
            // the owning strip's list. Neither play/pause button gets an index here.
            toolStrip_player.ImageList = imageList_forToolBarBtn;
            toolStripButton_record.ImageIndex = 0;
            toolStripButton_stopRecord.ImageIndex = 1;
            toolStripButton_logFile.ImageIndex = 5;
            toolStripButton_playbackFile.ImageIndex = 5;
            // Stop reuses image 1, the same image as Stop Record.
            toolStripButton_stop.ImageIndex = 1;
            toolStripButton_fastForward.ImageIndex = 4;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is false on the finalizer path; then only base cleanup runs, because
            // managed objects may already be finalized.
            if( disposing )
            {
                if (components != null) 
                {
                    // Also disposes the dialogs the constructor added, so their handles go with
                    // this form.
                    components.Dispose();
                }
            }
            // Must run on both paths, so the form releases its own window handle.
            base.Dispose( disposing );
        }

        #region InitializeComponent stuff

        /// <summary>
        /// Designer-generated layout code. It creates components first so that mainMenu1, the
        /// timers and the image list register with it. Panel BeginInit and SuspendLayout calls
        /// batch the setup, which ends with EndInit, ResumeLayout and PerformLayout. It makes the
        /// form a maximized MDI container and hooks Load, Closing and MdiChildActivate. Designer
        /// edits regenerate this method, so hand changes belong in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_navView));
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem_mainFile = new System.Windows.Forms.MenuItem();
            this.menuItem_logFile = new System.Windows.Forms.MenuItem();
            this.menuItem_startLogging = new System.Windows.Forms.MenuItem();
            this.menuItem_stopLogging = new System.Windows.Forms.MenuItem();
            this.menuItem_spacerFile1 = new System.Windows.Forms.MenuItem();
            this.menuItem_playbackFile = new System.Windows.Forms.MenuItem();
            this.menuItem_spacerFile2 = new System.Windows.Forms.MenuItem();
            this.menuItem_exit = new System.Windows.Forms.MenuItem();
            this.menuItem1_mainView = new System.Windows.Forms.MenuItem();
            this.menuItem_msgView = new System.Windows.Forms.MenuItem();
            this.menuItem_rawDataConsole = new System.Windows.Forms.MenuItem();
            this.menuItem_spacerView1 = new System.Windows.Forms.MenuItem();
            this.menuItem_graphViews = new System.Windows.Forms.MenuItem();
            this.menuItem_spacerView2 = new System.Windows.Forms.MenuItem();
            this.menuItem_horizon = new System.Windows.Forms.MenuItem();
            this.menuItem_compass = new System.Windows.Forms.MenuItem();
            this.menuItem_packetStatistics = new System.Windows.Forms.MenuItem();
            this.menuItem_dataStats = new System.Windows.Forms.MenuItem();
            this.menuItem_mainSetup = new System.Windows.Forms.MenuItem();
            this.menuItem_port = new System.Windows.Forms.MenuItem();
            this.menuItem_options = new System.Windows.Forms.MenuItem();
            this.menuItem_mainConfig = new System.Windows.Forms.MenuItem();
            this.menuItem_unitConfig = new System.Windows.Forms.MenuItem();
            this.mnuMagAlign = new System.Windows.Forms.MenuItem();
            this.menuItem_printConfig = new System.Windows.Forms.MenuItem();
            this.menuItem_upgradeFirmware = new System.Windows.Forms.MenuItem();
            this.menuItem_mainWindow = new System.Windows.Forms.MenuItem();
            this.menuItem_tileVert = new System.Windows.Forms.MenuItem();
            this.menuItem_tileHoriz = new System.Windows.Forms.MenuItem();
            this.menuItem_cascade = new System.Windows.Forms.MenuItem();
            this.menuItem_spacerWindow1 = new System.Windows.Forms.MenuItem();
            this.menuItem_close = new System.Windows.Forms.MenuItem();
            this.menuItem_closeAll = new System.Windows.Forms.MenuItem();
            this.menuItem_mainFactory = new System.Windows.Forms.MenuItem();
            this.menuItem_readConfig = new System.Windows.Forms.MenuItem();
            this.menuItem_loadConfig = new System.Windows.Forms.MenuItem();
            this.menuItem_spacerFactory1 = new System.Windows.Forms.MenuItem();
            this.menuItem_ManageFactoryCfgs = new System.Windows.Forms.MenuItem();
            this.menuItem_loadCalibration = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem_fields = new System.Windows.Forms.MenuItem();
            this.menuItem_eeprom = new System.Windows.Forms.MenuItem();
            this.menuItem_debug = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem_factoryUnitsCounts = new System.Windows.Forms.MenuItem();
            this.menuItem_factoryUnitsVolts = new System.Windows.Forms.MenuItem();
            this.menuItem_mainHelp = new System.Windows.Forms.MenuItem();
            this.menuItem_helpProtocol = new System.Windows.Forms.MenuItem();
            this.menuItem_helpAbout = new System.Windows.Forms.MenuItem();
            this.statusBar_main = new System.Windows.Forms.StatusBar();
            this.statusBarPanel_port = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel_baud = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel_unitStatus = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel_packetRate = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel_serialNum = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel_versionSt = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel_connectedTime = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel_playback = new System.Windows.Forms.StatusBarPanel();
            this.guiUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.autoBaudTimer = new System.Windows.Forms.Timer(this.components);
            this.imageList_forToolBarBtn = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip_main = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_record = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_stopRecord = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_logFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel_logFileName = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel_mode = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox_mode = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_playOrPauseLive = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel_playbackFileName = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox_LogSection = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.liveMenuSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.playbackMenuSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_player = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_playbackFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_playOrPause = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_fastForward = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel_ffSpeed = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTrackBar_playback = new GARVEZA.NavView.ToolStripTrackBar();
            this.toolStripLabel_sliderValue = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_baud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_unitStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_packetRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_serialNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_versionSt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_connectedTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_playback)).BeginInit();
            this.toolStrip_main.SuspendLayout();
            this.toolStrip_player.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_mainFile,
            this.menuItem1_mainView,
            this.menuItem_mainSetup,
            this.menuItem_mainConfig,
            this.menuItem_mainWindow,
            this.menuItem_mainFactory,
            this.menuItem_mainHelp});
            // 
            // menuItem_mainFile
            // 
            this.menuItem_mainFile.Index = 0;
            this.menuItem_mainFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_logFile,
            this.menuItem_startLogging,
            this.menuItem_stopLogging,
            this.menuItem_spacerFile1,
            this.menuItem_playbackFile,
            this.menuItem_spacerFile2,
            this.menuItem_exit});
            this.menuItem_mainFile.Text = "File";
            // 
            // menuItem_logFile
            // 
            this.menuItem_logFile.Index = 0;
            this.menuItem_logFile.Text = "Log To File...";
            this.menuItem_logFile.Click += new System.EventHandler(this.menuItem_logFile_Click);
            // 
            // menuItem_startLogging
            // 
            this.menuItem_startLogging.Enabled = false;
            this.menuItem_startLogging.Index = 1;
            this.menuItem_startLogging.Text = "Start Logging";
            this.menuItem_startLogging.Click += new System.EventHandler(this.menuItem_startLogging_Click);
            // 
            // menuItem_stopLogging
            // 
            this.menuItem_stopLogging.Enabled = false;
            this.menuItem_stopLogging.Index = 2;
            this.menuItem_stopLogging.Text = "Stop Logging";
            this.menuItem_stopLogging.Click += new System.EventHandler(this.menuItem_stopLogging_Click);
            // 
            // menuItem_spacerFile1
            // 
            this.menuItem_spacerFile1.Index = 3;
            this.menuItem_spacerFile1.Text = "-";
            // 
            // menuItem_playbackFile
            // 
            this.menuItem_playbackFile.Index = 4;
            this.menuItem_playbackFile.Text = "Playback File...";
            this.menuItem_playbackFile.Click += new System.EventHandler(this.menuItem_playbackFile_Click);
            // 
            // menuItem_spacerFile2
            // 
            this.menuItem_spacerFile2.Index = 5;
            this.menuItem_spacerFile2.Text = "-";
            // 
            // menuItem_exit
            // 
            this.menuItem_exit.Index = 6;
            this.menuItem_exit.Text = "Exit";
            this.menuItem_exit.Click += new System.EventHandler(this.menuItem_exit_Click);
            // 
            // menuItem1_mainView
            // 
            this.menuItem1_mainView.Index = 1;
            this.menuItem1_mainView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_msgView,
            this.menuItem_rawDataConsole,
            this.menuItem_spacerView1,
            this.menuItem_graphViews,
            this.menuItem_spacerView2,
            this.menuItem_horizon,
            this.menuItem_compass,
            this.menuItem_packetStatistics,
            this.menuItem_dataStats});
            this.menuItem1_mainView.Text = "View";
            // 
            // menuItem_msgView
            // 
            this.menuItem_msgView.Index = 0;
            this.menuItem_msgView.Text = "Message View";
            this.menuItem_msgView.Click += new System.EventHandler(this.menuItem_msgView_Click);
            // 
            // menuItem_rawDataConsole
            // 
            this.menuItem_rawDataConsole.Index = 1;
            this.menuItem_rawDataConsole.Text = "Raw Data Console";
            this.menuItem_rawDataConsole.Click += new System.EventHandler(this.menuItem_rawDataConsole_Click);
            // 
            // menuItem_spacerView1
            // 
            this.menuItem_spacerView1.Index = 2;
            this.menuItem_spacerView1.Text = "-";
            // 
            // menuItem_graphViews
            // 
            this.menuItem_graphViews.Index = 3;
            this.menuItem_graphViews.RadioCheck = true;
            this.menuItem_graphViews.Text = "Graph (default packet)";
            this.menuItem_graphViews.Click += new System.EventHandler(this.menuView_graph2D_Click);
            // 
            // menuItem_spacerView2
            // 
            this.menuItem_spacerView2.Index = 4;
            this.menuItem_spacerView2.Text = "-";
            // 
            // menuItem_horizon
            // 
            this.menuItem_horizon.Index = 5;
            this.menuItem_horizon.Text = "Horizon View";
            this.menuItem_horizon.Click += new System.EventHandler(this.menuItem_horizon_Click);
            // 
            // menuItem_compass
            // 
            this.menuItem_compass.Index = 6;
            this.menuItem_compass.Text = "Compass View";
            this.menuItem_compass.Click += new System.EventHandler(this.menuItem_compass_Click);
            // 
            // menuItem_packetStatistics
            // 
            this.menuItem_packetStatistics.Index = 7;
            this.menuItem_packetStatistics.Text = "Packet Statistics";
            this.menuItem_packetStatistics.Click += new System.EventHandler(this.menuItem_packetStats_Click);
            // 
            // menuItem_dataStats
            // 
            this.menuItem_dataStats.Index = 8;
            this.menuItem_dataStats.Text = "Data Statistics";
            this.menuItem_dataStats.Visible = false;
            this.menuItem_dataStats.Click += new System.EventHandler(this.menuItem_dataStats_Click);
            // 
            // menuItem_mainSetup
            // 
            this.menuItem_mainSetup.Index = 2;
            this.menuItem_mainSetup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_port,
            this.menuItem_options});
            this.menuItem_mainSetup.Text = "Setup";
            // 
            // menuItem_port
            // 
            this.menuItem_port.Index = 0;
            this.menuItem_port.Text = "Port...";
            this.menuItem_port.Click += new System.EventHandler(this.menuItem_port_Click);
            // 
            // menuItem_options
            // 
            this.menuItem_options.Index = 1;
            this.menuItem_options.Text = "NavView Options...";
            this.menuItem_options.Visible = false;
            this.menuItem_options.Click += new System.EventHandler(this.menuItem_options_Click);
            // 
            // menuItem_mainConfig
            // 
            this.menuItem_mainConfig.Index = 3;
            this.menuItem_mainConfig.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_unitConfig,
            this.mnuMagAlign,
            this.menuItem_printConfig,
            this.menuItem_upgradeFirmware});
            this.menuItem_mainConfig.Text = "Configuration";
            // 
            // menuItem_unitConfig
            // 
            this.menuItem_unitConfig.Index = 0;
            this.menuItem_unitConfig.Text = "Unit Configuration...";
            this.menuItem_unitConfig.Click += new System.EventHandler(this.menuItem_unitConfig_Click);
            // 
            // mnuMagAlign
            // 
            this.mnuMagAlign.Index = 1;
            this.mnuMagAlign.Text = "Mag Alignment...";
            this.mnuMagAlign.Click += new System.EventHandler(this.mnuMagAlign_Click);
            // 
            // menuItem_printConfig
            // 
            this.menuItem_printConfig.Index = 2;
            this.menuItem_printConfig.Text = "Print Configuration...";
            this.menuItem_printConfig.Click += new System.EventHandler(this.menuItem_readConfig_Click);
            // 
            // menuItem_upgradeFirmware
            // 
            this.menuItem_upgradeFirmware.Index = 3;
            this.menuItem_upgradeFirmware.Text = "Upgrade Firmware";
            this.menuItem_upgradeFirmware.Click += new System.EventHandler(this.menuItem_upgradeFirmware_Click);
            // 
            // menuItem_mainWindow
            // 
            this.menuItem_mainWindow.Index = 4;
            this.menuItem_mainWindow.MdiList = true;
            this.menuItem_mainWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_tileVert,
            this.menuItem_tileHoriz,
            this.menuItem_cascade,
            this.menuItem_spacerWindow1,
            this.menuItem_close,
            this.menuItem_closeAll});
            this.menuItem_mainWindow.Text = "Window";
            // 
            // menuItem_tileVert
            // 
            this.menuItem_tileVert.Enabled = false;
            this.menuItem_tileVert.Index = 0;
            this.menuItem_tileVert.Text = "Tile Vertically";
            this.menuItem_tileVert.Click += new System.EventHandler(this.menuItem_arrange_Click);
            // 
            // menuItem_tileHoriz
            // 
            this.menuItem_tileHoriz.Enabled = false;
            this.menuItem_tileHoriz.Index = 1;
            this.menuItem_tileHoriz.Text = "Tile Horizontally";
            this.menuItem_tileHoriz.Click += new System.EventHandler(this.menuItem_arrange_Click);
            // 
            // menuItem_cascade
            // 
            this.menuItem_cascade.Enabled = false;
            this.menuItem_cascade.Index = 2;
            this.menuItem_cascade.Text = "Cascade";
            this.menuItem_cascade.Click += new System.EventHandler(this.menuItem_arrange_Click);
            // 
            // menuItem_spacerWindow1
            // 
            this.menuItem_spacerWindow1.Index = 3;
            this.menuItem_spacerWindow1.Text = "-";
            // 
            // menuItem_close
            // 
            this.menuItem_close.Enabled = false;
            this.menuItem_close.Index = 4;
            this.menuItem_close.Text = "Close";
            this.menuItem_close.Click += new System.EventHandler(this.menuItem_close_Click);
            // 
            // menuItem_closeAll
            // 
            this.menuItem_closeAll.Enabled = false;
            this.menuItem_closeAll.Index = 5;
            this.menuItem_closeAll.Text = "Close All";
            this.menuItem_closeAll.Click += new System.EventHandler(this.menuItem_closeAll_Click);
            // 
            // menuItem_mainFactory
            // 
            this.menuItem_mainFactory.Index = 5;
            this.menuItem_mainFactory.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_readConfig,
            this.menuItem_loadConfig,
            this.menuItem_spacerFactory1,
            this.menuItem_ManageFactoryCfgs,
            this.menuItem_loadCalibration,
            this.menuItem1,
            this.menuItem_fields,
            this.menuItem_eeprom,
            this.menuItem_debug,
            this.menuItem3,
            this.menuItem_factoryUnitsCounts,
            this.menuItem_factoryUnitsVolts});
            this.menuItem_mainFactory.Text = "Factory";
            this.menuItem_mainFactory.Visible = false;
            // 
            // menuItem_readConfig
            // 
            this.menuItem_readConfig.Index = 0;
            this.menuItem_readConfig.Text = "Read Unit Configuration...";
            this.menuItem_readConfig.Click += new System.EventHandler(this.menuItem_readConfig_Click);
            // 
            // menuItem_loadConfig
            // 
            this.menuItem_loadConfig.Index = 1;
            this.menuItem_loadConfig.Text = "Load Unit Configuration...";
            this.menuItem_loadConfig.Click += new System.EventHandler(this.menuItem_loadConfig_Click);
            // 
            // menuItem_spacerFactory1
            // 
            this.menuItem_spacerFactory1.Index = 2;
            this.menuItem_spacerFactory1.Text = "-";
            // 
            // menuItem_ManageFactoryCfgs
            // 
            this.menuItem_ManageFactoryCfgs.Index = 3;
            this.menuItem_ManageFactoryCfgs.Text = "Manage/Load Factory Configurations(Advanced)...";
            this.menuItem_ManageFactoryCfgs.Click += new System.EventHandler(this.menuItem_ManageFactoryCfgs_Click);
            // 
            // menuItem_loadCalibration
            // 
            this.menuItem_loadCalibration.Index = 4;
            this.menuItem_loadCalibration.Text = "Load Calibration Data (Advanced)...";
            this.menuItem_loadCalibration.Click += new System.EventHandler(this.menuItem_loadCalibration_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 5;
            this.menuItem1.Text = "-";
            // 
            // menuItem_fields
            // 
            this.menuItem_fields.Index = 6;
            this.menuItem_fields.Text = "Field Settings (Advanced)...";
            this.menuItem_fields.Click += new System.EventHandler(this.menuItem_fields_Click);
            // 
            // menuItem_eeprom
            // 
            this.menuItem_eeprom.Index = 7;
            this.menuItem_eeprom.Text = "EEPROM Settings (Advanced)...";
            this.menuItem_eeprom.Click += new System.EventHandler(this.menuItem_eeprom_Click);
            // 
            // menuItem_debug
            // 
            this.menuItem_debug.Index = 8;
            this.menuItem_debug.Text = "Debug...";
            this.menuItem_debug.Click += new System.EventHandler(this.menuItem_debug_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 9;
            this.menuItem3.Text = "-";
            // 
            // menuItem_factoryUnitsCounts
            // 
            this.menuItem_factoryUnitsCounts.Index = 10;
            this.menuItem_factoryUnitsCounts.Text = "Display units in Counts";
            this.menuItem_factoryUnitsCounts.Click += new System.EventHandler(this.menuItem_factoryUnits_Click);
            // 
            // menuItem_factoryUnitsVolts
            // 
            this.menuItem_factoryUnitsVolts.Checked = true;
            this.menuItem_factoryUnitsVolts.Index = 11;
            this.menuItem_factoryUnitsVolts.Text = "Display units in Volts";
            this.menuItem_factoryUnitsVolts.Click += new System.EventHandler(this.menuItem_factoryUnits_Click);
            // 
            // menuItem_mainHelp
            // 
            this.menuItem_mainHelp.Index = 6;
            this.menuItem_mainHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_helpProtocol,
            this.menuItem_helpAbout});
            this.menuItem_mainHelp.Text = "Help";
            // 
            // menuItem_helpProtocol
            // 
            this.menuItem_helpProtocol.Index = 0;
            this.menuItem_helpProtocol.Text = "Messaging Protocol Help";
            this.menuItem_helpProtocol.Visible = false;
            // 
            // menuItem_helpAbout
            // 
            this.menuItem_helpAbout.Index = 1;
            this.menuItem_helpAbout.Text = "About NavView...";
            this.menuItem_helpAbout.Click += new System.EventHandler(this.menuItem_helpAbout_Click);
            // 
            // statusBar_main
            // 
            this.statusBar_main.CausesValidation = false;
            this.statusBar_main.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBar_main.Location = new System.Drawing.Point(0, 411);
            this.statusBar_main.Name = "statusBar_main";
            this.statusBar_main.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel_port,
            this.statusBarPanel_baud,
            this.statusBarPanel_unitStatus,
            this.statusBarPanel_packetRate,
            this.statusBarPanel_serialNum,
            this.statusBarPanel_versionSt,
            this.statusBarPanel_connectedTime,
            this.statusBarPanel_playback});
            this.statusBar_main.ShowPanels = true;
            this.statusBar_main.Size = new System.Drawing.Size(804, 26);
            this.statusBar_main.SizingGrip = false;
            this.statusBar_main.TabIndex = 3;
            this.statusBar_main.Text = "Not Connected";
            this.statusBar_main.DrawItem += new System.Windows.Forms.StatusBarDrawItemEventHandler(this.statusBar_main_DrawItem);
            // 
            // statusBarPanel_port
            // 
            this.statusBarPanel_port.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.statusBarPanel_port.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel_port.Name = "statusBarPanel_port";
            this.statusBarPanel_port.Text = "<port>";
            this.statusBarPanel_port.ToolTipText = "serial COM Port";
            this.statusBarPanel_port.Width = 47;
            // 
            // statusBarPanel_baud
            // 
            this.statusBarPanel_baud.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.statusBarPanel_baud.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel_baud.Name = "statusBarPanel_baud";
            this.statusBarPanel_baud.Text = "<baud>";
            this.statusBarPanel_baud.ToolTipText = "Baud Rate";
            this.statusBarPanel_baud.Width = 70;
            // 
            // statusBarPanel_unitStatus
            // 
            this.statusBarPanel_unitStatus.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.statusBarPanel_unitStatus.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel_unitStatus.Name = "statusBarPanel_unitStatus";
            this.statusBarPanel_unitStatus.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.statusBarPanel_unitStatus.Text = "<connection State>";
            this.statusBarPanel_unitStatus.ToolTipText = "Unit status";
            this.statusBarPanel_unitStatus.Width = 120;
            // 
            // statusBarPanel_packetRate
            // 
            this.statusBarPanel_packetRate.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusBarPanel_packetRate.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel_packetRate.Name = "statusBarPanel_packetRate";
            this.statusBarPanel_packetRate.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.statusBarPanel_packetRate.Text = "<packet rate>";
            this.statusBarPanel_packetRate.ToolTipText = "packet rate";
            this.statusBarPanel_packetRate.Width = 85;
            // 
            // statusBarPanel_serialNum
            // 
            this.statusBarPanel_serialNum.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.statusBarPanel_serialNum.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusBarPanel_serialNum.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel_serialNum.Name = "statusBarPanel_serialNum";
            this.statusBarPanel_serialNum.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.statusBarPanel_serialNum.Text = "<serialNum>";
            this.statusBarPanel_serialNum.ToolTipText = "serial number";
            this.statusBarPanel_serialNum.Width = 77;
            // 
            // statusBarPanel_versionSt
            // 
            this.statusBarPanel_versionSt.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.statusBarPanel_versionSt.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusBarPanel_versionSt.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel_versionSt.Name = "statusBarPanel_versionSt";
            this.statusBarPanel_versionSt.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.statusBarPanel_versionSt.ToolTipText = "version string";
            this.statusBarPanel_versionSt.Width = 10;
            // 
            // statusBarPanel_connectedTime
            // 
            this.statusBarPanel_connectedTime.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.statusBarPanel_connectedTime.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanel_connectedTime.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel_connectedTime.Name = "statusBarPanel_connectedTime";
            this.statusBarPanel_connectedTime.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.statusBarPanel_connectedTime.ToolTipText = "Time since connected";
            this.statusBarPanel_connectedTime.Width = 359;
            // 
            // statusBarPanel_playback
            // 
            this.statusBarPanel_playback.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.statusBarPanel_playback.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusBarPanel_playback.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel_playback.Name = "statusBarPanel_playback";
            this.statusBarPanel_playback.Text = "LIVE";
            this.statusBarPanel_playback.ToolTipText = "Playback/LIVE Mode";
            this.statusBarPanel_playback.Width = 36;
            // 
            // guiUpdateTimer
            // 
            this.guiUpdateTimer.Tick += new System.EventHandler(this.guiUpdateTimer_Tick);
            // 
            // autoBaudTimer
            // 
            this.autoBaudTimer.Enabled = true;
            this.autoBaudTimer.Interval = 3000;
            this.autoBaudTimer.Tick += new System.EventHandler(this.autoBaudTimer_Tick);
            // 
            // imageList_forToolBarBtn
            // 
            this.imageList_forToolBarBtn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_forToolBarBtn.ImageStream")));
            this.imageList_forToolBarBtn.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_forToolBarBtn.Images.SetKeyName(0, "");
            this.imageList_forToolBarBtn.Images.SetKeyName(1, "");
            this.imageList_forToolBarBtn.Images.SetKeyName(2, "");
            this.imageList_forToolBarBtn.Images.SetKeyName(3, "");
            this.imageList_forToolBarBtn.Images.SetKeyName(4, "");
            this.imageList_forToolBarBtn.Images.SetKeyName(5, "open.gif");
            // 
            // toolStrip_main
            // 
            this.toolStrip_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_record,
            this.toolStripButton_stopRecord,
            this.toolStripButton_logFile,
            this.toolStripLabel_logFileName,
            this.toolStripSeparator3,
            this.toolStripLabel_mode,
            this.toolStripComboBox_mode,
            this.toolStripSeparator1,
            this.toolStripButton_playOrPauseLive});
            this.toolStrip_main.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_main.Name = "toolStrip_main";
            this.toolStrip_main.Size = new System.Drawing.Size(804, 25);
            this.toolStrip_main.TabIndex = 7;
            this.toolStrip_main.Text = "toolStrip";
            this.toolStrip_main.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_main_ItemClicked);
            // 
            // toolStripButton_record
            // 
            this.toolStripButton_record.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_record.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_record.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_record.Name = "toolStripButton_record";
            this.toolStripButton_record.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_record.Text = "toolStripButton_record";
            this.toolStripButton_record.ToolTipText = "Record";
            // 
            // toolStripButton_stopRecord
            // 
            this.toolStripButton_stopRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_stopRecord.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_stopRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_stopRecord.Name = "toolStripButton_stopRecord";
            this.toolStripButton_stopRecord.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_stopRecord.Text = "toolStripButton_stopRecord";
            this.toolStripButton_stopRecord.ToolTipText = "Stop Record";
            // 
            // toolStripButton_logFile
            // 
            this.toolStripButton_logFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_logFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_logFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_logFile.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripButton_logFile.Name = "toolStripButton_logFile";
            this.toolStripButton_logFile.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_logFile.ToolTipText = "Log File";
            this.toolStripButton_logFile.Click += new System.EventHandler(this.toolStripButton_logFile_Click);
            // 
            // toolStripLabel_logFileName
            // 
            this.toolStripLabel_logFileName.Name = "toolStripLabel_logFileName";
            this.toolStripLabel_logFileName.Size = new System.Drawing.Size(60, 22);
            this.toolStripLabel_logFileName.Text = "Log File: ";
            this.toolStripLabel_logFileName.ToolTipText = "Log file name";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel_mode
            // 
            this.toolStripLabel_mode.Name = "toolStripLabel_mode";
            this.toolStripLabel_mode.Size = new System.Drawing.Size(82, 22);
            this.toolStripLabel_mode.Text = "Data Source:";
            // 
            // toolStripComboBox_mode
            // 
            this.toolStripComboBox_mode.AutoSize = false;
            this.toolStripComboBox_mode.AutoToolTip = true;
            this.toolStripComboBox_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox_mode.Items.AddRange(new object[] {
            "LIVE Mode (from DMU)",
            "Playback Mode (from File)"});
            this.toolStripComboBox_mode.Name = "toolStripComboBox_mode";
            this.toolStripComboBox_mode.Size = new System.Drawing.Size(210, 25);
            this.toolStripComboBox_mode.ToolTipText = "Select Data Source";
            this.toolStripComboBox_mode.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_mode_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_playOrPauseLive
            // 
            this.toolStripButton_playOrPauseLive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_playOrPauseLive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_playOrPauseLive.Name = "toolStripButton_playOrPauseLive";
            this.toolStripButton_playOrPauseLive.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_playOrPauseLive.Text = "toolStripButton1";
            this.toolStripButton_playOrPauseLive.ToolTipText = "Pause";
            // 
            // toolStripLabel_playbackFileName
            // 
            this.toolStripLabel_playbackFileName.Name = "toolStripLabel_playbackFileName";
            this.toolStripLabel_playbackFileName.Size = new System.Drawing.Size(89, 26);
            this.toolStripLabel_playbackFileName.Text = "Playback File: ";
            this.toolStripLabel_playbackFileName.ToolTipText = "Playback File Name";
            // 
            // toolStripComboBox_LogSection
            // 
            this.toolStripComboBox_LogSection.AutoToolTip = true;
            this.toolStripComboBox_LogSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox_LogSection.Name = "toolStripComboBox_LogSection";
            this.toolStripComboBox_LogSection.Size = new System.Drawing.Size(150, 29);
            this.toolStripComboBox_LogSection.ToolTipText = "Log file section to play";
            this.toolStripComboBox_LogSection.Visible = false;
            this.toolStripComboBox_LogSection.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_LogSection_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
            // 
            // liveMenuSelection
            // 
            this.liveMenuSelection.Name = "liveMenuSelection";
            this.liveMenuSelection.Size = new System.Drawing.Size(156, 22);
            this.liveMenuSelection.Text = "LIVE mode";
            // 
            // playbackMenuSelection
            // 
            this.playbackMenuSelection.Name = "playbackMenuSelection";
            this.playbackMenuSelection.Size = new System.Drawing.Size(156, 22);
            this.playbackMenuSelection.Text = "Playback Mode";
            // 
            // toolStrip_player
            // 
            this.toolStrip_player.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_playbackFile,
            this.toolStripLabel_playbackFileName,
            this.toolStripComboBox_LogSection,
            this.toolStripSeparator2,
            this.toolStripButton_playOrPause,
            this.toolStripButton_stop,
            this.toolStripButton_fastForward,
            this.toolStripLabel_ffSpeed,
            this.toolStripSeparator4,
            this.toolStripTrackBar_playback,
            this.toolStripLabel_sliderValue});
            this.toolStrip_player.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip_player.Location = new System.Drawing.Point(0, 25);
            this.toolStrip_player.Name = "toolStrip_player";
            this.toolStrip_player.Size = new System.Drawing.Size(804, 29);
            this.toolStrip_player.TabIndex = 5;
            this.toolStrip_player.Text = "toolStrip1";
            this.toolStrip_player.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_player_ItemClicked);
            // 
            // toolStripButton_playbackFile
            // 
            this.toolStripButton_playbackFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton_playbackFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_playbackFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_playbackFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_playbackFile.Name = "toolStripButton_playbackFile";
            this.toolStripButton_playbackFile.Size = new System.Drawing.Size(23, 26);
            this.toolStripButton_playbackFile.ToolTipText = "Playback File";
            this.toolStripButton_playbackFile.Click += new System.EventHandler(this.toolStripButton_playbackFile_Click);
            // 
            // toolStripButton_playOrPause
            // 
            this.toolStripButton_playOrPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_playOrPause.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_playOrPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_playOrPause.Name = "toolStripButton_playOrPause";
            this.toolStripButton_playOrPause.Size = new System.Drawing.Size(23, 26);
            this.toolStripButton_playOrPause.Text = "toolStripButton_playOrPause";
            this.toolStripButton_playOrPause.ToolTipText = "Pause";
            // 
            // toolStripButton_stop
            // 
            this.toolStripButton_stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_stop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_stop.Name = "toolStripButton_stop";
            this.toolStripButton_stop.Size = new System.Drawing.Size(23, 26);
            this.toolStripButton_stop.Text = "toolStripButton_stop";
            this.toolStripButton_stop.ToolTipText = "Stop";
            // 
            // toolStripButton_fastForward
            // 
            this.toolStripButton_fastForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_fastForward.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_fastForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_fastForward.Name = "toolStripButton_fastForward";
            this.toolStripButton_fastForward.Size = new System.Drawing.Size(23, 26);
            this.toolStripButton_fastForward.Text = "toolStripButton_fastForward";
            this.toolStripButton_fastForward.ToolTipText = "Fast forward";
            // 
            // toolStripLabel_ffSpeed
            // 
            this.toolStripLabel_ffSpeed.ActiveLinkColor = System.Drawing.Color.Black;
            this.toolStripLabel_ffSpeed.AutoSize = false;
            this.toolStripLabel_ffSpeed.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabel_ffSpeed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_ffSpeed.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel_ffSpeed.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel_ffSpeed.Name = "toolStripLabel_ffSpeed";
            this.toolStripLabel_ffSpeed.Size = new System.Drawing.Size(30, 22);
            this.toolStripLabel_ffSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_ffSpeed.ToolTipText = "Fast Forward";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Margin = new System.Windows.Forms.Padding(5, 0, 10, 0);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 29);
            // 
            // toolStripTrackBar_playback
            // 
            this.toolStripTrackBar_playback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolStripTrackBar_playback.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripTrackBar_playback.Maximum = 100;
            this.toolStripTrackBar_playback.Minimum = 0;
            this.toolStripTrackBar_playback.Name = "toolStripTrackBar_playback";
            this.toolStripTrackBar_playback.Size = new System.Drawing.Size(124, 26);
            this.toolStripTrackBar_playback.tickFrequency = 10;
            this.toolStripTrackBar_playback.ToolTipText = "playback start time";
            this.toolStripTrackBar_playback.Scroll += new System.EventHandler(this.toolStripTrackBar_playback_Scroll);
            // 
            // toolStripLabel_sliderValue
            // 
            this.toolStripLabel_sliderValue.Name = "toolStripLabel_sliderValue";
            this.toolStripLabel_sliderValue.Size = new System.Drawing.Size(0, 26);
            // 
            // Form_navView
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(804, 437);
            this.Controls.Add(this.toolStrip_player);
            this.Controls.Add(this.toolStrip_main);
            this.Controls.Add(this.statusBar_main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this.mainMenu1;
            this.Name = "Form_navView";
            this.Text = "NAV-VIEW";
            this.TransparencyKey = System.Drawing.Color.Purple;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_navView_Closing);
            this.Load += new System.EventHandler(this.Form_navView_Load);
            this.MdiChildActivate += new System.EventHandler(this.Form_navView_MdiChildActivate);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_baud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_unitStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_packetRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_serialNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_versionSt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_connectedTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_playback)).EndInit();
            this.toolStrip_main.ResumeLayout(false);
            this.toolStrip_main.PerformLayout();
            this.toolStrip_player.ResumeLayout(false);
            this.toolStrip_player.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
