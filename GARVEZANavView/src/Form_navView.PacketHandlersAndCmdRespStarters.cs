using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;

using System.Xml.Serialization;

using Garveza.packetLib;

using Microsoft.Win32;

using NationalInstruments.UI;

namespace GARVEZA.NavView
{
    /// <summary>
    /// Summary description for Form_navView.
    /// </summary>
    public partial class Form_navView : System.Windows.Forms.Form
    {
        #region packet handlers
        /*****************************************************************************
        * Packet handlers
        *****************************************************************************/
        /// <summary>
        /// handles producing a 0x08 packet whenever we receive a correct 0x08 packet
        /// </summary>
        public void navViewHandleScaledSensor3Packet(packet copiedPacket)
        {
            // Every packet with this id is queued for the display, whether or not it parses. A
            // parsed packet goes in as its typed form. If the typed constructor throws
            // InvalidBasePacketException, the raw copy goes in instead. A waiting get-packet
            // command learns which case it got from rxPacketStatus.
            try
            {
                // if all is well, we have 0x08 scaled packet
                garvezaPacket_scaledSensor3 packet0 = new garvezaPacket_scaledSensor3(copiedPacket);
                // Queued before the get-packet check, so display data keeps flowing whether or not
                // a command is waiting.
                navData.newPacketQueue.Enqueue(packet0);

                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    // Only a packet whose id matches the type the command asked for is handed
                    // over. Packets with other ids reach the display queue only.
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(packet0);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                        // The event is set last because the waiting command thread wakes on it.
                        // The packet and its status must already be stored when that thread runs.
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
            catch (InvalidBasePacketException ex)
            {
                // Reading the exception only silences the unused-variable warning. The handler
                // then carries on with the raw packet.
                ex.ToString(); // get rid of warning
                // something failed, but I got the packet, so put the packet into the various queues

                // copied packet is const, so we can use it in both threads
                navData.newPacketQueue.Enqueue(copiedPacket);


                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                        // Marks the hand-over as malformed, so the waiting command can tell a raw
                        // packet from a parsed one.
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
        }

        /// <summary>
        /// handles producing a 0x2C packet whenever we receive a correct 0x2C packet
        /// </summary>
        public void navViewHandleScaledSensorMPacket(packet copiedPacket)
        {
            // Same scheme as the 0x08 handler, for the 0x2C packet type. A parsed or raw packet
            // always reaches the display queue, and a matching id also feeds a waiting get-packet
            // command.
            try
            {
                // if all is well, we have 0x2C scaled packet
                garvezaPacket_scaledSensorM packet0 = new garvezaPacket_scaledSensorM(copiedPacket);
                // Queued before the get-packet check, as in the other handlers.
                navData.newPacketQueue.Enqueue(packet0);

                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(packet0);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                        // The event is set only after the packet and status are stored.
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
            catch (InvalidBasePacketException ex)
            {
                ex.ToString(); // get rid of warning
                // something failed, but I got the packet, so put the packet into the various queues

                // copied packet is const, so we can use it in both threads
                navData.newPacketQueue.Enqueue(copiedPacket);


                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
        }


        /// <summary>
        /// handles producing a 0x10 packet whenever we receive a correct 0x10 packet
        /// </summary>
        public void navViewHandleNav0Packet(packet copiedPacket)
        {
            // Same scheme as the 0x08 handler, for the 0x10 packet type.
            try
            {
                // if all is well, we have 0x10 scaled packet
                garvezaPacket_nav0 packet0 = new garvezaPacket_nav0(copiedPacket);
                navData.newPacketQueue.Enqueue(packet0);

                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(packet0);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
            catch (InvalidBasePacketException ex)
            {
                ex.ToString(); // get rid of warning
                // something failed, but I got the packet, so put the packet into the various queues

                // copied packet is const, so we can use it in both threads
                navData.newPacketQueue.Enqueue(copiedPacket);


                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
        }


        /// <summary>
        /// handles producing a 0x11 packet whenever we receive a correct 0x11 packet
        /// </summary>
        public void navViewHandleNav1Packet(packet copiedPacket)
        {
            // Same scheme as the 0x08 handler, for the 0x11 packet type.
            try
            {
                // if all is well, we have 0x11 scaled packet
                garvezaPacket_nav1 packet0 = new garvezaPacket_nav1(copiedPacket);
                navData.newPacketQueue.Enqueue(packet0);

                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(packet0);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
            catch (InvalidBasePacketException ex)
            {
                ex.ToString(); // get rid of warning
                // something failed, but I got the packet, so put the packet into the various queues

                // copied packet is const, so we can use it in both threads
                navData.newPacketQueue.Enqueue(copiedPacket);


                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
        }


        /// <summary>
        /// handles producing a 0xB1 packet whenever we receive a correct 0xB1 packet
        /// </summary>
        public void navViewHandleB1Packet(packet copiedPacket)
        {
            // Same scheme as the 0x08 handler, for the 0xB1 packet type.
            try
            {
                // if all is well, we have 0xb1 scaled packet
                garvezaPacket_b1 packet0 = new garvezaPacket_b1(copiedPacket);
                navData.newPacketQueue.Enqueue(packet0);

                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(packet0);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
            catch (InvalidBasePacketException ex)
            {
                ex.ToString(); // get rid of warning
                // something failed, but I got the packet, so put the packet into the various queues

                // copied packet is const, so we can use it in both threads
                navData.newPacketQueue.Enqueue(copiedPacket);


                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
        }


        /// <summary>
        /// handles producing a 0xB2 packet whenever we receive a correct 0xB2 packet
        /// </summary>
        public void navViewHandleB2Packet(packet copiedPacket)
        {
            // Same scheme as the 0x08 handler, for the 0xB2 packet type.
            try
            {
                // if all is well, we have 0xB2 scaled packet
                garvezaPacket_b2 packet0 = new garvezaPacket_b2(copiedPacket);
                navData.newPacketQueue.Enqueue(packet0);

                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(packet0);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
            catch (InvalidBasePacketException ex)
            {
                ex.ToString(); // get rid of warning
                // something failed, but I got the packet, so put the packet into the various queues

                // copied packet is const, so we can use it in both threads
                navData.newPacketQueue.Enqueue(copiedPacket);


                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
        }


        /// <summary>
        /// handles producing a 0xF2 packet whenever we receive a correct 0xF2 packet
        /// </summary>
        public void navViewHandleTest0Packet(packet copiedPacket)
        {
            // Besides a get-packet command, this packet type also answers an EEPROM lock or unlock
            // command. One parsed packet can therefore be handed to both waiting commands.
            try
            {
                // if all is well, we have 0xF2 scaled packet
                garvezaPacket_test0 packet0 = new garvezaPacket_test0(copiedPacket);
                navData.newPacketQueue.Enqueue(packet0);

                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(packet0);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }

                // if we are in the process of locking or unlocking the EEPROM, put the packet in its queue
                if ( (navApp.eepromLockOrUnlockCmdResp.state == navViewApp.cmdRespState.inProgress))
                {
                    // Matched against the type the lock/unlock command expects, which is
                    // independent of the get-packet command's expected type.
                    if ((int)navApp.eepromLockOrUnlockCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.eepromLockOrUnlockCmdResp.receivedPackets.Enqueue(packet0);
                        navApp.eepromLockOrUnlockCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                        // Wakes the lock/unlock thread after its packet and status are stored.
                        navApp.eepromLockOrUnlockCmdResp.arEvent.Set();
                    }
                }

            }
            catch (InvalidBasePacketException ex)
            {
                ex.ToString(); // get rid of warning
                // something failed, but I got the packet, so put the packet into the various queues

                // copied packet is const, so we can use it in both threads
                navData.newPacketQueue.Enqueue(copiedPacket);


                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
        }


        /// <summary>
        /// handles producing a 0xF3 packet whenever we receive a correct 0xF3 packet
        /// </summary>
        public void navViewHandleTest1Packet(packet copiedPacket)
        {
            // Same scheme as the 0x08 handler, for the 0xF3 packet type.
            try
            {
                // if all is well, we have 0xF3 scaled packet
                garvezaPacket_test1 packet0 = new garvezaPacket_test1(copiedPacket);
                navData.newPacketQueue.Enqueue(packet0);

                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(packet0);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }

            }
            catch (InvalidBasePacketException ex)
            {
                ex.ToString(); // get rid of warning
                // something failed, but I got the packet, so put the packet into the various queues

                // copied packet is const, so we can use it in both threads
                navData.newPacketQueue.Enqueue(copiedPacket);


                // if we are waiting for a get-packet response, put the packet in its queue
                if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
                {
                    if ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id)
                    {
                        navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                        navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                        navApp.getPacketCmdResp.arEvent.Set();
                    }
                }
            }
        }


        /// <summary>
        /// increment CRC bad packet counter
        /// </summary>
        public void navViewHandleCrcFail(packet receivedPacket)
        {
            // Only counts the failure, one per call. The packet's contents are not used.
            packetStatsView.incrementStats((int)packetStatsForm.packetStatsEnum.crcBadRx, 1);
        }
        #endregion // packet handlers

        #region command and response process starters
        /*****************************************************************************
         * command and response process starters
        *****************************************************************************/

        // jump to application
        public void navViewJumpAppCmdRespStart()
        {
            // A command starts only from the reset state. While it runs, further requests are
            // dropped without any message.
            if (navApp.jumpAppCmdResp.state != navViewApp.cmdRespState.idle)
            {
                return;
            }

            // start responses in another thread
            Thread jumpAppThread = new Thread(navApp.jumpAppCmdRespProc);
            jumpAppThread.Name = "JumpAppThread";
            jumpAppThread.Start();
        }

        // jump to IAP
        public void navViewJumpIapCmdRespStart()
        {
            if (navApp.jumpIapCmdResp.state != navViewApp.cmdRespState.idle)
            {
                return;
            }

            // start responses in another thread
            Thread cmdThread = new Thread(navApp.jumpIapCmdRespProc);
            cmdThread.Name = "JumpIapThread";
            cmdThread.Start();
        }

        // write application in IAP
        public void navViewWriteAppCmdRespStart()
        {
            if (navApp.writeAppCmdResp.state != navViewApp.cmdRespState.idle)
            {
                return;
            }

            // start responses in another thread
            Thread cmdThread = new Thread(navApp.writeAppCmdRespProc);
            cmdThread.Name = "WriteAppThread";
            // fwUpgrade is passed as the thread start argument, so the proc receives it as an
            // object parameter.
            cmdThread.Start(fwUpgrade);
        }

        // read application in IAP
        public void navViewReadAppCmdRespStart()
        {
            if (navApp.readAppCmdResp.state != navViewApp.cmdRespState.idle)
            {
                return;
            }

            // start responses in another thread
            Thread cmdThread = new Thread(navApp.readAppCmdRespProc);
            cmdThread.Name = "readAppThread";
            // fwUpgrade is passed to the read proc as its start argument in the same way.
            cmdThread.Start(fwUpgrade);
        }

        // jump to Boot Loader
        public void navViewJumpBLCmdRespStart()
        {
            if (navApp.jumpIapCmdResp.state != navViewApp.cmdRespState.idle)
            {
                return;
            }

            // start responses in another thread
            Thread cmdThread = new Thread(navApp.jumpBLCmdRespProc);
            cmdThread.Name = "JumpBLThread";
            cmdThread.Start();
        }


        // start ping command and responses
        public void navViewPingCmdRespStart()
        {
            // bail if the command is already running
            if ( (navApp.pingCmdResp.state != navViewApp.cmdRespState.idle) )
            {
                return;
            }

            // The controls are disabled before the thread starts. This stops the same command
            // being requested again from the message view while it runs.
            navViewDisableMsgViewUserCtls(cmdRespEnum.cmdResp_ping);

            // start responses in another thread
            Thread pingThread = new Thread(navApp.pingCmdRespProc);
            pingThread.Name = "PingThread";
            pingThread.Start();
        }

        // start reset command and responses
        public void navViewResetCmdRespStart( navViewApp.resetCmdResponse.userInputData userInput)
        {
            // bail if the command is already running
            if ( (navApp.resetCmdResp.state != navViewApp.cmdRespState.idle) )
            {
                return;
            }

            navViewDisableMsgViewUserCtls(cmdRespEnum.cmdResp_reset);
            // The input is stored only after the reset check, so a running command's input is
            // never replaced. It is stored before the thread starts because the proc reads it from
            // resetCmdResp.
            navApp.resetCmdResp.userInput = userInput;

            // start responses in another thread
            Thread resetThread = new Thread(navApp.resetCmdRespProc);
            resetThread.Name = "ResetThread";
            resetThread.Start();
        }


        // start getPacket command and responses
        public void navViewGetPacketCmdRespStart( navViewApp.getPacketCmdResponse.userInputData userInput)
        {
            // bail if the command is already running
            if ( (navApp.getPacketCmdResp.state != navViewApp.cmdRespState.idle) )
            {
                return;
            }

            navViewDisableMsgViewUserCtls(cmdRespEnum.cmdResp_getPacket);
            navApp.getPacketCmdResp.userInput = userInput;

            // start responses in another thread
            Thread getPacketThread = new Thread(navApp.getPacketCmdRespProc);
            getPacketThread.Name = "GetPacketThread";
            getPacketThread.Start();
        }

        // start echo command and responses
        public void navViewEchoCmdRespStart( navViewApp.echoCmdResponse.userInputData userInput)
        {
            // bail if the command is already running
            if ( (navApp.echoCmdResp.state != navViewApp.cmdRespState.idle) )
            {
                return;
            }

            navViewDisableMsgViewUserCtls(cmdRespEnum.cmdResp_echo);
            navApp.echoCmdResp.userInput = userInput;

            // start responses in another thread
            Thread echoThread = new Thread(navApp.echoCmdRespProc);
            echoThread.Name = "echoThread";
            echoThread.Start();
        }

        public void navViewFieldsCmdRespStart(navViewApp.fieldsUserInputData userInput)
        {
            // bail if the command is already running
            if ( (navApp.fieldsCmdResp.state != navViewApp.cmdRespState.idle) )
            {
                return;
            }

            // Stored first, because both the switch below and the proc read the input from
            // fieldsCmdResp.
            navApp.fieldsCmdResp.userInput = userInput;

            switch (navApp.fieldsCmdResp.userInput.fieldsSource)
            {
                // called from message view form
                case (navViewApp.fieldsSourceEnum.eFieldsSource_filedsCmdResp):
                    navViewDisableMsgViewUserCtls(cmdRespEnum.cmdResp_fields);
                    break;

                // called from unit config form
                case (navViewApp.fieldsSourceEnum.eFieldsSource_configCmdResp):
                    unitConfigDialog.DisableDisplay();
                    // this is output only, so clear input display
                    if (navApp.fieldsCmdResp.userInput.cmdPacketType == garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS || navApp.fieldsCmdResp.userInput.cmdPacketType == garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS)
                    {
                        unitConfigDialog.ClearDisplay();
                    }
                    else if (navApp.fieldsCmdResp.userInput.cmdPacketType == garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS || navApp.fieldsCmdResp.userInput.cmdPacketType == garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS)
                    {
                        // Set and write keep the read display and call clearSet instead.
                        unitConfigDialog.clearSet();
                    }
                    break;
                // Get and read clear the previous read text. Set and write only change the status
                // text.
                case (navViewApp.fieldsSourceEnum.eFieldsSource_advancedFieldsCmdResp):
                    switch (navApp.fieldsCmdResp.userInput.cmdPacketType)
                    {
                        case (garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS):
                            advancedFieldsWindow.ClearUsedReadText();
                            advancedFieldsWindow.showStatus("Getting...");
                            break;

                        case (garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS):
                            advancedFieldsWindow.ClearUsedReadText();
                            advancedFieldsWindow.showStatus("Reading...");
                            break;

                        case (garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS):
                            advancedFieldsWindow.showStatus("Setting...");
                            break;

                        case (garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS):
                            advancedFieldsWindow.showStatus("Writing...");
                            break;
                    }
                    // All advanced-fields items are disabled for every command type, including any
                    // the switch above does not list.
                    advancedFieldsWindow.enableOrDisableAll(false);
                    break;
                // The debug source changes no display, but the command thread below still starts.
                case (navViewApp.fieldsSourceEnum.eFieldsSource_debug):
                    // not supported
                    break;
            }


            // start responses in another thread
            Thread fieldsThread = new Thread(navApp.fieldsCmdRespProc);
            fieldsThread.Name = "fieldsThread";
            fieldsThread.Start();
        }

        private void navViewReadFactoryCmdRespStart(FactoryReadForm.readFactoryCmdRespSource cmdSource)
        {
            // bail if the command is already running
            if ( (navApp.readFactoryCmdResp.state != navViewApp.cmdRespState.idle) )
            {
                return;
            }

            // The source is stored so the running proc can tell which form asked for the read.
            navApp.readFactoryCmdResp.cmdSource = cmdSource;
            switch (cmdSource)
            {
                case FactoryReadForm.readFactoryCmdRespSource.ReadButtonTrigger:
                case FactoryReadForm.readFactoryCmdRespSource.PrintButtonTrigger:
                case FactoryReadForm.readFactoryCmdRespSource.PrintPreviewButtonTrigger:
                    readConfigWindow.disableBtn();
                    readConfigWindow.showStatus("Reading...");
                    break;

                case FactoryReadForm.readFactoryCmdRespSource.ProducttInfoBtnOfBasicLoadForm:
                    loadFactoryCfgBasicWindow.enableOrDisableAllItems(false);
                    loadFactoryCfgBasicWindow.showStatus("Reading...");
                    break;

                // Other sources change no display, but the read still starts.
                default:
                    break;
            }


            // start responses in another thread
            Thread readFactoryThread = new Thread(navApp.readFactoryCmdRespProc);
            readFactoryThread.Name = "readFactory";
            readFactoryThread.Start();
        }

        private void navViewLoadFactoryCmdRespStart(navViewApp.loadFactoryUserInputData userInput)
        {
            // bail if the command is already running
            if ( (navApp.loadFactoryCmdResp.state != navViewApp.cmdRespState.idle) )
            {
                return;
            }

            navApp.loadFactoryCmdResp.userInput = userInput;
            // The model is copied out of the configuration so the proc can read it from
            // loadFactoryCmdResp.
            navApp.loadFactoryCmdResp.DMUModel = userInput.configs.m_model;

            // A trigger other than these three leaves both windows as they are, and the load still
            // starts.
            if (userInput.trigger == FactoryLoadForm.loadFactoryCmdRespSource.ReadButtonTrigger)
            {
                loadConfigWindow.showStatus("Reading...");
                loadConfigWindow.enableOrDisableInput(false);
            }
            else if (userInput.trigger == FactoryLoadForm.loadFactoryCmdRespSource.LoadButtonTrigger)
            {
                loadConfigWindow.showStatus("Loading...");
                loadConfigWindow.enableOrDisableInput(false);
            }
            else if (userInput.trigger == FactoryLoadForm.loadFactoryCmdRespSource.BasicLoadButtonTrigger)
            {
                loadFactoryCfgBasicWindow.showStatus("Loading...");
                loadFactoryCfgBasicWindow.enableOrDisableAllItems(false);
            }



            // start responses in another thread
            Thread readFactoryThread = new Thread(navApp.loadFactoryCmdRespProc);
            readFactoryThread.Name = "loadFactory";
            readFactoryThread.Start();
        }

        private void navViewLoadCaliTableCmdRespStart(navViewApp.loadCaliDataUserInput myUserInput)
        {
            // bail if the command is already running
            if ( (navApp.loadCaliDataCmdResp.state != navViewApp.cmdRespState.idle) )
            {
                return;
            }

            navApp.loadCaliDataCmdResp.userInput = myUserInput;
            // Only a load from file touches the calibration window. Other sources start the load
            // with no display change.
            if (myUserInput.cmdSource == loadCaliDataTrigger.btnLoadOnCaliSynthesisForm)
            {
                loadCaliWindow.showStatus("Loading...");
                loadCaliWindow.enableOrDisableAllItems(false);
            }

            // start responses in another thread
            Thread loadCaliDataThread = new Thread(navApp.loadCaliDataCmdRespProc);
            loadCaliDataThread.Name = "loadCaliData";
            loadCaliDataThread.Start();
        }

        private void navViewAutoBiasCmdRespStart(AutoBiasStateEnum userInput)
        {
            // Stored for every action before any state check. A proc woken by stop or cancel
            // therefore sees the new action.
            navApp.autoBiasCmdResp.userInput = userInput;

            switch (userInput)
            {
                case AutoBiasStateEnum.start:
                    // start responses in another thread
                    System.Threading.Thread autoBiasThread = new System.Threading.Thread(navApp.autoBiasCmdRespProc);
                    autoBiasThread.Name = "autoBias";
                    autoBiasThread.Start();
                    break;

                case AutoBiasStateEnum.stop:
                    // From the reset state no proc is waiting, so there is nothing to wake.
                    if (navApp.autoBiasCmdResp.state == navViewApp.cmdRespState.idle)
                    {
                        return;
                    }
                    // Wakes the running auto-bias proc from its wait.
                    navApp.autoBiasCmdResp.arEvent.Set();
                    break;
                case AutoBiasStateEnum.cancel:
                    if (navApp.autoBiasCmdResp.state == navViewApp.cmdRespState.idle)
                    {
                        return;
                    }
                    navApp.autoBiasCmdResp.arEvent.Set();
                    // Cancel also records an error status and forces the state to done.
                    navApp.autoBiasCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.error;
                    navApp.autoBiasCmdResp.state = navViewApp.cmdRespState.done;
                    break;
            }
        }

        private void navViewEepromCmdRespStart(navViewApp.eepromUserInputData userInput)
        {
            // bail if the command is already running
            if ( (navApp.eepromCmdResp.state != navViewApp.cmdRespState.idle) )
            {
                return;
            }

            navApp.eepromCmdResp.userInput = userInput;
            // Any other command type leaves the status text unchanged. The display is still
            // disabled and the thread still starts.
            switch (userInput.eepromCmdType)
            {
                case (garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM):
                    eepromDialog.showStatus("Reading...");
                    break;

                case (garvezaPacketEnum.GARVEZA_PACKET_WRITE_EEPROM):
                    eepromDialog.showStatus("Writing...");
                    break;
            }
            eepromDialog.disableDisplay();

            // start responses in another thread
            Thread eepromThread = new Thread(navApp.eepromCmdRespProc);
            eepromThread.Name = "eepromThread";
            eepromThread.Start();
        }

        private void navViewEepromClearCmdRespStart()
        {
            eepromDialog.showStatus("Clearing...");
            eepromDialog.disableDisplay();

            // start responses in another thread
            Thread eepromClearThread = new Thread(navApp.eepromClearCmdRespProc);
            eepromClearThread.Name = "eepromClearThread";
            eepromClearThread.Start();
        }

        private void navViewEepromLockOrUnlockCmdRespStart(navViewApp.eepromLockOrUnlockEnum lockOrUnlock)
        {
            // bail if the command is already running
            if ( (navApp.eepromLockOrUnlockCmdResp.state != navViewApp.cmdRespState.idle))
            {
                return;
            }

            navApp.eepromLockOrUnlockCmdResp.lockOrUnlock = lockOrUnlock;
            switch (lockOrUnlock)
            {
                case (navViewApp.eepromLockOrUnlockEnum.eepromLock):
                    eepromDialog.showStatus("Locking...");
                    break;

                case (navViewApp.eepromLockOrUnlockEnum.eepromUnlock):
                    eepromDialog.showStatus("Unlocking...");
                    break;
                case (navViewApp.eepromLockOrUnlockEnum.eepromDetectLockOrUnlock):
                    eepromDialog.showStatus("Detecting...");
                    break;
            }
            eepromDialog.disableDisplay();

            // start responses in another thread
            Thread eepromOldOrNewThread;

            // oldEepromLocking is set by the auto-baud result handler. It is true unless the unit
            // answered with a version data packet, so such units get the old lock/unlock proc.
            if (navApp.unitInfo.oldEepromLocking == true)
            {
                eepromOldOrNewThread = new Thread(navApp.old_eepromLockOrUnlockCmdRespProc);
            }
            else
            {
                eepromOldOrNewThread = new Thread(navApp.eepromLockOrUnlockCmdRespProc);
            }

            // Both procs run under the same thread name.
            eepromOldOrNewThread.Name = "eepromLockOrUnlockThread";
            eepromOldOrNewThread.Start();
        }


        // start an auto-baud run,  call this from the menu
        public void navViewAutoBaudCmdRespStart( navViewApp.autoBaudCmdResponse.userInputData userInput)
        {
            // bail if the command is already running
            if ( (navApp.autoBaudCmdResp.state != navViewApp.cmdRespState.idle) )
            {
                return;
            }

            navApp.autoBaudCmdResp.userInput = userInput;

            // start autobaud in another thread
            autobaudThread = new Thread(navApp.autoBaudCmdRespProc);
            autobaudThread.Name = "autoBaudThread";
            autobaudThread.Start();
        }

        public void CalibrationCmdRespStart(navViewApp.CalibrationUserInputData userInput)
        {
            // Calibration input is stored only when no calibration is running, so a running proc
            // keeps its input.
            if (navApp.calibCmdResp.state != navViewApp.cmdRespState.idle)
            {
                return;
            }
            navApp.calibCmdResp.userInput = userInput;
            Thread calibThread = new Thread(navApp.calibCmdRespProc);
            calibThread.Name = "calibrationThread";
            calibThread.Start();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The splash is closed before base.OnClosing raises the Closing event, so it is gone
            // before any close handler runs.
            CloseSplash();
            base.OnClosing(e);
        }

        private void Form_navView_Closing(object sender, CancelEventArgs e)
        {
            // stop a running auto-baud before closing
            if (autobaudThread != null && autobaudThread.IsAlive)
            {
                // Abort raises ThreadAbortException in the auto-baud thread. Join then waits for
                // the thread to end, so it cannot use the port after the disconnect below.
                autobaudThread.Abort();
                autobaudThread.Join();
            }

            // The close is never cancelled here.
            e.Cancel = false;

            // remember the port settings of a working connection
            if (navApp.navComm.connected)
            {
                // Saved only while connected and before the disconnect, so only settings that
                // reached a unit are stored.
                navApp.usrSettings.savePortSettings();
            }
            // The disconnect runs whether or not a connection was up.
            navApp.navComm.navViewCommSerialDisconnect();
        }

        private void navViewDisableMsgViewUserCtls(cmdRespEnum type)
        {
            switch (type)
            {
                case cmdRespEnum.cmdResp_ping:
                    // Only an enabled control is switched to disabled, and any other state is
                    // kept. The display is disabled in every case.
                    if (msgView.PingControl.state == messageViewUserControls.userCtlState.enabled)
                    {
                        msgView.PingControl.state = messageViewUserControls.userCtlState.disabled;
                    }
                    msgView.PingControl.DisableDisplay();
                    break;

                case cmdRespEnum.cmdResp_getPacket:
                    if (msgView.GetPacketControl.state == messageViewUserControls.userCtlState.enabled)
                    {
                        msgView.GetPacketControl.state = messageViewUserControls.userCtlState.disabled;
                    }
                    msgView.GetPacketControl.DisableDisplay();
                    break;

                case cmdRespEnum.cmdResp_echo:
                    if (msgView.EchoControl.state == messageViewUserControls.userCtlState.enabled)
                    {
                        msgView.EchoControl.state = messageViewUserControls.userCtlState.disabled;
                    }
                    msgView.EchoControl.DisableDisplay();
                    break;

                case cmdRespEnum.cmdResp_fields:
                    if (msgView.FieldControl.state == messageViewUserControls.userCtlState.enabled)
                    {
                        msgView.FieldControl.state = messageViewUserControls.userCtlState.disabled;
                    }
                    msgView.FieldControl.DisableDisplay();
                    break;

                case cmdRespEnum.cmdResp_reset:
                    if (msgView.ResetControl.state == messageViewUserControls.userCtlState.enabled)
                    {
                        msgView.ResetControl.state = messageViewUserControls.userCtlState.disabled;
                    }
                    msgView.ResetControl.DisableDisplay();
                    break;

                // Auto-baud changes no message view control.
                case cmdRespEnum.cmdResp_autoBaud:
                    break;
            }
        }

        private void navViewEnableMsgViewUserCtls(cmdRespEnum type)
        {
            switch (type)
            {
                case cmdRespEnum.cmdResp_ping:
                    // Enabling always sets the state to enabled, whatever it was before.
                    msgView.PingControl.state = messageViewUserControls.userCtlState.enabled;
                    msgView.PingControl.EnableDisplay();
                    break;

                case cmdRespEnum.cmdResp_getPacket:
                    msgView.GetPacketControl.state = messageViewUserControls.userCtlState.enabled;
                    msgView.GetPacketControl.EnableDisplay();
                    break;

                case cmdRespEnum.cmdResp_echo:
                    msgView.EchoControl.state = messageViewUserControls.userCtlState.enabled;
                    msgView.EchoControl.EnableDisplay();
                    break;

                case cmdRespEnum.cmdResp_fields:
                    msgView.FieldControl.state = messageViewUserControls.userCtlState.enabled;
                    msgView.FieldControl.EnableDisplay();
                    break;

                case cmdRespEnum.cmdResp_reset:
                    msgView.ResetControl.state = messageViewUserControls.userCtlState.enabled;
                    msgView.ResetControl.EnableDisplay();
                    break;

                case cmdRespEnum.cmdResp_autoBaud:
                    break;
            }
        }

        /// <summary>
        /// Turns a finished auto-baud run into unit info and status displays, then resets the
        /// command so it can run again. Until the state is done it returns at once and leaves the
        /// command as it is.
        /// </summary>
        public void navViewHandleAutoBaudCmdResp()
        {
            string tmpString;
            uint tmpDriftRate, tmpSerialNum;
            ushort tmpConfigWord;
            productConfigFields tmpConfigFields;
            garvezaPacketEnum tmpFieldsType;

            bool tmpProductConfigWorkReceived;
            bool tmpVersionStringReceived;

            bool tmpsoftwareSNreceived;


            garvezaPacket_versionData versionpacket;

            navViewApp.autoBaudCmdResponse.autoBaudSourceEnum tmpAutoBaudSource;

            // Any state other than done returns without resetting, so the command stays blocked
            // for the start check.
            if (navApp.autoBaudCmdResp.state != navViewApp.cmdRespState.done)
                return;

            tmpAutoBaudSource = navApp.autoBaudCmdResp.userInput.autoBaudSource;
            // Defaults used when a packet type is missing. Only the received flags decide whether
            // they are applied.
            tmpString = "";
            tmpDriftRate = 0;
            tmpSerialNum = 0;
            tmpConfigWord = 0;
            tmpConfigFields = new productConfigFields();
            tmpFieldsType = 0;
            tmpProductConfigWorkReceived = false;
            tmpVersionStringReceived = false;
            tmpsoftwareSNreceived = false;
            versionpacket = null;


            // go through the received packets
            if (navApp.autoBaudCmdResp.success == true)
            {
                // At least two packets are needed. With fewer, neither the unit info nor the
                // EEPROM locking style changes, though the detected baud is still passed to the
                // port dialog below.
                if (navApp.autoBaudCmdResp.receivedPackets.Count >= 2)
                {
                    System.Collections.IEnumerator myEnumerator = navApp.autoBaudCmdResp.receivedPackets.GetEnumerator();

                    // When a packet type arrives more than once, the later packet overwrites the
                    // earlier values.
                    while (myEnumerator.MoveNext())
                    {
                        if (myEnumerator.Current is garvezaPacket_id)
                        {
                            // A failed read is swallowed and its flag stays false, so the unit
                            // info is not updated from it.
                            try
                            {
                                garvezaPacket_id tmpPacket = (garvezaPacket_id)myEnumerator.Current;
                                tmpString = tmpPacket.versionString;
                                tmpSerialNum = tmpPacket.serialNum;
                                tmpVersionStringReceived = true;
                            }
                            catch
                            {
                            }
                        }

                        // get the response results
                        // see if we get a product configuration word packet
                        if (myEnumerator.Current is garvezaPacket_getFieldsResponse)
                        {
                            try
                            {
                                garvezaPacket_getFieldsResponse tmpPacket = (garvezaPacket_getFieldsResponse)myEnumerator.Current;
                                // fields contain 3 elements
                                if (tmpPacket.numFields == 3)
                                {
                                    // Only a response with exactly three fields is used. The first
                                    // field is scaled by ten; for example, a field value of 25
                                    // gives a drift rate of 250.
                                    tmpDriftRate = (uint)tmpPacket.getFieldValue(0) * 10;
                                    tmpFieldsType = (garvezaPacketEnum)tmpPacket.getFieldValue(1);
                                    // In the default unchecked context the third field is cut to
                                    // its low 16 bits; for example, 0x12345 becomes 0x2345.
                                    tmpConfigWord = (ushort)tmpPacket.getFieldValue(2);
                                    tmpConfigFields.setProductConfigWord(tmpConfigWord);
                                    tmpProductConfigWorkReceived = true;

                                }

                            }
                            catch
                            {
                            }
                        }

                        // see if we get a firmware version packet
                        if (myEnumerator.Current is garvezaPacket_versionData)
                        {
                            try
                            {
                                versionpacket = (garvezaPacket_versionData)myEnumerator.Current;
                                tmpsoftwareSNreceived = true;
                            }
                            catch
                            {
                            }
                        }
                    }

                    // old EEPROM locking unless the unit answered with a version packet
                    navApp.unitInfo.oldEepromLocking = true;
                    // The non-short-circuit & evaluates both sides. The flag and a non-null packet
                    // are both required.
                    if(tmpsoftwareSNreceived & (versionpacket != null))
                    {
                        // A version data packet selects the newer lock/unlock proc and supplies
                        // the software version string.
                        navApp.unitInfo.oldEepromLocking = false;
                        navApp.unitInfo.swVersionString = versionpacket.getEngDataString();
                    }

                    // update info if all the UART transations are done
                    if (tmpVersionStringReceived == true & tmpProductConfigWorkReceived == true)
                    {
                        // Needs both the id packet and the three-field response. The baud stored
                        // is the one the run ended on.
                        navApp.unitInfo.updateInfo(navApp.autoBaudCmdResp.currentBaud,
                                                    tmpString,
                                                    tmpSerialNum,
                                                    tmpDriftRate,
                                                    tmpFieldsType,
                                                    tmpConfigFields);
                        // For a port-dialog detect the connected status is not updated here. The
                        // dialog only gets the detected baud below.
                        if (navApp.autoBaudCmdResp.userInput.autoBaudSource != navViewApp.autoBaudCmdResponse.autoBaudSourceEnum.eAutoBaudSource_portDialogDetect)
                        {
                            // if it's called from dialog, we handle it differently
                            navViewUpdateConnectedStatus();
                        }
                    }
                }

                // update info on port settings dialog
                comPortForm.updateDetectUnitBaud(navApp.unitInfo.baudRate.ToString());
            }
            else
            {
                // A failed run marks the form disconnected for every source. Only the port dialog
                // also shows "no unit".
                navViewUpdateDisconnectedStatus();

                // is this autobaud is from setting dialog, show it in the dialog
                if (navApp.autoBaudCmdResp.userInput.autoBaudSource == navViewApp.autoBaudCmdResponse.autoBaudSourceEnum.eAutoBaudSource_portDialogDetect)
                {
                    comPortForm.updateDetectUnitBaud("no unit");
                }
            }

            // update port display in case it's using default
            navViewUpdatePortDisplays();

            // Returns the command to reset, so the start check lets the next auto-baud run
            // proceed.
            navApp.autoBaudCmdResp.Reset();
        }
        #endregion // command and response process starters
    }// partial class
}// namespace
