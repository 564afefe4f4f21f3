/*
 * Shows a window with a tree of receive packet types and command/response entries on the left, and
 * puts the user control for the selected entry into a right-hand panel. The constructor builds the
 * tree and pairs each generic packet view with its engineering-units control through
 * setEngUnitCtl. updatePacketData hands each non-empty packet queue to its view and recolors the
 * node of the streaming packet type. That node is found by getNodeOfCurPacketType, which also
 * stores the unit info that highlightNode reads. updateAvailablePackets rebuilds the receive
 * branch from the product configuration, and closing the window hides it so showMsgViewWindow can
 * bring the same instance back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;

using Garveza;
using Garveza.packetLib;
using NavGUI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using NationalInstruments;

namespace GARVEZA.NavView
{
    /// <summary>
    /// form that shows received data packets and the command/response controls.
    /// </summary>
    public  class messageViewForm
        : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu NVConfigMainMenu;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Splitter splitter3;

        /// <summary>
        /// Background for nodes that are not the streaming packet type; getNodeOfCurPacketType
        /// resets every receive node to this color, and highlightNode uses it while disconnected.
        /// </summary>
        private Color nodeColorNormal = System.Drawing.Color.White;
        /// <summary>
        /// Background highlightNode gives the streaming packet type node while bakupUnitInfo
        /// reports a connected unit.
        /// </summary>
        private Color nodeColorHighlight = System.Drawing.Color.LightGreen;
        /// <summary>
        /// Starts as a new instance so highlightNode can read connected before
        /// getNodeOfCurPacketType first runs; each later call to getNodeOfCurPacketType replaces it
        /// with the caller's object.
        /// </summary>
        private navViewApp.unitInfoClass bakupUnitInfo = new navViewApp.unitInfoClass();
        /// <summary>
        /// null until getNodeOfCurPacketType finds the node of the streaming type; while it is
        /// null, setSelectedRxNodeToCurPacketType selects the first receive leaf.
        /// </summary>
        private TreeNode currentPacketTypeNode = null;
        /// <summary>
        /// Root 0 is the receive packet branch and root 1 the command branch;
        /// updateTreeViewAvailPackets, getNodeOfCurPacketType and setSelectedRxNodeToCurPacketType
        /// all index Nodes[0] directly.
        /// </summary>
        private System.Windows.Forms.TreeView tvwSelector;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Command controls are created in the constructor and shown as they are, without a generic
        /// wrapper.
        /// </summary>
        public GARVEZA.NavView.messageViewUserControls.PingCtl PingControl;
        public GARVEZA.NavView.messageViewUserControls.EchoCtl EchoControl;
        public GARVEZA.NavView.messageViewUserControls.FieldCtl FieldControl;
        public GARVEZA.NavView.messageViewUserControls.GetPacketCtl GetPacketControl;
        public GARVEZA.NavView.messageViewUserControls.ResetCtl ResetControl;
        public GARVEZA.NavView.messageViewUserControls.IdPacketCtl idEngData;
        /// <summary>
        /// Each receive type has a generic view, which is what gets shown and updated, and a
        /// type-specific control that the generic view holds.
        /// </summary>
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl idControl;
        public GARVEZA.NavView.messageViewUserControls.versionDataPacketCtl versEngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl versControl;
        public GARVEZA.NavView.messageViewUserControls.VersionAllDataPacketCtl versEngAllData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl versAllControl;
        public GARVEZA.NavView.messageViewUserControls.kernelCpuPacketCtl kcEngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl kcControl;
        public GARVEZA.NavView.messageViewUserControls.kernelTasksPacketCtl ktEngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl ktControl;
        public GARVEZA.NavView.messageViewUserControls.kernelSemaphoresPacketCtl ksEngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl ksControl;
        public GARVEZA.NavView.messageViewUserControls.Angle0PacketCtl a0EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl angle0Control;
        public GARVEZA.NavView.messageViewUserControls.Angle1PacketCtl a1EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl angle1Control;
        public GARVEZA.NavView.messageViewUserControls.Angle2PacketCtl a2EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl angle2Control;
        public GARVEZA.NavView.messageViewUserControls.Angle3PacketCtl a3EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl angle3Control;
        public GARVEZA.NavView.messageViewUserControls.Angle4PacketCtl a4EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl angle4Control;
        public GARVEZA.NavView.messageViewUserControls.Angle5PacketCtl a5EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl angle5Control;
        public GARVEZA.NavView.messageViewUserControls.Angle6PacketCtl a6EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl angle6Control;
        public GARVEZA.NavView.messageViewUserControls.Angle7PacketCtl a7EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl angle7Control;
        public GARVEZA.NavView.messageViewUserControls.AngleUPacketCtl aUEngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl angleUControl;
        public GARVEZA.NavView.messageViewUserControls.ScaledSensor0PacketCtl ss0EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl ss0Control;
        public GARVEZA.NavView.messageViewUserControls.ScaledSensor1PacketCtl ss1EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl ss1Control;
        public GARVEZA.NavView.messageViewUserControls.ScaledSensor2PacketCtl ss2EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl ss2Control;
        public GARVEZA.NavView.messageViewUserControls.ScaledSensor3PacketCtl ss3EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl ss3Control;
        public GARVEZA.NavView.messageViewUserControls.ScaledSensorMPacketCtl ssmEngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl ssmControl;
        public GARVEZA.NavView.messageViewUserControls.Nav0PacketCtl nav0EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl nav0Control;
        public GARVEZA.NavView.messageViewUserControls.Nav1PacketCtl nav1EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl nav1Control;
        public GARVEZA.NavView.messageViewUserControls.Factory0PacketCtl f0EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl f0Control;
        public GARVEZA.NavView.messageViewUserControls.Factory1PacketCtl f1EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl f1Control;
        public GARVEZA.NavView.messageViewUserControls.Factory2PacketCtl f2EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl f2Control;
        public GARVEZA.NavView.messageViewUserControls.Factory3PacketCtl f3EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl f3Control;
        public GARVEZA.NavView.messageViewUserControls.Factory4PacketCtl f4EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl f4Control;
        public GARVEZA.NavView.messageViewUserControls.Factory5PacketCtl f5EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl f5Control;
        public GARVEZA.NavView.messageViewUserControls.Factory6PacketCtl f6EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl f6Control;
        public GARVEZA.NavView.messageViewUserControls.Factory7PacketCtl f7EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl f7Control;
        public GARVEZA.NavView.messageViewUserControls.FactoryMPacketCtl fmEngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl fmControl;
        public GARVEZA.NavView.messageViewUserControls.Test0PacketCtl t0EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl t0Control;
        public GARVEZA.NavView.messageViewUserControls.Test1PacketCtl t1EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl t1Control;
        public GARVEZA.NavView.messageViewUserControls.B1PacketCtl b1EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl b1Control;
        public GARVEZA.NavView.messageViewUserControls.B2PacketCtl b2EngData;
        public GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl b2Control;
        public GARVEZA.NavView.messageViewUserControls.UserPacketCtl u1Control;
        public GARVEZA.NavView.messageViewUserControls.UserPacketCtl u2Control;
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.Panel PluginPanel;

        public delegate void statusBarDelegate(string statusBarPanel, string displayText);
        public delegate void displayDelegate(string displayText);

        /// construct the message view form
        public messageViewForm()
        {
            // Must run first, because tvwSelector and the panels are created inside it and the
            // node additions below would fail on a null tree.
            InitializeComponent();

            // Default receive list; each text has to equal a case label in
            // AddPacketUserCtlToViewPane, and updateAvailablePackets replaces this whole list with
            // names derived from the configuration.
            TreeNode[] recPackets = new TreeNode[] {
                                                           new TreeNode("ANGLE0"),
                                                           new TreeNode("ANGLE1"),
                                                           new TreeNode("ANGLE2"),
                                                           new TreeNode("ANGLE3"),
                                                           new TreeNode("ANGLE4"),
                                                           new TreeNode("ANGLE5"),
                                                           new TreeNode("ANGLE6"),
                                                           new TreeNode("ANGLE7"), 
                                                           new TreeNode("ANGLEU"),
                                                           new TreeNode("SCALED_SENSOR0"),
                                                           new TreeNode("SCALED_SENSOR1"),
                                                           new TreeNode("SCALED_SENSOR2"),
                                                           new TreeNode("SCALED_SENSOR3"),
                                                           new TreeNode("NAV0"),
                                                           new TreeNode("NAV1"),
                                                           new TreeNode("TEST0"),
                                                           new TreeNode("TEST1"),
                                                           new TreeNode("FACTORY_RAW0"),
                                                           new TreeNode("FACTORY_RAW1"),
                                                           new TreeNode("FACTORY_RAW2"),
                                                           new TreeNode("FACTORY_RAW3"),
                                                           new TreeNode("FACTORY_RAW4"),
                                                           new TreeNode("FACTORY_RAW5"),
                                                           new TreeNode("FACTORY_RAW6"),
                                                           new TreeNode("FACTORY_RAW7"),
                                                           new TreeNode("ID"),
                                                           new TreeNode("VERSION_DATA"),
                                                           new TreeNode("VERSION_ALLDATA"),
                                                           new TreeNode("KERNEL_CPU"),
                                                           new TreeNode("KERNEL_TASKS"),
                                                           new TreeNode("KERNEL_SEMAPHORES"), 
                                                           new TreeNode("B1"),
                                                           new TreeNode("B2") 
                                                       };

            // These texts are also matched exactly by AddPacketUserCtlToViewPane, so renaming one
            // here needs the same change to its case label.
            TreeNode[] cmdPackets = new TreeNode[] { new TreeNode("Ping"),
                                                             new TreeNode("Echo"),
                                                             new TreeNode("Get Packet"),
                                                             new TreeNode("Get/Set Fields"),
                                                             new TreeNode("Reset") };
            // Added first so it becomes Nodes[0], the branch the other methods rebuild, search and
            // select from.
            tvwSelector.Nodes.Add(new TreeNode("Receive Data Packets", recPackets));
            tvwSelector.Nodes.Add(new TreeNode("Command/Response", cmdPackets));


            // The type control is passed to the generic view with setEngUnitCtl; updatePacketData
            // later calls UpdateDisplay on the generic view, not on the type control.
            idControl = new GARVEZA.NavView.messageViewUserControls.msgViewGenericCtl();
            idEngData = new GARVEZA.NavView.messageViewUserControls.IdPacketCtl();
            idControl.setEngUnitCtl(idEngData);

            versControl = new messageViewUserControls.msgViewGenericCtl();
            versEngData = new GARVEZA.NavView.messageViewUserControls.versionDataPacketCtl();
            versControl.setEngUnitCtl(versEngData);

            versAllControl = new messageViewUserControls.msgViewGenericCtl();
            versEngAllData = new GARVEZA.NavView.messageViewUserControls.VersionAllDataPacketCtl(); 
            versAllControl.setEngUnitCtl(versEngAllData);

            kcControl = new messageViewUserControls.msgViewGenericCtl();
            kcEngData = new GARVEZA.NavView.messageViewUserControls.kernelCpuPacketCtl();
            kcControl.setEngUnitCtl(kcEngData);

            ktControl = new messageViewUserControls.msgViewGenericCtl();
            ktEngData = new GARVEZA.NavView.messageViewUserControls.kernelTasksPacketCtl();
            ktControl.setEngUnitCtl(ktEngData);

            ksControl = new messageViewUserControls.msgViewGenericCtl();
            ksEngData = new GARVEZA.NavView.messageViewUserControls.kernelSemaphoresPacketCtl();
            ksControl.setEngUnitCtl(ksEngData);

            angle0Control = new messageViewUserControls.msgViewGenericCtl();
            a0EngData = new GARVEZA.NavView.messageViewUserControls.Angle0PacketCtl();
            angle0Control.setEngUnitCtl(a0EngData);

            angle1Control = new messageViewUserControls.msgViewGenericCtl();
            a1EngData = new GARVEZA.NavView.messageViewUserControls.Angle1PacketCtl();
            angle1Control.setEngUnitCtl(a1EngData);

            angle2Control = new messageViewUserControls.msgViewGenericCtl();
            a2EngData = new GARVEZA.NavView.messageViewUserControls.Angle2PacketCtl();
            angle2Control.setEngUnitCtl(a2EngData);

            angle3Control = new messageViewUserControls.msgViewGenericCtl();
            a3EngData = new GARVEZA.NavView.messageViewUserControls.Angle3PacketCtl();
            angle3Control.setEngUnitCtl(a3EngData);

            angle4Control = new messageViewUserControls.msgViewGenericCtl();
            a4EngData = new GARVEZA.NavView.messageViewUserControls.Angle4PacketCtl();
            angle4Control.setEngUnitCtl(a4EngData);

            angle5Control = new messageViewUserControls.msgViewGenericCtl();
            a5EngData = new GARVEZA.NavView.messageViewUserControls.Angle5PacketCtl();
            angle5Control.setEngUnitCtl(a5EngData);

            angle6Control = new messageViewUserControls.msgViewGenericCtl();
            a6EngData = new GARVEZA.NavView.messageViewUserControls.Angle6PacketCtl();
            angle6Control.setEngUnitCtl(a6EngData);

            angle7Control = new messageViewUserControls.msgViewGenericCtl();
            a7EngData = new GARVEZA.NavView.messageViewUserControls.Angle7PacketCtl();
            angle7Control.setEngUnitCtl(a7EngData);

            angleUControl = new messageViewUserControls.msgViewGenericCtl();
            aUEngData = new GARVEZA.NavView.messageViewUserControls.AngleUPacketCtl();
            angleUControl.setEngUnitCtl(aUEngData);

            nav0Control = new messageViewUserControls.msgViewGenericCtl();
            nav0EngData = new GARVEZA.NavView.messageViewUserControls.Nav0PacketCtl();
            nav0Control.setEngUnitCtl(nav0EngData);

            nav1Control = new messageViewUserControls.msgViewGenericCtl();
            nav1EngData = new GARVEZA.NavView.messageViewUserControls.Nav1PacketCtl();
            nav1Control.setEngUnitCtl(nav1EngData);

            ss0Control = new messageViewUserControls.msgViewGenericCtl();
            ss0EngData = new GARVEZA.NavView.messageViewUserControls.ScaledSensor0PacketCtl();
            ss0Control.setEngUnitCtl(ss0EngData);

            ss1Control = new messageViewUserControls.msgViewGenericCtl();
            ss1EngData = new GARVEZA.NavView.messageViewUserControls.ScaledSensor1PacketCtl();
            ss1Control.setEngUnitCtl(ss1EngData);


            ss2Control = new messageViewUserControls.msgViewGenericCtl();
            ss2EngData = new GARVEZA.NavView.messageViewUserControls.ScaledSensor2PacketCtl();
            ss2Control.setEngUnitCtl(ss2EngData);


            ss3Control = new messageViewUserControls.msgViewGenericCtl();
            ss3EngData = new GARVEZA.NavView.messageViewUserControls.ScaledSensor3PacketCtl();
            ss3Control.setEngUnitCtl(ss3EngData);


            // The default tree has no SCALED_SENSORM node, so this view can only be picked once
            // the receive branch holds a node with that exact text; its queue is still passed on
            // by updatePacketData.
            ssmControl = new messageViewUserControls.msgViewGenericCtl();
            ssmEngData = new GARVEZA.NavView.messageViewUserControls.ScaledSensorMPacketCtl();
            ssmControl.setEngUnitCtl(ssmEngData);


            f0Control = new messageViewUserControls.msgViewGenericCtl();
            f0EngData = new GARVEZA.NavView.messageViewUserControls.Factory0PacketCtl();
            f0Control.setEngUnitCtl(f0EngData);

            f1Control = new messageViewUserControls.msgViewGenericCtl();
            f1EngData = new GARVEZA.NavView.messageViewUserControls.Factory1PacketCtl();
            f1Control.setEngUnitCtl(f1EngData);

            f2Control = new messageViewUserControls.msgViewGenericCtl();
            f2EngData = new GARVEZA.NavView.messageViewUserControls.Factory2PacketCtl();
            f2Control.setEngUnitCtl(f2EngData);


            f3Control = new messageViewUserControls.msgViewGenericCtl();
            f3EngData = new GARVEZA.NavView.messageViewUserControls.Factory3PacketCtl();
            f3Control.setEngUnitCtl(f3EngData);


            f4Control = new messageViewUserControls.msgViewGenericCtl();
            f4EngData = new GARVEZA.NavView.messageViewUserControls.Factory4PacketCtl();
            f4Control.setEngUnitCtl(f4EngData);


            f5Control = new messageViewUserControls.msgViewGenericCtl();
            f5EngData = new GARVEZA.NavView.messageViewUserControls.Factory5PacketCtl();
            f5Control.setEngUnitCtl(f5EngData);


            f6Control = new messageViewUserControls.msgViewGenericCtl();
            f6EngData = new GARVEZA.NavView.messageViewUserControls.Factory6PacketCtl();
            f6Control.setEngUnitCtl(f6EngData);


            f7Control = new messageViewUserControls.msgViewGenericCtl();
            f7EngData = new GARVEZA.NavView.messageViewUserControls.Factory7PacketCtl();
            f7Control.setEngUnitCtl(f7EngData);


            // The same holds for FACTORY_RAWM: no node in the default list, but it keeps a case
            // label and a queue update.
            fmControl = new messageViewUserControls.msgViewGenericCtl();
            fmEngData = new GARVEZA.NavView.messageViewUserControls.FactoryMPacketCtl();
            fmControl.setEngUnitCtl(fmEngData);


            t0Control = new messageViewUserControls.msgViewGenericCtl();
            t0EngData = new GARVEZA.NavView.messageViewUserControls.Test0PacketCtl();
            t0Control.setEngUnitCtl(t0EngData);


            t1Control = new messageViewUserControls.msgViewGenericCtl();
            t1EngData = new GARVEZA.NavView.messageViewUserControls.Test1PacketCtl();
            t1Control.setEngUnitCtl(t1EngData);

            b1Control = new messageViewUserControls.msgViewGenericCtl();
            b1EngData = new GARVEZA.NavView.messageViewUserControls.B1PacketCtl();
            b1Control.setEngUnitCtl(b1EngData);

            b2Control = new messageViewUserControls.msgViewGenericCtl();
            b2EngData = new GARVEZA.NavView.messageViewUserControls.B2PacketCtl();
            b2Control.setEngUnitCtl(b2EngData);


            // Created once and reused; GetPacketControl and FieldControl also receive the packet
            // list in updateAvailablePackets, and GetPacketControl serves double-click requests.
            PingControl = new messageViewUserControls.PingCtl();
            EchoControl = new messageViewUserControls.EchoCtl();
            FieldControl = new messageViewUserControls.FieldCtl();
            GetPacketControl = new messageViewUserControls.GetPacketCtl();
            ResetControl = new messageViewUserControls.ResetCtl();

            // Opens both branches so every leaf is visible; the tree is built with Scrollable off.
            tvwSelector.ExpandAll();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not from a finalizer, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cancelling the close keeps the instance and all its controls alive, so showMsgViewWindow
        /// can show it again, and updatePacketData skips its work while Visible is false.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            //cancel close of form      
            e.Cancel = true;
            //hide the form  
            this.Visible = false;
            // Called after setting Cancel, so Closing subscribers see the close as already
            // cancelled.
            base.OnClosing(e);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for designer support - do not alter
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(messageViewForm));
            this.NVConfigMainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvwSelector = new System.Windows.Forms.TreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.PluginPanel = new System.Windows.Forms.Panel();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.PluginPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.tvwSelector);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2, 2, 1, 2);
            this.panel1.Size = new System.Drawing.Size(192, 553);
            this.panel1.TabIndex = 2;
            // 
            // tvwSelector
            // 
            this.tvwSelector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvwSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwSelector.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvwSelector.FullRowSelect = true;
            this.tvwSelector.HideSelection = false;
            this.tvwSelector.HotTracking = true;
            this.tvwSelector.Location = new System.Drawing.Point(2, 2);
            this.tvwSelector.Name = "tvwSelector";
            this.tvwSelector.Scrollable = false;
            this.tvwSelector.Size = new System.Drawing.Size(189, 549);
            this.tvwSelector.TabIndex = 0;
            this.tvwSelector.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwSelector_AfterSelect);
            this.tvwSelector.DoubleClick += new System.EventHandler(this.tvwSelector_DoubleClick);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.splitter1.Location = new System.Drawing.Point(192, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 553);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.PluginPanel);
            this.panel2.Controls.Add(this.splitter3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(193, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.panel2.Size = new System.Drawing.Size(671, 553);
            this.panel2.TabIndex = 5;
            // 
            // PluginPanel
            // 
            this.PluginPanel.AutoScroll = true;
            this.PluginPanel.BackColor = System.Drawing.SystemColors.Control;
            this.PluginPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PluginPanel.Controls.Add(this.splitter4);
            this.PluginPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PluginPanel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PluginPanel.Location = new System.Drawing.Point(0, 2);
            this.PluginPanel.Name = "PluginPanel";
            this.PluginPanel.Size = new System.Drawing.Size(669, 547);
            this.PluginPanel.TabIndex = 4;
            // 
            // splitter4
            // 
            this.splitter4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.splitter4.Location = new System.Drawing.Point(0, 0);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(4, 545);
            this.splitter4.TabIndex = 0;
            this.splitter4.TabStop = false;
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter3.Location = new System.Drawing.Point(0, 549);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(669, 2);
            this.splitter3.TabIndex = 3;
            this.splitter3.TabStop = false;
            // 
            // messageViewForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(864, 553);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.NVConfigMainMenu;
            this.MinimumSize = new System.Drawing.Size(240, 215);
            this.Name = "messageViewForm";
            this.Text = "Message View";
            this.Load += new System.EventHandler(this.ConfigFrm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.PluginPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// this unhides or restores the window: a minimized window is restored,
        /// a hidden window is shown.
        /// </summary>
        public void showMsgViewWindow()
        {
            //It appears that a window in the MinimizedState still causes problems
            //when the framework shuts down and in taking the form from 
            //hidden to restored without showing.
            if (WindowState == FormWindowState.Minimized)
            {          
                //have to restore first before hiding
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                // A minimized window is only set back to Normal here; Show is not called on this
                // path.
                return;
            }

            //if hidden, show it now
            if (!this.Visible)
            {
                // Showing makes Visible true again, so updatePacketData resumes passing queues on.
                Show();
            }
        }
       
        //updates data object for display on user control,
        //each packet type control is updated when its queue holds data.
        public void updatePacketData(navViewData.packetQueueCollection pQueues)
        {
            // While hidden, nothing is highlighted and no queue is handed to any control by this
            // method.
            if (!this.Visible)
                return;

            //update the UI of current packet type
            highlightNode();

            //update the message list here.
            if (pQueues.id_queue.Count > 0)
                idControl.UpdateDisplay(pQueues.id_queue);
            // The same test repeats for every queue: a view gets UpdateDisplay only when its queue
            // has entries, for example with only a0_queue holding 3 items, angle0Control alone is
            // updated; views are updated whether or not they are the one now in PluginPanel.
            if (pQueues.vers_queue.Count > 0)
                versControl.UpdateDisplay(pQueues.vers_queue);
            if (pQueues.versall_queue.Count > 0)
                versAllControl.UpdateDisplay(pQueues.versall_queue);
            if (pQueues.kc_queue.Count > 0)
                kcControl.UpdateDisplay(pQueues.kc_queue);
            if (pQueues.kt_queue.Count > 0)
                ktControl.UpdateDisplay(pQueues.kt_queue);
            if (pQueues.ks_queue.Count > 0)
                ksControl.UpdateDisplay(pQueues.ks_queue);
            if (pQueues.a0_queue.Count > 0)
                angle0Control.UpdateDisplay(pQueues.a0_queue);
            if (pQueues.a1_queue.Count > 0)
                angle1Control.UpdateDisplay(pQueues.a1_queue);
            if (pQueues.a2_queue.Count > 0)
                angle2Control.UpdateDisplay(pQueues.a2_queue);
            if (pQueues.a3_queue.Count > 0)
                angle3Control.UpdateDisplay(pQueues.a3_queue);
            if (pQueues.a4_queue.Count > 0)
                angle4Control.UpdateDisplay(pQueues.a4_queue);
            if (pQueues.a5_queue.Count > 0)
                angle5Control.UpdateDisplay(pQueues.a5_queue);
            if (pQueues.a6_queue.Count > 0)
                angle6Control.UpdateDisplay(pQueues.a6_queue);
            if (pQueues.a7_queue.Count > 0)
                angle7Control.UpdateDisplay(pQueues.a7_queue);
            if (pQueues.aU_queue.Count > 0)
                angleUControl.UpdateDisplay(pQueues.aU_queue);
            if (pQueues.ss0_queue.Count > 0)
                ss0Control.UpdateDisplay(pQueues.ss0_queue);
            if (pQueues.ss1_queue.Count > 0)
                ss1Control.UpdateDisplay(pQueues.ss1_queue);
            if (pQueues.ss2_queue.Count > 0)
                ss2Control.UpdateDisplay(pQueues.ss2_queue);
            if (pQueues.ss3_queue.Count > 0)
                ss3Control.UpdateDisplay(pQueues.ss3_queue);
            // Updated like the others even though the default tree has no node that shows this
            // view.
            if (pQueues.ssm_queue.Count > 0)
                ssmControl.UpdateDisplay(pQueues.ssm_queue);
            if (pQueues.nav0_queue.Count > 0)
                nav0Control.UpdateDisplay(pQueues.nav0_queue);
            if (pQueues.nav1_queue.Count > 0)
                nav1Control.UpdateDisplay(pQueues.nav1_queue);
            if (pQueues.f0_queue.Count > 0)
                f0Control.UpdateDisplay(pQueues.f0_queue);
            if (pQueues.f1_queue.Count > 0)
                f1Control.UpdateDisplay(pQueues.f1_queue);
            if (pQueues.f2_queue.Count > 0)
                f2Control.UpdateDisplay(pQueues.f2_queue);
            if (pQueues.f3_queue.Count > 0)
                f3Control.UpdateDisplay(pQueues.f3_queue);
            if (pQueues.f4_queue.Count > 0)
                f4Control.UpdateDisplay(pQueues.f4_queue);
            if (pQueues.f5_queue.Count > 0)
                f5Control.UpdateDisplay(pQueues.f5_queue);
            if (pQueues.f6_queue.Count > 0)
                f6Control.UpdateDisplay(pQueues.f6_queue);
            if (pQueues.f7_queue.Count > 0)
                f7Control.UpdateDisplay(pQueues.f7_queue);
            if (pQueues.fm_queue.Count > 0)
                fmControl.UpdateDisplay(pQueues.fm_queue);
            if (pQueues.t0_queue.Count > 0)
                t0Control.UpdateDisplay(pQueues.t0_queue);
            if (pQueues.t1_queue.Count > 0)
                t1Control.UpdateDisplay(pQueues.t1_queue);
            if (pQueues.b1_queue.Count > 0)
                b1Control.UpdateDisplay(pQueues.b1_queue);
            // Last pairing; a new packet type needs a queue test here, a view in the constructor,
            // a case label and a tree name that matches it.
            if (pQueues.b2_queue.Count > 0)
                b2Control.UpdateDisplay(pQueues.b2_queue);
        }

        /// <summary>
        /// Gives the same supported-packet array to the tree, GetPacketControl and FieldControl, so
        /// all three list the same types.
        /// </summary>
        public void updateAvailablePackets(productConfigFields prodConf)
        {
            // Reads from the product configuration which continuous packet types are supported.
            garvezaPacketEnum[] packetList = fieldFunctions.getContPacketTypesSupported(prodConf);
            updateTreeViewAvailPackets(packetList);
            GetPacketControl.updateAvailPackets(packetList);
            FieldControl.updateAvailPackets(packetList);
        }          


        /// <summary>
        /// While disabled, the tree takes no clicks, so neither the selection nor a double-click
        /// can change the panel or request a packet; the panel keeps its current control.
        /// </summary>
        public void enableTreeView(bool enable)
        {
            this.tvwSelector.Enabled = enable;
        }


        #endregion

        #region User Methods
        /// <summary>
        /// Rebuilds the receive branch from packetList and keeps the streaming packet type
        /// highlighted when a node of the same name is still present.
        /// </summary>
        private void updateTreeViewAvailPackets(garvezaPacketEnum[] packetList)
        {
            // The text is saved before Clear because the old node objects leave the tree; matching
            // by name then finds the new node that stands for the same type.
            string oldSelection = (currentPacketTypeNode == null) ? "" : currentPacketTypeNode.Text;

            // Only the receive branch is cleared; the command branch at index 1 is kept.
            tvwSelector.Nodes[0].Nodes.Clear();

            // With a null list the receive branch stays empty and nothing is highlighted.
            if (packetList == null)
                return;

            for (int i = 0; i < packetList.Length; i++)
            {
                // Names come from packetTypeEnumToString, so they must match the case labels in
                // AddPacketUserCtlToViewPane for the node to show a view.
                tvwSelector.Nodes[0].Nodes.Add(navViewLib.packetTypeEnumToString(packetList[i]));

                // The branch was emptied and is filled in order, so index i is the node just
                // added; with 3 packets the nodes are 0, 1 and 2.
                TreeNode nt = tvwSelector.Nodes[0].Nodes[i];

                if (nt.Text == oldSelection)
                {
                    // Points the field at the new node with the old name and colors it right away,
                    // using the last stored unit info.
                    currentPacketTypeNode = nt;
                    highlightNode();
                }
            }
        }


        //used to add additional parent packet format controls for packet data view
        private void tvwSelector_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            //this stops the program from misbehaving as a result of
            //changing the selection causing the event to occur as we make a change to the tree
            if (tvwSelector.SelectedNode.GetNodeCount(false) != 0)
                return;

            // Only a node with no children gets past the check above, so the command root and a
            // filled receive root never reach here; an emptied receive root does, and its text
            // falls to the default case.
            string s = tvwSelector.SelectedNode.Text;
            // The leaf's text is the key that AddPacketUserCtlToViewPane maps to a control.
            AddPacketUserCtlToViewPane(s);
        }


        private void RxSerialHandler(byte[] response, uint length)
        {
        }

  
        private void RxExceptionHandler(System.Exception e)
        {
        }


        /// <summary>
        /// calls user interface polymophic method (or any user control) 
        /// and display some kind of data as defined by the user.
        /// </summary>
        /// <param name="userControlToAdd">User Control that inherent from UserControl</param>		
        public void DisplayRxPacketPlugin(System.Windows.Forms.UserControl userControlToAdd)
        {
            // Any exception while swapping controls is caught and dropped, so a failed swap shows
            // no error.
            try
            {
                // Layout of the form and panel is suspended, so the clear, add and dock below are
                // laid out once when resumed.
                SuspendLayout();
                PluginPanel.SuspendLayout();

                // Removes whatever the panel held, including the designer's splitter;
                // Controls.Clear does not dispose them, so a view removed here can be added again
                // later.
                PluginPanel.Controls.Clear();
                // The font is set on every display, so it overrides any font the control had.
                userControlToAdd.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));

                userControlToAdd.Location = new System.Drawing.Point(0, 0);
                userControlToAdd.TabIndex = 0;
                // Only one control is in the panel after this, because it was cleared just above.
                PluginPanel.Controls.Add(userControlToAdd);
                // Docking to Fill makes the control take the whole panel, which scrolls through
                // AutoScroll.
                userControlToAdd.Dock = DockStyle.Fill;

                PluginPanel.ResumeLayout();
                ResumeLayout();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps an exact node text to one of the form's control instances and shows it; the same
        /// instance is reused each time, so its state stays from one selection to the next.
        /// </summary>
        public void AddPacketUserCtlToViewPane(string userSelection)
        {
            System.Windows.Forms.UserControl ctl;

            // Matching is exact and case-sensitive; "ping" would fall to the default case.
            switch (userSelection)
            {
                case "ANGLE0":
                    ctl = angle0Control;
                    break;
                case "ANGLE1":
                    ctl = angle1Control;
                    break;
                case "ANGLE2":
                    ctl = angle2Control;
                    break;
                case "ANGLE3":
                    ctl = angle3Control;
                    break;
                case "ANGLE4":
                    ctl = angle4Control;
                    break;
                case "ANGLE5":
                    ctl = angle5Control;
                    break;
                case "ANGLE6":
                    ctl = angle6Control;
                    break;
                case "ANGLE7":
                    ctl = angle7Control;
                    break;
                case "ANGLEU":
                    ctl = angleUControl;
                    break;
                case "SCALED_SENSOR0":
                    ctl = ss0Control;
                    break;
                case "SCALED_SENSOR1":
                    ctl = ss1Control;
                    break;
                case "SCALED_SENSOR2":
                    ctl = ss2Control;
                    break;
                case "SCALED_SENSOR3":
                    ctl = ss3Control;
                    break;
                // No node in the default tree uses this text.
                case "SCALED_SENSORM":
                    ctl = ssmControl;
                    break;
                case "NAV0":
                    ctl = nav0Control;
                    break;
                case "NAV1":
                    ctl = nav1Control;
                    break;
                case "FACTORY_RAW0":
                    ctl = f0Control;
                    break;
                case "FACTORY_RAW1":
                    ctl = f1Control;
                    break;
                case "FACTORY_RAW2":
                    ctl = f2Control;
                    break;
                case "FACTORY_RAW3":
                    ctl = f3Control;
                    break;
                case "FACTORY_RAW4":
                    ctl = f4Control;
                    break;
                case "FACTORY_RAW5":
                    ctl = f5Control;
                    break;
                case "FACTORY_RAW6":
                    ctl = f6Control;
                    break;
                case "FACTORY_RAW7":
                    ctl = f7Control;
                    break;
                // No node in the default tree uses this text either.
                case "FACTORY_RAWM":
                    ctl = fmControl;
                    break;
                case "TEST0":
                    ctl = t0Control;
                    break;
                case "TEST1":
                    ctl = t1Control;
                    break;
                case "ID":
                    ctl = idControl;
                    break;
                case "VERSION_DATA":
                    ctl = versControl;
                    break;
                case "VERSION_ALLDATA":
                    ctl = versAllControl;
                    break;
                case "KERNEL_CPU":
                    ctl = kcControl;
                    break;
                case "KERNEL_TASKS":
                    ctl = ktControl;
                    break;
                case "KERNEL_SEMAPHORES":
                    ctl = ksControl;
                    break;
                case "B1":
                    ctl = b1Control;
                    break;
                case "B2":
                    ctl = b2Control;
                    break;
                case "Ping":
                    ctl = PingControl;
                    break;
                case "Echo":
                    ctl = EchoControl;
                    break;
                case "Get Packet":
                    ctl = GetPacketControl;
                    break;
                case "Get/Set Fields":
                    ctl = FieldControl;
                    break;
                case "Reset":
                    ctl = ResetControl;
                    break;
                // Neither text appears among the nodes built in the constructor.
                case "User 1":
                    ctl = u1Control;
                    break;
                case "User 2":
                    ctl = u2Control;
                    break;
                default:
                    // An unknown text shows a message box and returns, leaving the panel as it
                    // was.
                    System.Windows.Forms.MessageBox.Show("User View undefined");
                    return;
            }

            // Reached only after a case above has set ctl.
            DisplayRxPacketPlugin(ctl);
        }

        /// <summary>
        /// Setting SelectedNode raises AfterSelect, which shows the matching view for a leaf.
        /// </summary>
        public void setSelectedRxNodeToCurPacketType()
        {
            // With no streaming type found yet, the first receive leaf is chosen instead.
            if (currentPacketTypeNode == null)
            {
                // Guards against an empty tree or an empty receive branch, as after
                // updateAvailablePackets with a null list.
                if (tvwSelector.Nodes.Count > 0 && tvwSelector.Nodes[0].Nodes.Count > 0)
                {
                    tvwSelector.SelectedNode = tvwSelector.Nodes[0].Nodes[0];
                }
            }
            else
                tvwSelector.SelectedNode = currentPacketTypeNode;
        }

        /// Form Code
        private void ConfigFrm_Load(object sender, System.EventArgs e)
        {
            // Runs when the form first loads, so the panel opens on the streaming type's view or
            // on the first receive leaf.
            setSelectedRxNodeToCurPacketType();
        }

        /// <summary>
        /// Stores the unit info for highlightNode and points currentPacketTypeNode at the receive
        /// node whose text equals the name of contPacketType.
        /// </summary>
        public void getNodeOfCurPacketType(navViewApp.unitInfoClass tempUnitInfo)
        {
            // Kept by reference, so highlightNode reads the caller's current connected value.
            bakupUnitInfo = tempUnitInfo;
            // Requires the receive branch at index 0 to exist.
            System.Windows.Forms.TreeNodeCollection tn = tvwSelector.Nodes[0].Nodes;

            if (tn == null)
                return;

            // Walks the receive leaves only, not the command branch.
            System.Collections.IEnumerator tnenum = tn.GetEnumerator();

            while (tnenum.MoveNext())
            {
                // Every leaf is reset to the normal color here, the old highlight included;
                // highlightNode colors the found node again on the next updatePacketData.
                TreeNode t = (TreeNode)tnenum.Current;

                //revert color of all other nodes to white
                if (t.BackColor != nodeColorNormal)
                    t.BackColor = nodeColorNormal;

                //find node for user's current packet selection
                if (t.Text == navViewLib.packetTypeEnumToString(tempUnitInfo.contPacketType))
                    currentPacketTypeNode = t;
            }
        }

        /// <summary>
        /// Recolors only the streaming type node, from the connected flag of the last stored unit
        /// info.
        /// </summary>
        private void highlightNode()
        {
            // Nothing to color until getNodeOfCurPacketType has found a node.
            if (currentPacketTypeNode == null)
                return;

            //no point in highlighting if not connected
            if (bakupUnitInfo.connected)
            {
                // Color is set only when it differs from the target.
                if (currentPacketTypeNode.BackColor != nodeColorHighlight)
                    currentPacketTypeNode.BackColor = nodeColorHighlight;
            }
            else
            {
                // When disconnected the node gets the normal color, so a node highlighted earlier
                // loses its green.
                if (currentPacketTypeNode.BackColor != nodeColorNormal)
                    currentPacketTypeNode.BackColor = nodeColorNormal;
            }
        }

        /// <summary>
        /// A double-click asks GetPacketControl to fetch the selected packet type now.
        /// </summary>
        private void tvwSelector_DoubleClick(object sender, EventArgs e)
        {
            // Returns when nothing is selected, so no text is read from a null node.
            if (tvwSelector.SelectedNode == null)
                return;
            // Whatever text is selected is passed on, whether a receive leaf, a command entry or a
            // root.
            string packetType = tvwSelector.SelectedNode.Text;
            GetPacketControl.getPacketNow(packetType);
        }
        #endregion
    }
}
