/*
 * Handles this form's factory units, graph restarts, serial port mode changes, GUI and autobaud
 * timer ticks, message logging, playback controls, live/playback mode switching and the mag align
 * menu. Most live actions first check playData.playbackEnabled, so one flag decides whether the
 * form follows the serial unit or a playback file. Port changes run under navApp.mCmdResp so they
 * do not interleave with other command/response work. Logging state is held by logDialog:
 * navViewStartLog arms it, logToFile writes sampled packets, and navViewStopLog disarms it.
 * navViewRestartPacketGraph, restartGraphs and navViewResetGraphStartTime each reach the same 28
 * graphs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.IO;

using Garveza.packetLib;


namespace GARVEZA.NavView
{
    /// <summary>
    /// Summary description for Form_navView.
    /// </summary>
    public partial class Form_navView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Applies the volts/counts choice to the two menu items, the stored option, and every
        /// factory graph, engineering data view and packet control, then runs updateFactoryUnits
        /// last. Exactly one of the two menu items ends up checked. ss3Graph and ss3EngData also
        /// follow the choice. The fmGraph, fmEngData and factorymControl entries are always passed
        /// false, whatever the user picked.
        /// </summary>
        private void navViewUpdateFactoryUnits(bool useVolts)
        {
            this.menuItem_factoryUnitsVolts.Checked = useVolts;
            this.menuItem_factoryUnitsCounts.Checked = !useVolts;

            // The option is stored before any view is updated and before updateFactoryUnits runs
            // at the end.
            navApp.options.factoryUnitsInVolts = useVolts;

            f0Graph.UpdateProductConfigFields(useVolts);
            f1Graph.UpdateProductConfigFields(useVolts);
            f2Graph.UpdateProductConfigFields(useVolts);
            f3Graph.UpdateProductConfigFields(useVolts);
            f4Graph.UpdateProductConfigFields(useVolts);
            f5Graph.UpdateProductConfigFields(useVolts);
            f6Graph.UpdateProductConfigFields(useVolts);
            f7Graph.UpdateProductConfigFields(useVolts);
            // Always false, so this graph keeps the same setting whether useVolts is true or
            // false.
            fmGraph.UpdateProductConfigFields(false);
            ss3Graph.UpdateProductConfigFields(useVolts);

            msgView.f0EngData.UpdateProductConfigFields(useVolts);
            msgView.f1EngData.UpdateProductConfigFields(useVolts);
            msgView.f2EngData.UpdateProductConfigFields(useVolts);
            msgView.f3EngData.UpdateProductConfigFields(useVolts);
            msgView.f4EngData.UpdateProductConfigFields(useVolts);
            msgView.f5EngData.UpdateProductConfigFields(useVolts);
            msgView.f6EngData.UpdateProductConfigFields(useVolts);
            msgView.f7EngData.UpdateProductConfigFields(useVolts);
            // Always false here as well, matching fmGraph above.
            msgView.fmEngData.UpdateProductConfigFields(false);
            msgView.ss3EngData.UpdateProductConfigFields(useVolts);

            // update in the packetControlWindow msgView
            msgView.GetPacketControl.factory0Control.UpdateProductConfigFields(useVolts);
            msgView.GetPacketControl.factory1Control.UpdateProductConfigFields(useVolts);
            msgView.GetPacketControl.factory2Control.UpdateProductConfigFields(useVolts);
            msgView.GetPacketControl.factory3Control.UpdateProductConfigFields(useVolts);
            msgView.GetPacketControl.factory4Control.UpdateProductConfigFields(useVolts);
            msgView.GetPacketControl.factory5Control.UpdateProductConfigFields(useVolts);
            msgView.GetPacketControl.factory6Control.UpdateProductConfigFields(useVolts);
            msgView.GetPacketControl.factory7Control.UpdateProductConfigFields(useVolts);
            // Always false, like the other "m" entries; the eight numbered controls follow
            // useVolts.
            msgView.GetPacketControl.factorymControl.UpdateProductConfigFields(false);

            // Called only after the option and every view already hold the new setting.
            updateFactoryUnits();
        }


        /// <summary>
        /// Restarts only the graph that matches one packet type, leaving the other graphs running.
        /// For example, GARVEZA_PACKET_FACTORY_RAW3 restarts f3Graph and nothing else.
        /// </summary>
        private void navViewRestartPacketGraph(garvezaPacketEnum packetType)
        {
            // There is no default case, so a packet type that is not listed here restarts nothing
            // and raises no error.
            switch (packetType)
            {
                // Nine angle packet types map to angle0Graph through angle7Graph and angleUGraph.
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE0:
                    angle0Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE1:
                    angle1Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE2:
                    angle2Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE3:
                    angle3Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE4:
                    angle4Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE5:
                    angle5Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE6:
                    angle6Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE7:
                    angle7Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLEU:
                    angleUGraph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_NAV0:
                    nav0Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_NAV1:
                    nav1Graph.restart();
                    break;
                // The scaled sensor types map one to one onto ss0Graph through ss3Graph and
                // ssmGraph.
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR0:
                    ss0Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1:
                    ss1Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2:
                    ss2Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR3:
                    ss3Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSORM:
                    ssmGraph.restart();
                    break;
                // The factory raw types map onto f0Graph through f7Graph and fmGraph.
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW0:
                    f0Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1:
                    f1Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW2:
                    f2Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW3:
                    f3Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4:
                    f4Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW5:
                    f5Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW6:
                    f6Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7:
                    f7Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAWM:
                    fmGraph.restart();
                    break;
                // The kernel CPU packet is graphed by kcGraph.
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU:
                    kcGraph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_B1:
                    b1Graph.restart();
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_B2:
                    b2Graph.restart();
                    break;
            }
        }

        // Handles all tasks for baud = auto, including setting the port.
        public void navViewHandleAutoPortSettings(string inCommPort)
        {            
            // if auto and inCommPort is what we are connected to, get out
            if (navApp.options.autoBaudMode && (inCommPort == navApp.navComm.comPort)) return;

            // The same wait-and-release pattern opens each of the three port handlers. With a
            // Mutex, WaitOne throws AbandonedMutexException when another thread exited while
            // holding it, and the caller then owns it. The catch therefore releases the mutex and
            // returns, leaving the mode and the connection unchanged.
            try
            {
                // service commands/responses (from timer or manually invoked from dialog) 
                navApp.mCmdResp.WaitOne();
            }
            catch
            {
                // Release and return here; the port work below is skipped for this call.
                navApp.mCmdResp.ReleaseMutex();
                return;
            }
            
            // we're in autobaud
            navApp.options.autoBaudMode = true;

            // if we are connected and new port is different, disconnect(stop timers, close, and reset server) and reconnect
            if (inCommPort != navApp.navComm.comPort)
            {
                // Disconnects and then connects to the new port with no baud argument. The empty
                // catch keeps a failed connect from skipping the ReleaseMutex at the end. For
                // example, auto mode on one port asked for another port reconnects there. A
                // manual-mode request for the port already in use reaches the else branch and
                // keeps the open connection; only the mode flag changes.
                try
                {
                    this.navViewSerialDisconnectAndUpdateStatus();
                    this.navViewSerialConnectAndUpdateStatus(inCommPort);
                }
                catch 
                {
                }
            }
            else
            {
                // else nothing to do, leave connection the same,just display what we have
                // - could have been in manual mode
            }
            
            // all done
            navApp.mCmdResp.ReleaseMutex();
        }

        // Handles all tasks for manual mode, including setting port and baud
        public void navViewHandleManualPortSettings(string inCommPort, int inBaud)
        {
            // if we are already in manual mode, and new port and baud are the same as current ones, get out
            if ((!navApp.options.autoBaudMode) &&  
                (inCommPort == navApp.navComm.comPort) && 
                (inBaud == navApp.navComm.baudRate)) return;

            // Reached only when the mode, port or baud would change, because the check above
            // returns when all three already match.
            try
            {
                // service commands/responses (from timer or manually invoked from dialog)
                navApp.mCmdResp.WaitOne();
            }
            catch
            {
                navApp.mCmdResp.ReleaseMutex();
                return;
            }

            // no longer in autobaud
            navApp.options.autoBaudMode = false;

            // if we are connected and new port and/or baud differs, disconnect(stop timers, close, and reset server) and reconnect
            if ((inCommPort != navApp.navComm.comPort) || (inBaud != navApp.navComm.baudRate))
            {
                //  don't restart autobaud timer
                this.navViewSerialDisconnectAndUpdateStatus();
                // Only the connect is wrapped, so a failed connect is dropped and the mutex is
                // still released below.
                try 
                {
                    this.navViewSerialConnectAndUpdateStatus(inCommPort, inBaud);
                }
                catch
                {
                }
            }
            else
            {
                // else nothing to do, leave connection the same,just display what we have (if not connected)
                // - could have been in auto mode
                this.navViewUpdateDisconnectedStatus();
            }

            // all done
            navApp.mCmdResp.ReleaseMutex();
        }

        // (user manually connecting after intentionally closing, because needs to be maintained at some port/baud, and
        // autobaudTimer needs to know this after)
        public void navViewHandleManualConnectDisconnect(bool connect, string inCommPort, int inBaud)
        {        
            // Unlike the other two handlers, there is no early return, so every call takes the
            // mutex and forces manual mode.
            try
            {
                // service commands/responses (from timer or manually invoked from dialog)
                navApp.mCmdResp.WaitOne();
            }
            catch
            {
                navApp.mCmdResp.ReleaseMutex();
                return;
            }

            // no longer in autobaud
            navApp.options.autoBaudMode = false;

            // Connect always disconnects first, so asking for the port already in use closes and
            // reopens it at the given baud.
            if (connect) 
            {
                // disconnect (no need to start autoBaud)
                this.navViewSerialDisconnectAndUpdateStatus();
                try
                {
                    this.navViewSerialConnectAndUpdateStatus(inCommPort, inBaud);
                }
                catch
                {
                }
            }
            else 
            {
                // The disconnect branch ends in manual mode, so the autobaud timer tick, which
                // checks autoBaudMode, does not start a background autobaud afterwards.
                try
                {
                    this.navViewSerialDisconnectAndUpdateStatus(); // (no need to start autoBaud)
                }
                catch
                {
                }
            }

            // done
            navApp.mCmdResp.ReleaseMutex();
        }

        // this can only be called when we are connected in manual mode
        public void navViewDetectUnitBaud(bool setBaud)
        {
            // if autobaud process (ourselves launched) isn't  completed, we can't check baud because detect will cause 
            // true autobaud process to abort                       
            if (navApp.autoBaudCmdResp.state != navViewApp.cmdRespState.idle) return;

            // if setBaud, we can't detect (its possible we already are setBaud), because cause abort of true autobaud process
            // (this menu item should be disabled if desired baud == actual, however we still need to guard against this)
            if (setBaud)  return;


            // set user input and start 
            navApp.autoBaudCmdResp.userInput.autoBaudSource = navViewApp.autoBaudCmdResponse.autoBaudSourceEnum.eAutoBaudSource_portDialogDetect; 
            // Reached only with setBaud false and no autobaud run in progress. The run is
            // marked as a port-dialog detect.
            navViewAutoBaudCmdRespStart(navApp.autoBaudCmdResp.userInput);
        }

        // function to detect units (does own mutex locking before call, returned directly if that fails)
        // called only when in autobaud and connected
        public void navViewBackgroundAutoBaud()
        {
            // autoBaud re-evaluation - start the command/response if auto-baud is enabled
            if (navApp.options.autoBaudMode == false) return; // should never occur, as should be disabled if not auto baud

            // no action if playing back
            if (playData.playbackEnabled) return;
            
            // setup, start command/response
            navApp.autoBaudCmdResp.userInput.autoBaudSource = navViewApp.autoBaudCmdResponse.autoBaudSourceEnum.eAutoBaudSource_background; 
            // Passes the same userInput object that was just tagged with the background source, so
            // the start routine reads both the source and any other input from it.
            navViewAutoBaudCmdRespStart(navApp.autoBaudCmdResp.userInput);
        }

        /// <summary>
        /// Updates the GUI based on state changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void guiUpdateTimer_Tick(object sender, System.EventArgs e)
        {
            
            // The whole tick is in a try with an empty catch, so an exception drops only the rest
            // of this tick and the next tick runs normally.
            try
            {
                // During playback the new-packet and transmit queues are emptied every tick so
                // live packets do not pile up. The command/response check and the packet
                // processing below are skipped.
                if (playData.playbackEnabled)
                {
                    // drain buffers
                    navData.ClearNewPacketQueue();
                    navData.ClearTxPacketQueue();
                    return; // nothing else to do
                }
                
                // Check for response from auto band and update gui
                this.navViewCheckCmdRespDone();

                // Update connected time [time since we connected to inertial unit]
                System.TimeSpan ctime = System.DateTime.Now - navApp.unitInfo.unitConnectTime;

                // ctime is computed even when not connected, because navViewProcessNewPackets
                // takes it in either case; only the status text depends on the connection.
                if (navApp.unitInfo.connected)
                {
                    // Days are folded into hours so the display never wraps at 24 hours. For
                    // example, 1 day 2 h 3 min 4 s gives hours = 26 and the text "026:03:04". The
                    // "d3" format sets a minimum width, so 1000 hours or more shows four digits.
                    int days = ctime.Days;
                    int hours = ctime.Hours+24*days;
                    int mins = ctime.Minutes;
                    int secs = ctime.Seconds;
                    statusBarPanel_connectedTime.Text = hours.ToString("d3") + ":" + mins.ToString("d2") + ":" + secs.ToString("d2");
                }

                // Update graphs: receiver, message, and logLength window graphs.
                updateNewPacketsTimeNew = System.DateTime.Now;

                // handle any packet specific tasks (logging, updating GUI, etc.)
                navViewProcessNewPackets(ctime, updateNewPacketsTimeOld, updateNewPacketsTimeNew);

                // making sure update old time right away helps avoid missing packets
                updateNewPacketsTimeOld = updateNewPacketsTimeNew;
            }
            catch
            {
            }            
            
        }

        /// <summary>
        /// Runs a background autobaud only when the timer is enabled, auto baud mode is on and no
        /// playback is active. Any exception is dropped.
        /// </summary>
        private void autoBaudTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // do nothing if playing back
                if (playData.playbackEnabled) return;

                // The timer is stopped while navViewBackgroundAutoBaud runs and then started
                // again, so the next interval counts from after the start call.
                if (this.autoBaudTimer.Enabled == true)
                {
                    if (navApp.options.autoBaudMode == true)
                    {
                        this.autoBaudTimer.Stop();
                        navViewBackgroundAutoBaud();
                        this.autoBaudTimer.Start();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A disposed form cannot be shown again, so a fresh about dialog replaces it before it is
        /// shown.
        /// </summary>
        private void menuItem_helpAbout_Click(object sender, System.EventArgs e)
        {
            if (this.aboutDialog.IsDisposed)
                this.aboutDialog = new navViewAbout();
            
            this.showModalessWindow(aboutDialog);
        }

        /// <summary>
        /// Owner-draws the status bar panels. The baud and port panels return early and are not
        /// painted by this handler. Other panels are filled yellow during playback, light green
        /// when connected, red when in auto baud mode and not connected, and gray otherwise. The
        /// panel text is then drawn in black over the fill.
        /// </summary>
        private void statusBar_main_DrawItem(object sender, System.Windows.Forms.StatusBarDrawItemEventArgs sbdevent)
        {
            if (sbdevent.Panel == this.statusBarPanel_baud || sbdevent.Panel == this.statusBarPanel_port)
                return;
            else if (playData.playbackEnabled)
                sbdevent.Graphics.FillRectangle(System.Drawing.Brushes.Yellow, sbdevent.Bounds);
            else
            {
                if (navApp.unitInfo.connected)
                    sbdevent.Graphics.FillRectangle(System.Drawing.Brushes.LightGreen, sbdevent.Bounds);
                else if (navApp.options.autoBaudMode)
                    sbdevent.Graphics.FillRectangle(System.Drawing.Brushes.Red, sbdevent.Bounds);
                else
                    sbdevent.Graphics.FillRectangle(System.Drawing.Brushes.Gray, sbdevent.Bounds);
            }
            // Drawn after the fill so the text stays on top of the colored background.
            sbdevent.Graphics.DrawString(sbdevent.Panel.Text, this.statusBar_main.Font, System.Drawing.Brushes.Black, sbdevent.Bounds);
            
        }

        private void menuItem_exit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void menuItem_logFile_Click(object sender, System.EventArgs e)
        {
            openlogDlg();
        }

        /// <summary>
        /// Returns logFileName in every case. Cancel leaves the previous name unchanged. OK with an
        /// empty relative name stores "" and returns it, and the log start controls are not
        /// enabled.
        /// </summary>
        private string openlogDlg()
        {
            if (this.logDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // (1)update selected filename
                this.logFileName = logDialog.GetLogFileRelativeName();
                // Only a non-empty name updates the label and enables logging; the empty case
                // shows an error instead.
                if (this.logFileName != "")
                {
                    
                    this.toolStripLabel_logFileName.Text = "Log File: " + this.logFileName;

                    // (2)It has already been checked to be valid.
                    // (3)Enable log start
                    this.enableLogStarting();
                    
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Log file");
                }
            }
            return this.logFileName;
        }

        /// <summary>
        /// Validates the chosen playback file in three steps: the relative name must be non-empty,
        /// the full path must exist, and parseHeaders must accept it. A failure in the first two
        /// steps shows the bad-file display and an error box and returns. A header failure shows
        /// the bad-file display and a format error. Exceptions in any step are dropped silently.
        /// </summary>
        private void openPlaybackDlg()
        {
            if (this.playDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // (1) update selected filename
                    this.playbackPathName = this.playDialog.GetPlaybackFileFullName();
                    this.playbackFileName = this.playDialog.GetPlaybackFileRelativeName();

                    if (this.playbackFileName == "")
                    {
                        this.navViewDisplayBadPlaybackFileInfo();
                      System.Windows.Forms.MessageBox.Show("Selected Playback File is invalid", "Error: Bad File");
                        return;
                  }
                  // The existence check uses the full path name, while the empty check above uses
                  // the relative name.
                  if (!File.Exists(this.playbackPathName))
                  {
                      this.navViewDisplayBadPlaybackFileInfo();
                      System.Windows.Forms.MessageBox.Show("Selected Playback File does not exist", "Error: Bad File");
                        return;

                  }
                    // (2) process the header info of selected filename and update gui
                    if (playData.parseHeaders(this.playbackPathName))
                        this.navViewDisplayGoodPlaybackFileInfo();

                    else 
                    {
                        this.navViewDisplayBadPlaybackFileInfo();
                        System.Windows.Forms.MessageBox.Show("Selected Playback File (" + this.playbackFileName + ") does not have the proper log format"
                            , "Error: Bad File");
                    }
                }
                catch (System.Exception)
                {

                } // end try/catch
            }
            return;
        } /*end openPlaybackDlg */

        /// <summary>
        /// Puts the logging controls into the "ready but not recording" state: the file choice and
        /// start are enabled and stop is disabled, in both the menu and the toolstrip.
        /// </summary>
        private void enableLogStarting()
        {
            // reset the menuitems
            this.menuItem_logFile.Enabled = true;
            this.menuItem_startLogging.Enabled = true;
            this.menuItem_stopLogging.Enabled = false;

            // enable the message log button and text  button
            this.toolStripButton_record.Enabled = true;
            this.toolStripButton_stopRecord.Enabled = false;
            this.toolStripLabel_logFileName.Enabled = true;
            this.toolStripButton_logFile.Enabled = true;
        }

        private void menuItem_startLogging_Click(object sender, System.EventArgs e)
        {
            navViewStartLog();
        }

        public void navViewStartLog()
        {
            // Logging is never started during playback.
            if (playData.playbackEnabled) return;
            // With no file chosen, the dialog opens and the method returns without recording, even
            // if a file is picked; the user must start logging again.
            if (this.logFileName == "")
            {
                this.logFileName = openlogDlg();
                return;
            }

            // Logging also requires a connected unit and a nonzero packetRatePeriod; otherwise the
            // controls are left as they were.
            if (!navApp.unitInfo.connected || navApp.unitInfo.packetRatePeriod == 0) return;


            // update the menu
            this.menuItem_logFile.Enabled = false;
            this.menuItem_stopLogging.Enabled = true;
            this.menuItem_startLogging.Enabled = false;

            // update the GUI
            this.toolStripButton_stopRecord.Enabled = true;
            this.toolStripButton_record.Enabled = false;
            this.toolStripButton_logFile.Enabled = false;
            // loggingEnabled is set before logStart, so logToFile may write as soon as the log is
            // open.
            logDialog.loggingEnabled = true;
            this.toolStripLabel_logFileName.ForeColor = System.Drawing.Color.Red;
            this.toolStripButton_logFile.Enabled = false;

            // try opening
            try
            {
                // If logStart throws, navViewStopLog returns the controls to the ready state and
                // calls logStop.
                logDialog.logStart(navApp.unitInfo, navApp.options);
            }
            catch
            {
                navViewStopLog();
            }

        }

        /// <summary>
        /// Returns the controls to the ready state, sets the file label back to black and closes
        /// the log through logStop. It does nothing during playback.
        /// </summary>
        public void navViewStopLog()
        {
            if (playData.playbackEnabled) return;
            this.enableLogStarting();
            this.toolStripLabel_logFileName.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_logFile.Enabled = true;
            logDialog.logStop();
        }

        /// <summary>
        /// Stops any log first and then disables every logging control in the toolstrip and the
        /// menu. If playback is already enabled, navViewStopLog returns at once and only the
        /// disabling runs.
        /// </summary>
        public void navViewDisableLogging()
        {
            this.navViewStopLog();
            this.toolStripLabel_logFileName.Enabled = false;
            this.toolStripButton_record.Enabled = false;
            this.toolStripButton_stopRecord.Enabled = false;
            this.toolStripButton_logFile.Enabled = false;
            this.menuItem_logFile.Enabled = false;
            this.menuItem_stopLogging.Enabled = false;
            this.menuItem_startLogging.Enabled = false;
        }

        private void menuItem_stopLogging_Click(object sender, System.EventArgs e)
        {
            this.navViewStopLog();
        }      

        /// <summary>
        /// Stop ends playback and play/pause toggles it. Fast forward steps the speed 1 -&gt; 2
        /// -&gt; 4 -&gt; 16 -&gt; 1, and the label shows "x2", "x4", "x16" or nothing. Any
        /// multiplier outside 1, 2 and 4 drops back to 1.
        /// </summary>
        private void toolStrip_player_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == this.toolStripButton_stop)
            {
                playData.playbackStop();
            }
            else if (e.ClickedItem == this.toolStripButton_playOrPause)
            {       
                // playbackButtonIsPaused is true when playback is not running, so a click in that
                // state starts or resumes playback.
                this.navViewPlayOrPausePlayback(playbackButtonIsPaused);
            }
            else if (e.ClickedItem == this.toolStripButton_fastForward)
            {
                if (playData.speedMulitplier == 1)
                {
                    playData.speedMulitplier = 2.0;
                    this.toolStripLabel_ffSpeed.Text = "x2";
                }
                else if (playData.speedMulitplier == 2)
                {
                    playData.speedMulitplier = 4.0;
                    this.toolStripLabel_ffSpeed.Text = "x4";
                }
                else if (playData.speedMulitplier == 4)
                {
                    playData.speedMulitplier = 16.0;
                    this.toolStripLabel_ffSpeed.Text = "x16";
                }
                else
                {
                    playData.speedMulitplier = 1.0; // reset
                    this.toolStripLabel_ffSpeed.Text = "";
                }
            }
        }//end function  

        /// <summary>
        /// paused is the state before the click. A paused state becomes playing, so the button
        /// shows image 3 with a "Pause" tooltip; otherwise it shows image 2 with "Play".
        /// </summary>
        private void navViewPlayOrPauseButton(ToolStripButton curButton, bool paused)
        {
            if (paused)
            {
                curButton.ImageIndex = 3;
                curButton.ToolTipText = "Pause";
                
            }
            else
            {
                curButton.ImageIndex = 2;
                curButton.ToolTipText = "Play";
            }
            
        }

        /// <summary>
        /// Restarts all 28 graphs, the same set that navViewRestartPacketGraph and
        /// navViewResetGraphStartTime reach.
        /// </summary>
        private void restartGraphs()
        {
            angle0Graph.restart();
            angle1Graph.restart();
            angle2Graph.restart();
            angle3Graph.restart();
            angle4Graph.restart();
            angle5Graph.restart();
            angle6Graph.restart();
            angle7Graph.restart();
            angleUGraph.restart();
            ss0Graph.restart();
            ss1Graph.restart();
            ss2Graph.restart();
            ss3Graph.restart();
            ssmGraph.restart();
            f0Graph.restart();
            f1Graph.restart();
            f2Graph.restart();
            f3Graph.restart();
            f4Graph.restart();
            f5Graph.restart();
            f6Graph.restart();
            f7Graph.restart();
            fmGraph.restart();
            kcGraph.restart();
            nav0Graph.restart();
            nav1Graph.restart();
            b1Graph.restart();
            b2Graph.restart();
        }

        /// <summary>
        /// paused is the state before the toggle. True restarts every graph and clears
        /// liveIsPaused, so live updates resume with empty graphs. False sets liveIsPaused.
        /// </summary>
        private void navViewPlayOrPauseLive(bool paused)
        {
            this.navViewPlayOrPauseButton(this.toolStripButton_playOrPauseLive, paused);
            if (paused == true) 
            {
                this.restartGraphs();
                liveIsPaused = false;
            }
            else
                liveIsPaused = true;
        }

        /// <summary>
        /// A paused state starts playback from the slider position. Otherwise playback is paused
        /// and the pause flag is set for the next click.
        /// </summary>
        private void navViewPlayOrPausePlayback(bool paused)
        {
            
            this.navViewPlayOrPauseButton(this.toolStripButton_playOrPause, paused);
            if (paused)
            {
                // The slider value is divided by 100 to get a fraction into the selected log
                // section; for example, a value of 25 gives 0.25, which
                // getRelTimeFromFractionIntoLog turns into a relative start time.
                double relTime = playData.selectedLogSectionInfo.getRelTimeFromFractionIntoLog((double)toolStripTrackBar_playback.Value / 100);
                playData.playbackStart(this.playbackPathName, relTime);
            }
            else
            {
                playData.playbackPause();
                navViewPlaybackPauseGUI();
            }
        }

        /// <summary>
        /// Locks the playback controls while playing: the slider, section combo and file button are
        /// hidden or disabled, and stop is enabled. Only a fresh start, not a resume, resets the
        /// graph start time to playbackStart_graphTime and clears every graph.
        /// </summary>
        public void navViewPlaybackStartGUI(bool resuming)
        {
            this.toolStripButton_stop.Enabled = true;
            ((ToolStripItem)this.toolStripTrackBar_playback).Visible = false;
            this.toolStripLabel_sliderValue.Visible = false;
            this.playbackButtonIsPaused = false;
            this.toolStripComboBox_LogSection.Enabled = false;
            this.toolStripLabel_playbackFileName.ForeColor = System.Drawing.Color.Red;
            this.toolStripButton_playbackFile.Enabled = false;
            
            // if newly started reset the short graph times
            if (!resuming)
            {
                this.navViewResetGraphStartTime(playData.playbackStart_graphTime);
                this.restartGraphs();
            }
                
        }
        /// <summary>
        /// The overload with no argument treats the call as a fresh start, so the graphs are reset.
        /// </summary>
        public void navViewPlaybackStartGUI()  
        {
            navViewPlaybackStartGUI(false);
        }
        /// <summary>
        /// Reverses navViewPlaybackStartGUI: the slider, section combo and file button come back,
        /// stop is disabled, and the next play/pause click starts playback.
        /// </summary>
        public void navViewPlaybackStopGUI()
        {
            this.toolStripButton_stop.Enabled = false;
            ((ToolStripItem)this.toolStripTrackBar_playback).Visible = true;
            this.toolStripLabel_sliderValue.Visible = true;
            this.toolStripLabel_playbackFileName.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_playbackFile.Enabled = true;
            this.toolStripComboBox_LogSection.Enabled = true;
            this.playbackButtonIsPaused = true;
        }
        /// <summary>
        /// Only the flag changes; the slider and section combo stay hidden until playback is
        /// stopped.
        /// </summary>
        public void navViewPlaybackPauseGUI()
        {
            this.playbackButtonIsPaused = true;
        }

        /// <summary>
        /// Gives every graph the same start time, so the time axes of all 28 graphs line up.
        /// </summary>
        public void navViewResetGraphStartTime(System.DateTime startTime)
        {
            angle0Graph.setUnitStartTime(startTime);
            angle1Graph.setUnitStartTime(startTime);
            angle2Graph.setUnitStartTime(startTime);
            angle3Graph.setUnitStartTime(startTime);
            angle4Graph.setUnitStartTime(startTime);
            angle5Graph.setUnitStartTime(startTime);
            angle6Graph.setUnitStartTime(startTime);
            angle7Graph.setUnitStartTime(startTime);
            angleUGraph.setUnitStartTime(startTime);
            nav0Graph.setUnitStartTime(startTime);
            nav1Graph.setUnitStartTime(startTime);
            ss0Graph.setUnitStartTime(startTime);
            ss1Graph.setUnitStartTime(startTime);
            ss2Graph.setUnitStartTime(startTime);
            ss3Graph.setUnitStartTime(startTime);
            ssmGraph.setUnitStartTime(startTime);
            f0Graph.setUnitStartTime(startTime);
            f1Graph.setUnitStartTime(startTime);
            f2Graph.setUnitStartTime(startTime);
            f3Graph.setUnitStartTime(startTime);
            f4Graph.setUnitStartTime(startTime);
            f5Graph.setUnitStartTime(startTime);
            f6Graph.setUnitStartTime(startTime);
            f7Graph.setUnitStartTime(startTime);
            fmGraph.setUnitStartTime(startTime);
            kcGraph.setUnitStartTime(startTime);
            b1Graph.setUnitStartTime(startTime);
            b2Graph.setUnitStartTime(startTime);
        }
        /// <summary>
        /// Without an argument, the current time is used as the start.
        /// </summary>
        public void navViewResetGraphStartTime()
        {
            navViewResetGraphStartTime(System.DateTime.Now);
        }

        /// <summary>
        /// Writes each queued packet to the open log in the format chosen in logDialog, then
        /// updates the log length and sampling count. It does nothing when logging is disabled.
        /// Each packet resets logbuf, so a packet type that no branch matches gives an empty
        /// string.
        /// </summary>
        public void logToFile(Queue queue, double currentTimeDelta)
        {
            String logbuf = "";
            
            // Check logging enabled
            if (logDialog.loggingEnabled == false) return;

            // Write the logfile
            foreach (navPacket packet in queue)
            {
                logbuf = "";

                switch (logDialog.logType)
                {
                    // Hex data format covers only the types listed here; any other packet leaves
                    // logbuf empty.
                    case logTypeEnum.logType_dataHex:
                        if (packet is navDataPacket)
                            logbuf = ((navDataPacket)packet).getHexDataString();

                        else if (packet is garvezaPacket_id)
                            logbuf = ((garvezaPacket_id)packet).getHexDataString();

                        else if (packet is garvezaPacket_versionData)
                            logbuf = ((garvezaPacket_versionData)packet).getHexDataString();

                        else if (packet is garvezaPacket_kernelCpu)
                            logbuf = ((garvezaPacket_kernelCpu)packet).getHexDataString();

                        else if (packet is garvezaPacket_kernelTasks)
                            logbuf = ((garvezaPacket_kernelTasks)packet).getHexDataString();

                        else if (packet is garvezaPacket_kernelSemaphores)
                            logbuf = ((garvezaPacket_kernelSemaphores)packet).getHexDataString();
                        break;

                    // Whole-packet hex format works for any navPacket, because it formats the
                    // bytes returned by buildPacket.
                    case logTypeEnum.logType_packetHex:
                        logbuf = hexInput.byteArrayToPacketSpacedString(packet.buildPacket());
                        break;

                    // Engineering format is also the default for any other log type. The type
                    // checks run top to bottom and the first match wins, so the factory raw types,
                    // which take the volts flag and product config, are tested before the generic
                    // navDataPacket.
                    case logTypeEnum.logType_dataEng:
                    default:
                        if (packet is garvezaPacket_factoryRaw1)
                            logbuf = ((garvezaPacket_factoryRaw1)packet).getEngDataString(logDialog.factoryInVolts, navApp.unitInfo.prodConfig);

                        else if (packet is garvezaPacket_factoryRaw2)
                            logbuf = ((garvezaPacket_factoryRaw2)packet).getEngDataString(logDialog.factoryInVolts, navApp.unitInfo.prodConfig);

                        else if (packet is garvezaPacket_factoryRaw3)
                            logbuf = ((garvezaPacket_factoryRaw3)packet).getEngDataString(logDialog.factoryInVolts, navApp.unitInfo.prodConfig);

                        else if (packet is garvezaPacket_factoryRaw4)
                            logbuf = ((garvezaPacket_factoryRaw4)packet).getEngDataString(logDialog.factoryInVolts, navApp.unitInfo.prodConfig);

                        else if (packet is garvezaPacket_factoryRaw5)
                            logbuf = ((garvezaPacket_factoryRaw5)packet).getEngDataString(logDialog.factoryInVolts, navApp.unitInfo.prodConfig);

                        else if (packet is garvezaPacket_factoryRaw6)
                            logbuf = ((garvezaPacket_factoryRaw6)packet).getEngDataString(logDialog.factoryInVolts, navApp.unitInfo.prodConfig);

                        else if (packet is garvezaPacket_factoryRaw7)
                            logbuf = ((garvezaPacket_factoryRaw7)packet).getEngDataString(logDialog.factoryInVolts, navApp.unitInfo.prodConfig);

                        else if (packet is garvezaPacket_factoryRawM)
                            logbuf = ((garvezaPacket_factoryRawM)packet).getEngDataString(false, navApp.unitInfo.prodConfig);
                            
                        else if (packet is navDataPacket)
                            logbuf = ((navDataPacket)packet).getEngDataString();

                        else if (packet is garvezaPacket_id)
                            logbuf = ((garvezaPacket_id)packet).getEngDataString();

                        else if (packet is garvezaPacket_versionData)
                            logbuf = ((garvezaPacket_versionData)packet).getEngDataString();

                        else if (packet is garvezaPacket_kernelCpu)
                            logbuf = ((garvezaPacket_kernelCpu)packet).getEngDataString();

                        else if (packet is garvezaPacket_kernelTasks)
                            logbuf = ((garvezaPacket_kernelTasks)packet).getEngDataString();

                        else if (packet is garvezaPacket_kernelSemaphores)
                            logbuf = ((garvezaPacket_kernelSemaphores)packet).getEngDataString();
                        break;
                }

                // update current log length
                logDialog.updateLogCurTime((double)currentTimeDelta);

                // write
                if (Math.Floor(((float)logDialog.logPacketCnt%logDialog.countsBetweenLogSamples)) == 0)
                {
                    logDialog.logWrite(logbuf);

                    // Within 200 of uint.MaxValue the count goes back to 0. This is checked only
                    // on a written packet, and the increment below then makes it 1.
                    if (logDialog.logPacketCnt >= (uint.MaxValue-200)) logDialog.logPacketCnt = 0;
                }

                // increment here so first packet gets logged at start (otherwise skip Floor(countsBetweenLogSamples) packets)
                logDialog.logPacketCnt++;

            }

        }


        /// <summary>
        /// Shows a rejected file: play, fast forward and stop are disabled and the section combo is
        /// hidden. The file button stays enabled so another file can be picked.
        /// </summary>
        private void navViewDisplayBadPlaybackFileInfo()
        {
            
            this.toolStripLabel_playbackFileName.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_fastForward.Enabled = false;
            this.toolStripButton_playOrPause.Enabled = false;
            this.toolStripButton_stop.Enabled = false;
            this.toolStripButton_playbackFile.Enabled = true;
            
            this.toolStripLabel_playbackFileName.Text = "Playback File: ";
            this.navViewClearPlaybackStatus();
            this.toolStripComboBox_LogSection.Visible = false;
        }

        /// <summary>
        /// Shows an accepted file and fills the section combo with "Log Section 1" to "Log Section
        /// N" for the numberLogSections sections. It then selects the first section and shows its
        /// details. Play and fast forward are enabled; stop stays disabled until playback starts.
        /// </summary>
        private void navViewDisplayGoodPlaybackFileInfo()
        {
            this.toolStripLabel_playbackFileName.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton_playbackFile.Enabled = true;

            this.toolStripButton_fastForward.Enabled = true;
            this.toolStripButton_playOrPause.Enabled = true;
            this.toolStripButton_stop.Enabled = false;
            ((ToolStripItem)this.toolStripTrackBar_playback).Visible = true;
            this.toolStripLabel_sliderValue.Visible = true;

            this.toolStripLabel_playbackFileName.Text = "Playback File: " + this.playbackFileName;

            // populate the combo-box
            int count = 0;
            int logNumber = 0;
            object item = new object(); // a generic container

            this.toolStripComboBox_LogSection.Items.Clear();
            // Section numbers are shown one-based, so index 0 in the combo is "Log Section 1".
            for (count=0; count < playData.numberLogSections; count++)
            {
                logNumber = count + 1;
                item = "Log Section " + logNumber.ToString();
                this.toolStripComboBox_LogSection.Items.Add(item);
            }

            // default select the first one
            this.toolStripComboBox_LogSection.SelectedIndex = 0;
            this.toolStripComboBox_LogSection.Visible = true;
            this.navViewDisplayPlaybackLogSection();
        }

        /// <summary>
        /// Switches the toolbar to playback with the buttons forced into the idle state. If a file
        /// was loaded before (numberLogSections &gt; 0), play and fast forward are re-enabled and
        /// that section is shown again. Otherwise the status is cleared and the file dialog opens
        /// at once. The message tree is disabled in both cases.
        /// </summary>
        private void navViewDisplayPlaybackMode()
        {
            // setup gui
            this.toolStripButton_fastForward.Visible = true;
            this.toolStripButton_playOrPause.Visible = true;
            this.toolStripButton_stop.Visible = true;
            
            // will force buttons into proper state
            playbackButtonIsPaused = true;
            this.toolStripButton_playOrPauseLive.Enabled = false;
            this.toolStripButton_fastForward.Enabled = false;
            this.toolStripButton_playOrPause.Enabled = false;
            this.toolStripButton_stop.Enabled = false;

            this.toolStrip_player.Visible = true;
            this.toolStripLabel_playbackFileName.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel_playbackFileName.Visible = true;
            this.menuItem_playbackFile.Enabled = true;
            this.toolStripButton_playbackFile.Enabled = true;

            // if playback already loaded must display log sections
            if (playData.numberLogSections > 0)
            {
                this.toolStripComboBox_LogSection.Visible = true;
                this.toolStripButton_playOrPause.Enabled = true;
                this.toolStripButton_fastForward.Enabled = true;

                this.navViewDisplayPlaybackLogSection();
            }
            else
            {
                this.navViewClearPlaybackStatus();
                this.openPlaybackDlg();
            }

            // finally gray out msg tree
            msgView.enableTreeView(false);
        }

        /// <summary>
        /// Hides the player toolbar and shows the live play/pause button. isPaused is passed on as
        /// the state before the toggle, so true restarts the graphs and resumes live updates.
        /// </summary>
        private void navViewDisplayLiveMode(bool isPaused)
        {
            this.toolStrip_player.Visible = false;
            this.toolStripComboBox_LogSection.Visible = false;
            this.toolStripButton_fastForward.Visible = false;
            this.toolStripButton_stop.Visible = false;
            this.toolStripButton_playOrPauseLive.Visible = true;
            this.toolStripButton_playOrPauseLive.Enabled = true;
            
            // pause or play (force update)
            this.navViewPlayOrPauseLive(isPaused);

            // enable msg tree
            msgView.enableTreeView(true);

        }

        /// <summary>
        /// Index 1 selects playback; any other index selects live. res is set to Yes and never
        /// changed, so the switch always goes ahead.
        /// </summary>
        private void toolStripComboBox_mode_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            DialogResult res = DialogResult.Yes;
            if (toolStripComboBox_mode.SelectedIndex == 1) // playback  (if "yes"...)
            {
                // Stop Current Connection, and procede
                if (res == DialogResult.Yes)
                {
                    // Called before playbackEnabled is set, so the stop inside navViewStopLog
                    // still runs; once the flag is set, navViewStopLog would return at once.
                    this.navViewDisableLogging();

                    // disable some menu items
                    this.menuItem_mainConfig.Enabled = false;
                    this.menuItem_mainSetup.Enabled = false;
                    this.menuItem_mainFactory.Enabled = false;

                    // set playback mode
                    playData.playbackEnabled = true;

                    // reaet graphs and pause
                    this.navViewPlayOrPauseLive(false);

                    // change GUI
                    this.navViewDisplayPlaybackMode();
                }
                else return;
            }
            else // live
            {
                // Stop Current Playback, and procede
                if (res == DialogResult.Yes)
                {
                    // Playback is stopped before the flag is cleared and the unit is reconnected.
                    playData.playbackStop();
                    
                    // playback requires logging start
                    this.enableLogStarting();

                    // enable some menu items
                    this.menuItem_mainConfig.Enabled = true;
                    this.menuItem_mainSetup.Enabled = true;
                    this.menuItem_mainFactory.Enabled = true;
                    this.menuItem_playbackFile.Enabled = false; // no loading playback from file

                    // Once this is false, the GUI and autobaud timer ticks go back to processing
                    // live data.
                    playData.playbackEnabled = false;

                    // force a complete unit diconnect (will resume autobaud only if port in auto baud mode)
                    this.navViewForceUnitDisconnectAndRestart();

                    // the paused/play state is maintained in the connect routine, but need to clear GUI
                    this.navViewDisplayLiveMode(true);

                }
                else return;

            }

    }//end function toolStripComboBox_mode_SelectedIndexChanged

    /// <summary>
    /// Enables the mag align menu only when the unit is connected, has a product config and that
    /// config reports mags. The &amp;&amp; checks short-circuit, so a null prodConfig is never
    /// dereferenced.
    /// </summary>
    private void enableOrDisableMagAlignMenu()
    {
        if ((navApp.unitInfo.connected == true)
            && (navApp.unitInfo.prodConfig != null)
            && (navApp.unitInfo.prodConfig.hasMags == true))
        {
            this.mnuMagAlign.Enabled = true;
        } else
        {
            this.mnuMagAlign.Enabled = false;
        }
    }
    /// <summary>
    /// Passes the unit model and the external mag support flag, taken from the version string, to
    /// the window before showing it. ShowDialog with this form as owner blocks until the window
    /// closes.
    /// </summary>
    private void mnuMagAlign_Click(object sender, System.EventArgs e)
    {
            magAlignWindow.DMUMODEL = DmuModel();
            bool supportsExternalMags = Garveza.packetLib.fieldFunctions.externalMagSupported(navApp.unitInfo.versionString);
            magAlignWindow.setUnitInfo(supportsExternalMags);
            magAlignWindow.ShowDialog(this);

    }

    /// <summary>
    /// Acts only while a calibration command/response is in progress and was started with
    /// auto-terminate. It restores the packet type and rate saved in bakup_packetTypeAndRate and
    /// marks the receive status as error. Only then does it signal arEvent, so a thread woken by
    /// the event sees the error status.
    /// </summary>
    private void MagAlignCmdRespCancel()
    {
        if (navApp.calibCmdResp.state == navViewApp.cmdRespState.inProgress)
        {
            if (navApp.calibCmdResp.userInput.state == navViewApp.MagAlignStateEnum.startWithAutoTerminate)
            {
                navApp.restorePacketTypeAndRate(navApp.calibCmdResp.bakup_packetTypeAndRate);
                navApp.calibCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.error;
                navApp.calibCmdResp.arEvent.Set();
            }
        }
    }

    } // end class Form_navView
} // end namespace GARVEZA.NavView
