/*
 * Turns finished command responses held by navApp into GUI updates, and copies attitude and
 * heading from the latest data packets into the horizon and compass views. navViewCheckCmdRespDone
 * checks a fixed list of response objects in priority order. The first one whose state is done is
 * shown in its window or dialog, the controls for that command are re-enabled where a handler does
 * so, and the response is reset so it is not handled again. The magnetic-alignment response also
 * has a first-phase state, part1Done, which is acknowledged and set back to inProgress instead of
 * being reset. The two view updaters walk each packet slot of a packetQueueCollection and push the
 * values of every non-null packet in turn.
 */
using System.Windows.Forms;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Garveza.packetLib;


namespace GARVEZA.NavView
{
    public partial class Form_navView : Form
    {
        /// <summary>
        /// Check command respond done.
        /// Once done, display info in GUI message box window, then enable corresponding user controls.
        /// Note that, only one command can go on (or done) at a time.
        /// </summary>
        public void navViewCheckCmdRespDone()
        {
            
            // The checks run in a fixed order and each handled branch returns, so one call handles
            // at most one finished response. If several are done at once, the later ones stay done
            // until a later call reaches them. The jumpIap, jumpApp, writeApp and readApp
            // responses are only reset here, with nothing displayed.
            if (navApp.jumpIapCmdResp.state == navViewApp.cmdRespState.done)
            {
                navApp.jumpIapCmdResp.Reset();
                return;
            }
            if (navApp.jumpAppCmdResp.state == navViewApp.cmdRespState.done)
            {
                navApp.jumpAppCmdResp.Reset();
                return;
            }
            if (navApp.writeAppCmdResp.state == navViewApp.cmdRespState.done)
            {
                navApp.writeAppCmdResp.Reset();
                return;
            }
            if (navApp.readAppCmdResp.state == navViewApp.cmdRespState.done)
            {
                navApp.readAppCmdResp.Reset();
                return;
            }
            if (navApp.pingCmdResp.state == navViewApp.cmdRespState.done)
            {
                // Ping, reset, get-packet and echo share one pattern: show the result in their
                // msgView control, re-enable the msgView controls for that command, then Reset so
                // the next check no longer sees it as done.
                msgView.PingControl.UpdateDisplay(navApp.pingCmdResp);
                navViewEnableMsgViewUserCtls(cmdRespEnum.cmdResp_ping);
                navApp.pingCmdResp.Reset();
                return;
            }
            if (navApp.resetCmdResp.state == navViewApp.cmdRespState.done)
            {
                msgView.ResetControl.UpdateDisplay(navApp.resetCmdResp);
                navViewEnableMsgViewUserCtls(cmdRespEnum.cmdResp_reset);
                navApp.resetCmdResp.Reset();
                return;
            }
            if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.done)
            {
                msgView.GetPacketControl.UpdateDisplay(navApp.getPacketCmdResp, DmuModel());
                navViewEnableMsgViewUserCtls(cmdRespEnum.cmdResp_getPacket);
                navApp.getPacketCmdResp.Reset();
                return;
            }
            if (navApp.echoCmdResp.state == navViewApp.cmdRespState.done)
            {
                msgView.EchoControl.UpdateDisplay(navApp.echoCmdResp);
                navViewEnableMsgViewUserCtls(cmdRespEnum.cmdResp_echo);
                navApp.echoCmdResp.Reset();
                return;
            }
            if (navApp.fieldsCmdResp.state == navViewApp.cmdRespState.done)
            {
                // navAppGetPacketInfo runs on the response before any display.
                // userInput.fieldsSource then decides which window receives the result.
                navApp.navAppGetPacketInfo(navApp.fieldsCmdResp);
                switch (navApp.fieldsCmdResp.userInput.fieldsSource)
                {
                    case navViewApp.fieldsSourceEnum.eFieldsSource_configCmdResp :
                        unitConfigDialog.UpdateDisplay(navApp.fieldsCmdResp);
                        unitConfigDialog.EnableDisplay();
						
						// A set or write from the unit configuration dialog is reset here and
						// followed by getAllFields. The method then returns, which skips the
						// common Reset below. Any other command from that dialog breaks out to
						// that Reset.
						if (navApp.fieldsCmdResp.userInput.cmdPacketType == garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS ||
							navApp.fieldsCmdResp.userInput.cmdPacketType == garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS)
                        {
                            navApp.fieldsCmdResp.Reset();
                            unitConfigDialog.getAllFields(); //this may make this event recursive.
                            return;
                        }
                        break;
                    case navViewApp.fieldsSourceEnum.eFieldsSource_filedsCmdResp:
                        // Fields requested from msgView re-enable its fields controls. The
                        // mag-align window only receives current values, while the advanced window
                        // is updated and has all of its items re-enabled.
                        msgView.FieldControl.UpdateDisplay(navApp.fieldsCmdResp, DmuModel());
                        navViewEnableMsgViewUserCtls(cmdRespEnum.cmdResp_fields);
                        break;
                    case navViewApp.fieldsSourceEnum.eFieldsSource_magAlignCmdResp:
                        magAlignWindow.UpdateCurrentMagAlign(navApp.fieldsCmdResp);
                        break;
                    case navViewApp.fieldsSourceEnum.eFieldsSource_advancedFieldsCmdResp:
                        advancedFieldsWindow.UpdateDisplay(navApp.fieldsCmdResp);
                        advancedFieldsWindow.enableOrDisableAll(true);
                        break;
                    // Debug-sourced fields responses update no window; they are only reset below.
                    case navViewApp.fieldsSourceEnum.eFieldsSource_debug:
                        break;
                }
                navApp.fieldsCmdResp.Reset();

                return;
            }
            // Auto-baud display and any Reset of that response are left entirely to
            // navViewHandleAutoBaudCmdResp.
            if (navApp.autoBaudCmdResp.state == navViewApp.cmdRespState.done)
            {
                navViewHandleAutoBaudCmdResp();
                return;
            }
            if (navApp.eepromCmdResp.state == navViewApp.cmdRespState.done)
            {
                // The empty catch swallows any exception from updateGUI. finally still re-enables
                // the dialog and resets the response, so an error while showing EEPROM data cannot
                // leave the dialog disabled or the response stuck in done.
                try
                {
                    eepromDialog.updateGUI(navApp.eepromCmdResp);
                }
                catch
                {
                }
                finally
                {
                    eepromDialog.enableDisplay();
                    navApp.eepromCmdResp.Reset();
                }
                return;
            }
            // Clear and lock/unlock results go to the same EEPROM dialog as reads, but without a
            // try block. An exception from updateGUI here propagates before the dialog is
            // re-enabled or the response is reset.
            if (navApp.eepromClearCmdResp.state == navViewApp.cmdRespState.done)
            {
                eepromDialog.updateGUI(navApp.eepromClearCmdResp);
                eepromDialog.enableDisplay();
                navApp.eepromClearCmdResp.Reset();
                return;
            }
            if (navApp.eepromLockOrUnlockCmdResp.state == navViewApp.cmdRespState.done)
            {
                eepromDialog.updateGUI(navApp.eepromLockOrUnlockCmdResp);
                eepromDialog.enableDisplay();
                navApp.eepromLockOrUnlockCmdResp.Reset();
                return;
            }
            if (navApp.readFactoryCmdResp.state == navViewApp.cmdRespState.done)
            {
                // success is read before Reset, so the outcome used below is the one this response
                // finished with.
                bool ok = navApp.readFactoryCmdResp.success;
				// These defaults are what printResult receives when cmdSource matches none of the
				// cases below.
				TestStatus status = new TestStatus();
				factoryCfgUserControls.PrintModeEnum printMode = factoryCfgUserControls.PrintModeEnum.customer;	
                switch(navApp.readFactoryCmdResp.cmdSource)
                {
                    case FactoryReadForm.readFactoryCmdRespSource.PrintPreviewButtonTrigger:
                    case FactoryReadForm.readFactoryCmdRespSource.ReadButtonTrigger:
                    case FactoryReadForm.readFactoryCmdRespSource.PrintButtonTrigger:
                        // The three readConfigWindow triggers share one path, and the window's own
                        // test status and print mode are then handed to printResult.
                        readConfigWindow.updateDisplay(navApp.readFactoryCmdResp);
						status = readConfigWindow.myTestStatus;
						printMode = readConfigWindow.myprintMode;
						break;
                    case FactoryReadForm.readFactoryCmdRespSource.ProducttInfoBtnOfBasicLoadForm:
                        // A read started from the basic load form reports Finished there and
                        // re-enables that form's items.
                        loadFactoryCfgBasicWindow.showStatus("Finished");
                        loadFactoryCfgBasicWindow.enableOrDisableAllItems(true);
						status = loadFactoryCfgBasicWindow.myTestStatus;
						printMode = loadFactoryCfgBasicWindow.myPrintMode;
                        break;
                }
				//since the reading is done, reset state to idle
				navApp.readFactoryCmdResp.Reset();
				
                // On success every source goes through readConfigWindow.printResult, including a
                // read started from the basic load form. On failure only that form's source shows
                // a message box; the other sources show nothing here.
                if (ok)
                {
                    readConfigWindow.printResult(navApp.readFactoryCmdResp.myNavCfg,navApp.readFactoryCmdResp.cmdSource, status,printMode);
                }
                else
                {
                    if(navApp.readFactoryCmdResp.cmdSource == FactoryReadForm.readFactoryCmdRespSource.ProducttInfoBtnOfBasicLoadForm)
                    {
                        MessageBox.Show("Error in reading unit configuration!","Failure");
                    }
                }
                    
                return;
            }
            if (navApp.loadFactoryCmdResp.state == navViewApp.cmdRespState.done)
            {
                // The trigger stored in userInput picks the window. A trigger matching none of the
                // three branches updates no window, but the response is still reset.
                if (navApp.loadFactoryCmdResp.userInput.trigger == FactoryLoadForm.loadFactoryCmdRespSource.BasicLoadButtonTrigger)
                {
                    loadFactoryCfgBasicWindow.updateDisplay(navApp.loadFactoryCmdResp);
                }
                else if (navApp.loadFactoryCmdResp.userInput.trigger == FactoryLoadForm.loadFactoryCmdRespSource.ReadButtonTrigger)
                {
                    loadConfigWindow.updateDisplayAfterReadFact(navApp.readFactoryCmdResp);
                }
                else if(navApp.loadFactoryCmdResp.userInput.trigger == FactoryLoadForm.loadFactoryCmdRespSource.LoadButtonTrigger)
                {
                    loadConfigWindow.updateDisplayAfterLoadFact(navApp.loadFactoryCmdResp.success);
                }
                navApp.loadFactoryCmdResp.Reset();
                return;
            }

            //for calibration data loading
            if (navApp.loadCaliDataCmdResp.state == navViewApp.cmdRespState.done)
            {
                // Only loads started from the button on the calibration synthesis form are shown
                // and re-enable that form; other sources are just reset.
                if (navApp.loadCaliDataCmdResp.userInput.cmdSource == loadCaliDataTrigger.btnLoadOnCaliSynthesisForm)
                {
                    loadCaliWindow.updateDisplayAfterThread(navApp.loadCaliDataCmdResp);
                    loadCaliWindow.enableOrDisableAllItems(true);
                }
                navApp.loadCaliDataCmdResp.Reset();
                return;
            }

            #region auto Bias
            //for auto bias
            
            if (navApp.autoBiasCmdResp.state == navViewApp.cmdRespState.done)
            {
                // userInput holds an AutoBiasStateEnum. stop shows the result, error puts the auto
                // bias dialog into its error state, and any other value is reset without display.
                switch (navApp.autoBiasCmdResp.userInput)
                {
                    case AutoBiasStateEnum.stop:
                        loadCaliWindow.showAutoBiasResult(navApp.autoBiasCmdResp);
                        break;
                    case AutoBiasStateEnum.error:
                        loadCaliWindow.tmpAutoBiasDlg.updateMyState(AutoBiasStateEnum.error);
                        break;
                }
                navApp.autoBiasCmdResp.Reset();
                return;
            }
            #endregion

            #region MagAlign
            //MagAlign
            if (navApp.calibCmdResp.state == navViewApp.cmdRespState.part1Done && navApp.calibCmdResp.userInput.state == navViewApp.MagAlignStateEnum.startWithAutoTerminate)
            {
                // part1Done with startWithAutoTerminate marks the first phase of an alignment. The
                // flags are copied and the state is set back to inProgress, so later calls do not
                // report the start again while the command continues. If AlignmentStarted returns
                // false, the whole command is reset instead.
                bool tmp_success = navApp.calibCmdResp.success;
                bool tmp_receivedError = navApp.calibCmdResp.receivedError;
                navApp.calibCmdResp.state = navViewApp.cmdRespState.inProgress;
                if (!magAlignWindow.AlignmentStarted(tmp_success, tmp_receivedError))
                {
                    navApp.calibCmdResp.Reset();
                    return;
                }
            }
            else if (navApp.calibCmdResp.state == navViewApp.cmdRespState.part1Done && navApp.calibCmdResp.userInput.state == navViewApp.MagAlignStateEnum.startLeveling)
            {
                // Same first-phase handling for leveling, reported through LevelingStarted; a
                // false result resets the command.
                bool tmp_success = navApp.calibCmdResp.success;
                bool tmp_receivedError = navApp.calibCmdResp.receivedError;
                navApp.calibCmdResp.state = navViewApp.cmdRespState.inProgress;
                if (!magAlignWindow.LevelingStarted(tmp_success, tmp_receivedError))
                {
                    navApp.calibCmdResp.Reset();
                    return;
                }
            }
            else if (navApp.calibCmdResp.state == navViewApp.cmdRespState.done)
            {
                // The flags are copied before any Reset in the cases below, so each window call
                // gets the values the response held when it finished.
                bool tmp_success = navApp.calibCmdResp.success;
                bool tmp_receivedError = navApp.calibCmdResp.receivedError;

                //restore the packet type and rate
                if (navApp.calibCmdResp.userInput.state == navViewApp.MagAlignStateEnum.stop || navApp.calibCmdResp.userInput.state == navViewApp.MagAlignStateEnum.cancel || navApp.calibCmdResp.userInput.state == navViewApp.MagAlignStateEnum.startWithAutoTerminate || navApp.calibCmdResp.userInput.state == navViewApp.MagAlignStateEnum.autoAlignTimeout || navApp.calibCmdResp.userInput.state == navViewApp.MagAlignStateEnum.levelingTimeout)
                {
                    // stop, cancel, startWithAutoTerminate and both timeouts restore the packet
                    // type and rate saved in bakup_packetTypeAndRate. start, startLeveling and
                    // save do not.
                    navApp.restorePacketTypeAndRate(navApp.calibCmdResp.bakup_packetTypeAndRate);
                }

                switch (navApp.calibCmdResp.userInput.state)
                {
                    // start is reported from the done state here, not through the part1Done
                    // branches above.
                    case navViewApp.MagAlignStateEnum.start:
                        navApp.calibCmdResp.Reset();
                        magAlignWindow.AlignmentStarted(tmp_success, tmp_receivedError);
                        break;
                    case navViewApp.MagAlignStateEnum.startWithAutoTerminate:
                    case navViewApp.MagAlignStateEnum.stop:
                        // These defaults are passed on when rxPacketStatus is not good or no
                        // matching calibration packet is found. softIronAngle stays NaN unless a
                        // 0x4344 packet is parsed.
                        double hard2_value = 0.0;
                        double hard3_value = 0.0;
                        double soft_value = 0.0;
                        double softIronAngle = double.NaN;
                        if (navApp.calibCmdResp.rxPacketStatus == navViewApp.cmdRespRxPacketEnum.good)
                        {
                            try
                            {
                                // Every received packet is scanned, so if several match, the last
                                // one parsed supplies the values. For example, a 0x4343 packet
                                // followed by a 0x4344 packet leaves the 0x4344 values and its
                                // angle.
                                foreach (packet p in navApp.calibCmdResp.receivedPackets)
                                {
                                    if (p.id == 0x4343)
                                    {
                                        garvezaPacket_calibrateParamsResponse tempResponse = new garvezaPacket_calibrateParamsResponse(p, DmuModel());
                                        hard2_value = tempResponse.xHardIronEngValue;
                                        hard3_value = tempResponse.yHardIronEngValue;
                                        soft_value = tempResponse.softIronScaleRatioEngValue;
                                    }
                                    if (p.id == 0x4344)
                                    {
                                        garvezaPacket_calibrateParams3Response tempResponse3 = new garvezaPacket_calibrateParams3Response(p, DmuModel());
                                        hard2_value = tempResponse3.xHardIronEngValue;
                                        hard3_value = tempResponse3.yHardIronEngValue;
                                        soft_value = tempResponse3.softIronScaleRatioEngValue;
                                        softIronAngle = tempResponse3.softIronAngleValue;
                                    }
                                }
                            }
                            catch (InvalidBasePacketException)
                            {
                                // A malformed packet sets the three values to NaN, but
                                // softIronAngle keeps any value already parsed before the
                                // exception.
                                hard2_value = double.NaN;
                                hard3_value = double.NaN;
                                soft_value = double.NaN;
                            }
                        }
                        // Reset comes before AlignmentStopped. The parsed values are locals, so
                        // the window still gets them whatever Reset changes on the response.
                        navApp.calibCmdResp.Reset();
                        magAlignWindow.AlignmentStopped(tmp_success, tmp_receivedError,
                                                        hard2_value, hard3_value, soft_value, softIronAngle);
                        navApp.restorePacketTypeAndRate(navApp.calibCmdResp.bakup_packetTypeAndRate);
                        break;
                    case navViewApp.MagAlignStateEnum.startLeveling:
                        // Roll and pitch offsets default to 0.0 and become NaN if a 0x4342 packet
                        // fails to parse. When several 0x4342 packets are present, the last one in
                        // the list wins.
                        double rollValue = 0.0;
                        double pitchValue = 0.0;
                        if (navApp.calibCmdResp.rxPacketStatus == navViewApp.cmdRespRxPacketEnum.good)
                        {
                            try
                            {
                                foreach (packet p in navApp.calibCmdResp.receivedPackets)
                                {
                                    if (p.id == 0x4342)
                                    {
                                        garvezaPacket_calibrateParams1Response tempResponse1 = new garvezaPacket_calibrateParams1Response(p);
                                        rollValue = tempResponse1.rollOffset;
                                        pitchValue = tempResponse1.pitchOffset;
                                    }
                                }
                            }
                            catch (InvalidBasePacketException)
                            {
                                rollValue = double.NaN;
                                pitchValue = double.NaN;
                            }
                        }
                        navApp.calibCmdResp.Reset();
                        magAlignWindow.LevelingStopped(tmp_success, tmp_receivedError, rollValue, pitchValue);
                        break;
                    // save, cancel and both timeouts carry no parsed data: each resets the
                    // response first, then tells the window the outcome.
                    case navViewApp.MagAlignStateEnum.save:
                        navApp.calibCmdResp.Reset();
                        magAlignWindow.AlignmentSaved(tmp_success);
                        break;
                    case navViewApp.MagAlignStateEnum.cancel:
                        navApp.calibCmdResp.Reset();
                        magAlignWindow.AlignmentCancelled();
                        break;
                    case navViewApp.MagAlignStateEnum.autoAlignTimeout:
                        navApp.calibCmdResp.Reset();
                        magAlignWindow.AlignmentTimedOut();
                        break;
                    case navViewApp.MagAlignStateEnum.levelingTimeout:
                        navApp.calibCmdResp.Reset();
                        magAlignWindow.LevelingTimedOut();
                        break;
                }
            }
            
            #endregion

            return;
        }


        /// <summary>
        /// Passes roll and pitch from every non-null packet slot to updateHorizon, in order from
        /// a0Packet through b2Packet. When several slots hold packets, the horizon ends up showing
        /// the last one; for example, b2Packet's values replace a0Packet's. Each slot is cast to
        /// navDataPacket, which throws InvalidCastException if the stored object is not one. A
        /// collection with every slot null leaves the view unchanged.
        /// </summary>
        public void navViewUpdateHorizonView(horizonViewForm horizonView, navViewData.packetQueueCollection pQueues)
        {
            if (pQueues.a0Packet != null)
            {
				horizonView.updateHorizon(((navDataPacket)pQueues.a0Packet).getFieldValue( dataFieldEnum.GARVEZA_ROLL),
                    ((navDataPacket)pQueues.a0Packet).getFieldValue( dataFieldEnum.GARVEZA_PITCH));
            }
            if (pQueues.a1Packet != null)
            {
                horizonView.updateHorizon(((navDataPacket)pQueues.a1Packet).getFieldValue( dataFieldEnum.GARVEZA_ROLL),
                    ((navDataPacket)pQueues.a1Packet).getFieldValue( dataFieldEnum.GARVEZA_PITCH));
            }
            if (pQueues.a2Packet != null)
            {
                horizonView.updateHorizon(((navDataPacket)pQueues.a2Packet).getFieldValue( dataFieldEnum.GARVEZA_ROLL),
                    ((navDataPacket)pQueues.a2Packet).getFieldValue( dataFieldEnum.GARVEZA_PITCH));
            }
            if (pQueues.a3Packet != null)
            {
                horizonView.updateHorizon(((navDataPacket)pQueues.a3Packet).getFieldValue( dataFieldEnum.GARVEZA_ROLL),
                    ((navDataPacket)pQueues.a3Packet).getFieldValue( dataFieldEnum.GARVEZA_PITCH));
            }
            if (pQueues.a4Packet != null)
            {
                horizonView.updateHorizon(((navDataPacket)pQueues.a4Packet).getFieldValue( dataFieldEnum.GARVEZA_ROLL),
                    ((navDataPacket)pQueues.a4Packet).getFieldValue( dataFieldEnum.GARVEZA_PITCH));
            }
            if (pQueues.a5Packet != null)
            {
                horizonView.updateHorizon(((navDataPacket)pQueues.a5Packet).getFieldValue( dataFieldEnum.GARVEZA_ROLL),
                    ((navDataPacket)pQueues.a5Packet).getFieldValue( dataFieldEnum.GARVEZA_PITCH));
            }
            if (pQueues.a6Packet != null)
            {
                horizonView.updateHorizon(((navDataPacket)pQueues.a6Packet).getFieldValue( dataFieldEnum.GARVEZA_ROLL),
                    ((navDataPacket)pQueues.a6Packet).getFieldValue( dataFieldEnum.GARVEZA_PITCH));
            }
            if (pQueues.a7Packet != null)
            {
                horizonView.updateHorizon(((navDataPacket)pQueues.a7Packet).getFieldValue( dataFieldEnum.GARVEZA_ROLL),
                    ((navDataPacket)pQueues.a7Packet).getFieldValue( dataFieldEnum.GARVEZA_PITCH));
            }
            if (pQueues.aUPacket != null)
            {
                horizonView.updateHorizon(((navDataPacket)pQueues.aUPacket).getFieldValue( dataFieldEnum.GARVEZA_ROLL),
                    ((navDataPacket)pQueues.aUPacket).getFieldValue( dataFieldEnum.GARVEZA_PITCH));
            }
            if (pQueues.nav0Packet != null)
            {
                horizonView.updateHorizon(((navDataPacket)pQueues.nav0Packet).getFieldValue( dataFieldEnum.GARVEZA_ROLL),
                    ((navDataPacket)pQueues.nav0Packet).getFieldValue( dataFieldEnum.GARVEZA_PITCH));
            }
            if (pQueues.nav1Packet != null)
            {
                horizonView.updateHorizon(((navDataPacket)pQueues.nav1Packet).getFieldValue( dataFieldEnum.GARVEZA_ROLL),
                    ((navDataPacket)pQueues.nav1Packet).getFieldValue( dataFieldEnum.GARVEZA_PITCH));
            }
            if (pQueues.b1Packet != null)
            {
                horizonView.updateHorizon(((navDataPacket)pQueues.b1Packet).getFieldValue( dataFieldEnum.GARVEZA_ROLL),
                    ((navDataPacket)pQueues.b1Packet).getFieldValue( dataFieldEnum.GARVEZA_PITCH));
            }
            if (pQueues.b2Packet != null)
            {
                horizonView.updateHorizon(((navDataPacket)pQueues.b2Packet).getFieldValue( dataFieldEnum.GARVEZA_ROLL),
                    ((navDataPacket)pQueues.b2Packet).getFieldValue( dataFieldEnum.GARVEZA_PITCH));
            }
        }

        /// <summary>
        /// Feeds heading to updateCompass from a subset of slots, in the same order as the horizon.
        /// a0, a1, a3, a5 and aU use GARVEZA_YAW, while a2, a4, nav0, nav1 and b1 use
        /// GARVEZA_YAW_TRUE. a6, a7 and b2 are not read, so packets in those slots never move the
        /// compass. The last non-null slot checked sets the final heading.
        /// </summary>
        public void navViewUpdateCompassView(compassViewForm compassView, navViewData.packetQueueCollection pQueues)
        {
            if (pQueues.a0Packet != null)
            {
				compassView.updateCompass(((navDataPacket)pQueues.a0Packet).getFieldValue( dataFieldEnum.GARVEZA_YAW));
            }
            if (pQueues.a1Packet != null)
            {
				compassView.updateCompass(((navDataPacket)pQueues.a1Packet).getFieldValue( dataFieldEnum.GARVEZA_YAW));
            }
            if (pQueues.a2Packet != null)
            {
				compassView.updateCompass(((navDataPacket)pQueues.a2Packet).getFieldValue( dataFieldEnum.GARVEZA_YAW_TRUE));
            }
            if (pQueues.a3Packet != null)
            {
				compassView.updateCompass(((navDataPacket)pQueues.a3Packet).getFieldValue( dataFieldEnum.GARVEZA_YAW));
            }
            if (pQueues.a4Packet != null)
            {
				compassView.updateCompass(((navDataPacket)pQueues.a4Packet).getFieldValue( dataFieldEnum.GARVEZA_YAW_TRUE));
            }
            if (pQueues.a5Packet != null)
            {
				compassView.updateCompass(((navDataPacket)pQueues.a5Packet).getFieldValue( dataFieldEnum.GARVEZA_YAW));
            }
            
            if (pQueues.aUPacket != null)
            {
				compassView.updateCompass(((navDataPacket)pQueues.aUPacket).getFieldValue( dataFieldEnum.GARVEZA_YAW));
            }
            if (pQueues.nav0Packet != null)
            {
				compassView.updateCompass(((navDataPacket)pQueues.nav0Packet).getFieldValue( dataFieldEnum.GARVEZA_YAW_TRUE));
            }
            if (pQueues.nav1Packet != null)
            {
				compassView.updateCompass(((navDataPacket)pQueues.nav1Packet).getFieldValue( dataFieldEnum.GARVEZA_YAW_TRUE));
            }
            if (pQueues.b1Packet != null)
            {
				compassView.updateCompass(((navDataPacket)pQueues.b1Packet).getFieldValue( dataFieldEnum.GARVEZA_YAW_TRUE));
            }
        }

    }
}
