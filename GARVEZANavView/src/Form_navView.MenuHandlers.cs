using System;
using System.IO.Ports;
using System.Windows.Forms;

using Garveza.packetLib;
using GARVEZA.Serial;


namespace GARVEZA.NavView
{
    /// <summary>
    /// Summary description for Form_navView.
    /// </summary>
    public partial class Form_navView : System.Windows.Forms.Form
    {
        #region Event Handlers

        /// <summary>
        /// Stores the index even when no log is loaded; the plots are redrawn only when sections
        /// exist. Any exception is swallowed.
        /// </summary>
        private void toolStripComboBox_LogSection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                playData.selectedLogSection = toolStripComboBox_LogSection.SelectedIndex;
                if (playData.numberLogSections > 0)
                {
                    // Update the plots to reflect the selected log section.
                    navViewDisplayPlaybackLogSection();
                }
            }
            catch { }
        }

        private void menuItem_playbackFile_Click(object sender, System.EventArgs e)
        {
            openPlaybackDlg();
        }

        private void toolStrip_main_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == toolStripButton_record)
            {
                navViewStartLog();
            }
            else if (e.ClickedItem == toolStripButton_stopRecord)
            {
                navViewStopLog();
            }
            else if (e.ClickedItem == toolStripButton_stop)
            {
                playData.playbackStop();
            }
            else if ((e.ClickedItem == toolStripButton_playOrPauseLive) &&
                !playData.playbackEnabled)
            {
                // Live play/pause is ignored while a recorded log is playing back.
                navViewPlayOrPauseLive(liveIsPaused);
            }
        }

        private void toolStripTrackBar_playback_Scroll(object sender, System.EventArgs e)
        {
            try
            {
                // The slider runs 0 to 100 and maps to a fraction of the log, so a value of 25
                // asks for the time stamp a quarter of the way in.
                double selectedTimeStampSec =
                    playData.selectedLogSectionInfo.getTimeStampFromFractionIntoLog(toolStripTrackBar_playback.Value / 100.0);
                toolStripLabel_sliderValue.Text = selectedTimeStampSec.ToString("F3");
            }
            catch { }
        }

        private void menuItem_factoryUnits_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A sender that is not a MenuItem throws here, and the catch swallows it.
                MenuItem curMenuItem = (MenuItem)sender;

                // Any factory-units item other than the volts item selects non-volt units.
                bool newUnitsInVolts = false;
                if (curMenuItem == menuItem_factoryUnitsVolts)
                {
                    newUnitsInVolts = true;
                }

                // Updates only on a real change, so reselecting the current units does nothing.
                if (newUnitsInVolts != navApp.options.factoryUnitsInVolts)
                {
                    navViewUpdateFactoryUnits(newUnitsInVolts);
                }
            }
            catch { }
        }

        /// <summary>
        /// Start-up: opens the saved port (or the first one found), selects LIVE mode, whose
        /// handler restarts the connection and sets up the live display, applies the factory units,
        /// then starts the GUI update timer that drives the command/response checks and every view.
        /// </summary>
        private void Form_navView_Load(object sender, System.EventArgs e)
        {
            System.Collections.ArrayList ports = navApp.usrSettings.GeneratePortList();
            string port = navApp.usrSettings.getComPortFromAppConfig(ports);
            comPortForm.displayComPortlistAndSetComPort(ports, port);

            this.toolStripComboBox_mode.SelectedIndex = 0;

            // The factory views start in the chosen units, the M views in counts.
            navViewUpdateFactoryUnits(navApp.options.factoryUnitsInVolts);

            this.guiUpdateTimer.Start();
        }

        /// <summary>
        /// The window arranging and closing items are enabled only while a child window is open.
        /// </summary>
        private void Form_navView_MdiChildActivate(object sender, System.EventArgs e)
        {
            bool childOpen = (this.ActiveMdiChild != null);

            this.menuItem_tileVert.Enabled = childOpen;
            this.menuItem_tileHoriz.Enabled = childOpen;
            this.menuItem_cascade.Enabled = childOpen;
            this.menuItem_close.Enabled = childOpen;
            this.menuItem_closeAll.Enabled = childOpen;
        }

        private void menuItem_msgView_Click(object sender, System.EventArgs e)
        {
            showModalessWindow(msgView);
        }

        private void menuItem_rawDataConsole_Click(object sender, System.EventArgs e)
        {
            rawDataConsoleForm rawConsole = new rawDataConsoleForm();
            rawConsole.MdiParent = this;
            rawConsole.Show();
        }

        private void menuView_graph2D_Click(object sender, System.EventArgs e)
        {
            // the graph of the continuous packet type, live or of the played-back log section
            if (playData.playbackEnabled && (playData.selectedLogSectionInfo != null))
            {
                navViewUpdateDefaultGraph(playData.selectedLogSectionInfo.playbackUnitInfo);
            }
            else
            {
                navViewUpdateDefaultGraph(navApp.unitInfo);
            }
            defaultGraphWindow.showGraphWindow();
        }

        private void menuItem_horizon_Click(object sender, System.EventArgs e)
        {
            horizonViewForm horizonView = new horizonViewForm();
            horizonView.MdiParent = this;
            horizonView.Show();
        }

        private void menuItem_compass_Click(object sender, System.EventArgs e)
        {
            compassViewForm compassView = new compassViewForm();
            compassView.MdiParent = this;
            compassView.Show();
        }

        private void menuItem_packetStats_Click(object sender, System.EventArgs e)
        {
            showModalessWindow(packetStatsView);
        }

        private void menuItem_dataStats_Click(object sender, System.EventArgs e)
        {
            // A closed modeless window is disposed, so a new one is built before it is shown again.
            if (this.dataStatsWindow.IsDisposed)
                this.dataStatsWindow = new dataStatsForm();

            showModalessWindow(dataStatsWindow);
        }

        private void menuItem_port_Click(object sender, System.EventArgs e)
        {
            comPortForm.displayComPortlist(navApp.usrSettings.GeneratePortList());
            comPortForm.updateCurrentNavSettings(navApp.navComm.comPort, navApp.navComm.baudRate);
            comPortForm.ShowDialog(this);
        }

        private void menuItem_options_Click(object sender, System.EventArgs e)
        {
            // There is no options window: the auto-baud mode is chosen in Setup > Port and the
            // factory units in the Factory menu.
        }

        private void menuItem_unitConfig_Click(object sender, System.EventArgs e)
        {
            // The fields are read while the window opens.
            unitConfigDialog.getAllFields();
            unitConfigDialog.ShowDialog(this);
        }

        /// <summary>
        /// Shared by Configuration > Print Configuration and Factory > Read Unit Configuration;
        /// the sender picks the window style.
        /// </summary>
        private void menuItem_readConfig_Click(object sender, System.EventArgs e)
        {
            if (sender == this.menuItem_printConfig)
            {
                readConfigWindow.setWindowStylePerCaller(FactoryReadForm.factoryReadWindowCallerEnum.menu_printConfiguration);
            }
            else
            {
                readConfigWindow.setWindowStylePerCaller(FactoryReadForm.factoryReadWindowCallerEnum.menu_readUnitConfiguration);
            }
            readConfigWindow.DMUMODEL = DmuModel();
            readConfigWindow.ShowDialog(this);
        }

        /// <summary>
        /// Tile vertically, tile horizontally or cascade, chosen by the sender.
        /// </summary>
        private void menuItem_arrange_Click(object sender, System.EventArgs e)
        {
            if (sender == this.menuItem_tileVert)
            {
                this.LayoutMdi(MdiLayout.TileVertical);
            }
            else if (sender == this.menuItem_tileHoriz)
            {
                this.LayoutMdi(MdiLayout.TileHorizontal);
            }
            else if (sender == this.menuItem_cascade)
            {
                this.LayoutMdi(MdiLayout.Cascade);
            }
        }

        private void menuItem_close_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                this.ActiveMdiChild.Close();
            }
        }

        private void menuItem_closeAll_Click(object sender, System.EventArgs e)
        {
            foreach (Form child in this.MdiChildren)
            {
                child.Close();
            }
        }

        private void menuItem_loadConfig_Click(object sender, System.EventArgs e)
        {
            loadFactoryCfgBasicWindow.ShowDialog(this);
        }

        /// <summary>
        /// Also opened by the basic load window's "Advanced..." button.
        /// </summary>
        private void menuItem_ManageFactoryCfgs_Click(object sender, System.EventArgs e)
        {
            loadConfigWindow.DMUMODEL = DmuModel();
            loadConfigWindow.ShowDialog(this);
        }

        private void menuItem_loadCalibration_Click(object sender, System.EventArgs e)
        {
            // Load and Auto Bias are enabled only for a connected unit of a known architecture.
            loadCaliWindow.updateProductCfgField(navApp.unitInfo.connected, navApp.unitInfo.prodConfig);
            loadCaliWindow.ShowDialog(this);
        }

        private void menuItem_fields_Click(object sender, System.EventArgs e)
        {
            advancedFieldsWindow.ShowDialog(this);
        }

        private void menuItem_eeprom_Click(object sender, System.EventArgs e)
        {
            eepromDialog.ShowDialog(this);
        }

        private void menuItem_debug_Click(object sender, System.EventArgs e)
        {
            showModalessWindow(debugWindow);
        }


        #endregion


        #region Private Methods

        /// <summary>
        /// Show the specified form, restore it if minimized, and give it focus.
        /// </summary>
        private void showModalessWindow(Form curForm)
        {
            if (curForm == null)
            {
                return;
            }

            if (!curForm.Visible)
            {
                curForm.Show();
                // Set after the first Show, so a later Show after hiding keeps the window's
                // current Location.
                curForm.StartPosition = FormStartPosition.Manual;
            }

            if (curForm.WindowState == FormWindowState.Minimized)
            {
                curForm.WindowState = FormWindowState.Normal;
            }
            curForm.Focus();
        }

        private void toolStripButton_logFile_Click(object sender, System.EventArgs e)
        {
            openlogDlg();
        }

        private void toolStripButton_playbackFile_Click(object sender, System.EventArgs e)
        {
            openPlaybackDlg();
        }

        private void menuItem_upgradeFirmware_Click(object sender, System.EventArgs e)
        {
            // A zero baud rate means no unit details are available, so the dialog gets serial 0
            // and "Unknown" instead of the unitInfo values.
            if (navApp.unitInfo.baudRate == 0)
            {
                this.fwUpgrade.serialNum = 0;
                this.fwUpgrade.version = "Unknown";
                this.fwUpgrade.ShowDialog();
                return;
            }

            this.fwUpgrade.serialNum = navApp.unitInfo.serialNum;
            this.fwUpgrade.version = navApp.unitInfo.versionString;
            this.fwUpgrade.ShowDialog();
        }

        /// <summary>
        /// There is no splash window, so there is nothing to close.
        /// </summary>
        private void CloseSplash()
        {
        }

        /// <summary>
        /// Opens the port at the current baud.
        /// </summary>
        public void navViewSerialConnectAndUpdateStatus(string inCommPort)
        {
            this.navViewSerialConnectAndUpdateStatus(inCommPort, navApp.navComm.baudRate);
        }

        /// <summary>
        /// Opens the port and shows it. The unit counts as connected only once auto baud has found
        /// it (navViewUpdateConnectedStatus).
        /// </summary>
        public void navViewSerialConnectAndUpdateStatus(string inCommPort, int inBaud)
        {
            navApp.navComm.navViewCommSerialConnect(inCommPort, inBaud);
            navApp.usrSettings.comPort = inCommPort;

            if (navApp.navComm.connected)
            {
                this.statusBarPanel_unitStatus.Text = "Connecting";
            }
            else
            {
                this.statusBarPanel_unitStatus.Text = "Not Connected";
            }
            this.navViewUpdatePortDisplays();
            this.statusBar_main.Invalidate();
        }

        /// <summary>
        /// Closes the port and shows the unit as disconnected.
        /// </summary>
        public void navViewSerialDisconnectAndUpdateStatus()
        {
            navApp.navComm.navViewCommSerialDisconnect();
            this.navViewUpdateDisconnectedStatus();
        }

        /// <summary>
        /// After a good auto-baud run: the unit is connected, its serial number and version are
        /// shown and the graphs start their time from now.
        /// </summary>
        public void navViewUpdateConnectedStatus()
        {
            navApp.unitInfo.connected = true;
            navApp.unitInfo.unitConnectTime = System.DateTime.Now;
            // A reconnected unit gets its rate and default graph back on the next update.
            navApp.unitInfo.packetRateChanged = true;

            this.statusBarPanel_unitStatus.Text = "Connected";
            this.statusBarPanel_serialNum.Text = "SN: " + navApp.unitInfo.serialNum.ToString();
            this.statusBarPanel_versionSt.Text = navApp.unitInfo.versionString;
            this.navViewUpdatePortDisplays();

            this.navViewResetGraphStartTime();
            this.enableOrDisableMagAlignMenu();
            this.statusBar_main.Invalidate();
        }

        /// <summary>
        /// No unit answers (or the port is closed). A unit that was connected is marked as gone, so
        /// the views are reset once on the next update.
        /// </summary>
        public void navViewUpdateDisconnectedStatus()
        {
            if (navApp.unitInfo.connected)
            {
                navApp.unitInfo.unitWasDisconnected = true;
            }
            navApp.unitInfo.connected = false;

            this.statusBarPanel_unitStatus.Text = "Not Connected";
            this.statusBarPanel_serialNum.Text = "";
            this.statusBarPanel_versionSt.Text = "";
            this.statusBarPanel_packetRate.Text = "";
            this.statusBarPanel_connectedTime.Text = "";
            this.navViewUpdatePortDisplays();

            this.enableOrDisableMagAlignMenu();
            this.statusBar_main.Invalidate();
        }

        /// <summary>
        /// Shows the port and baud in use, here and in the port settings dialog.
        /// </summary>
        public void navViewUpdatePortDisplays()
        {
            this.statusBarPanel_port.Text = navApp.navComm.comPort;
            this.statusBarPanel_baud.Text = navApp.navComm.baudRate.ToString();
            comPortForm.updateCurrentNavSettings(navApp.navComm.comPort, navApp.navComm.baudRate);
        }

        /// <summary>
        /// Closes and reopens the port. The auto-baud timer is restarted; its tick looks for the
        /// unit only in auto baud mode.
        /// </summary>
        private void navViewForceUnitDisconnectAndRestart()
        {
            this.autoBaudTimer.Stop();
            this.navViewSerialDisconnectAndUpdateStatus();
            this.navViewSerialConnectAndUpdateStatus(navApp.navComm.comPort, navApp.navComm.baudRate);
            this.autoBaudTimer.Start();
        }

        /// <summary>
        /// Puts the graph of the unit's continuous packet type in the default graph window, or a
        /// notice when the unit is not connected or its packet type has no graph.
        /// </summary>
        private void navViewUpdateDefaultGraph(navViewApp.unitInfoClass unitInfo)
        {
            graphicsView curGraph = null;

            if (unitInfo.connected)
            {
                switch (unitInfo.contPacketType)
                {
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE0:
                        angle0Graph.setAngle0GraphInfo(unitInfo.prodConfig);
                        curGraph = angle0Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE1:
                        angle1Graph.setAngle1GraphInfo(unitInfo.prodConfig);
                        curGraph = angle1Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE2:
                        angle2Graph.setAngle2GraphInfo(unitInfo.prodConfig);
                        curGraph = angle2Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE3:
                        angle3Graph.setAngle3GraphInfo(unitInfo.prodConfig);
                        curGraph = angle3Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE4:
                        angle4Graph.setAngle4GraphInfo(unitInfo.prodConfig);
                        curGraph = angle4Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE5:
                        angle5Graph.setAngle5GraphInfo(unitInfo.prodConfig);
                        curGraph = angle5Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE6:
                        angle6Graph.setAngle6GraphInfo(unitInfo.prodConfig);
                        curGraph = angle6Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE7:
                        angle7Graph.setAngle7GraphInfo(unitInfo.prodConfig);
                        curGraph = angle7Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLEU:
                        angleUGraph.setAngleUGraphInfo(unitInfo.prodConfig);
                        curGraph = angleUGraph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_NAV0:
                        nav0Graph.setNav0GraphInfo(unitInfo.prodConfig);
                        curGraph = nav0Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_NAV1:
                        nav1Graph.setNav1GraphInfo(unitInfo.prodConfig);
                        curGraph = nav1Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR0:
                        ss0Graph.setSs0GraphInfo(unitInfo.prodConfig);
                        curGraph = ss0Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1:
                        ss1Graph.setSs1GraphInfo(unitInfo.prodConfig);
                        curGraph = ss1Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2:
                        ss2Graph.setSs2GraphInfo(unitInfo.prodConfig, (garvezaPacket_scaledSensor2.MultiTypeDef)unitInfo.multiPacketTypeIdx);
                        curGraph = ss2Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR3:
                        ss3Graph.setSs3GraphInfo(unitInfo.prodConfig);
                        curGraph = ss3Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSORM:
                        ssmGraph.setSsmGraphInfo(unitInfo.prodConfig);
                        curGraph = ssmGraph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW0:
                        curGraph = f0Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1:
                        curGraph = f1Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW2:
                        curGraph = f2Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW3:
                        curGraph = f3Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4:
                        curGraph = f4Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW5:
                        curGraph = f5Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW6:
                        curGraph = f6Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7:
                        curGraph = f7Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAWM:
                        curGraph = fmGraph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU:
                        curGraph = kcGraph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_B1:
                        b1Graph.setB1GraphInfo(unitInfo.prodConfig);
                        curGraph = b1Graph;
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_B2:
                        b2Graph.setB2GraphInfo(unitInfo.prodConfig);
                        curGraph = b2Graph;
                        break;
                }
            }

            if (curGraph != null)
            {
                curGraph.DmuModel = unitInfo.versionString.Split(' ')[0];
                curGraph.addGraphCtlToDefaultGraph(defaultGraphWindow);
            }
            else
            {
                noPacketGraph.setTextNotConnected(!unitInfo.connected);
                if (!defaultGraphWindow.Contains(noPacketGraph))
                {
                    defaultGraphWindow.Controls.Clear();
                    defaultGraphWindow.Controls.Add(noPacketGraph);
                }
            }
        }

        /// <summary>
        /// No log section is loaded: the section list, the slider and the section's unit details
        /// are cleared.
        /// </summary>
        private void navViewClearPlaybackStatus()
        {
            this.toolStripComboBox_LogSection.Items.Clear();
            this.toolStripTrackBar_playback.Value = 0;
            this.toolStripLabel_sliderValue.Text = "";

            this.statusBarPanel_serialNum.Text = "";
            this.statusBarPanel_versionSt.Text = "";
            this.statusBarPanel_packetRate.Text = "";
            this.statusBarPanel_connectedTime.Text = "";
        }

        /// <summary>
        /// Shows the selected log section: its unit in the status bar, the slider at the section's
        /// start, and its product configuration and units in the graphs.
        /// </summary>
        private void navViewDisplayPlaybackLogSection()
        {
            playback.playbackSectionInfo sectionInfo = playData.selectedLogSectionInfo;
            if (sectionInfo == null) return;
            navViewApp.unitInfoClass sectionUnitInfo = sectionInfo.playbackUnitInfo;

            this.statusBarPanel_serialNum.Text = "SN: " + sectionUnitInfo.serialNum.ToString();
            this.statusBarPanel_versionSt.Text = sectionUnitInfo.versionString;
            if (sectionUnitInfo.packetRatePeriodInSeconds == 0f)
            {
                this.statusBarPanel_packetRate.Text = "Packet Rate: quiet";
            }
            else
            {
                float packetRateHz = 1f / sectionUnitInfo.packetRatePeriodInSeconds;
                this.statusBarPanel_packetRate.Text = "Packet Rate: " + packetRateHz.ToString() + "Hz";
            }
            this.statusBarPanel_connectedTime.Text = "";
            this.statusBar_main.Invalidate();

            // play from the start of the section
            this.toolStripTrackBar_playback.Value = 0;
            this.toolStripLabel_sliderValue.Text = sectionInfo.getTimeStampFromFractionIntoLog(0).ToString("F3");

            // the section's product configuration and units
            productConfigFields sectionProdConfig = new productConfigFields();
            sectionProdConfig.setProductConfigWord(sectionInfo.prodConfig);
            sectionUnitInfo.prodConfig = sectionProdConfig;
            this.f0Graph.UpdateProductConfigFields(sectionProdConfig);
            this.f1Graph.UpdateProductConfigFields(sectionProdConfig);
            this.f2Graph.UpdateProductConfigFields(sectionProdConfig);
            this.f3Graph.UpdateProductConfigFields(sectionProdConfig);
            this.f4Graph.UpdateProductConfigFields(sectionProdConfig);
            this.f5Graph.UpdateProductConfigFields(sectionProdConfig);
            this.f6Graph.UpdateProductConfigFields(sectionProdConfig);
            this.f7Graph.UpdateProductConfigFields(sectionProdConfig);
            this.fmGraph.UpdateProductConfigFields(sectionProdConfig);
            this.ss3Graph.UpdateProductConfigFields(sectionProdConfig);
            this.navViewUpdateFactoryUnits(sectionInfo.isVolts);

            this.navViewUpdateDefaultGraph(sectionUnitInfo);
        }

        #endregion

    }
}
