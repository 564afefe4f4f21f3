/*
 * Runs the host side of a request/response packet protocol with a connected unit over a serial
 * link. Each public ...CmdRespProc method takes the shared mCmdResp mutex and sends one or more
 * requests through the private send... helpers. Each helper hands its packet to addTxPacketToQueue
 * and writes the bytes through navComm. The method then blocks on the matching cmdResponse
 * object's arEvent until a response is signalled or the wait times out. Whatever signals arEvent
 * must set rxPacketStatus and queue the reply in receivedPackets first, because the wait methods
 * and the parsing helpers read both straight after waking. Multi-step jobs (factory read and load,
 * calibration table load, EEPROM clear, lock and unlock, firmware transfer) walk a step enum,
 * usually quiet the unit's continuous output first and send a saved rate back at the end, while
 * unitInfo caches the identity and output settings those jobs read.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Garveza.packetLib;
using Garveza.crcLib;
using GARVEZA.NavView;
using GARVEZA.NavView.Config;

namespace GARVEZA.NavView
{
    public class navViewApp
    {

        /// <summary>
        /// Default wait for one response. The parameterless waitResponsePacket uses it, and the
        /// firmware transfer loops wait three times this (6000 ms) for their first block.
        /// </summary>
        public const int CMD_RESP_TIMOUT_MS = 2000;
        /// <summary>
        /// How long calibCmdRespProc waits, after the leveling request is acknowledged, for the
        /// leveling result packet: 42 seconds.
        /// </summary>
        public const int LEVELING_AUTO_TERMINATE_TIMEOUT_MS = 42000;
        /// <summary>
        /// How long calibCmdRespProc waits, after an auto-terminating magnetic alignment is
        /// acknowledged, for the final parameters packet: two minutes.
        /// </summary>
        public const int MAG_ALIGN_AUTO_TERMINATE_TIMEOUT_MS = 120000;
        public const int EEPROM_RW_TIMEOUT_MS = 2000;

        public const int RW_ALL_FIELDS_TIMOUT_MS = 2000;
        /// <summary>
        /// Sleep after a software reset. It is taken while mCmdResp is still held, so no other
        /// command is sent while the unit restarts.
        /// </summary>
        public const int WAIT_SW_RESET_TIME_MS = 4000;

        /// <summary>
        /// Display options; both flags default to true in navViewOptions.
        /// </summary>
        public navViewOptions options;
        /// <summary>
        /// Cached identity and output settings of the connected unit. updateInfo and
        /// navAppGetPacketInfo fill it, and the procedures that back up and restore output type and
        /// rate read it.
        /// </summary>
        public unitInfoClass unitInfo;
        /// <summary>
        /// Baud rates tried in order by autoBaudCmdRespProc, built in the constructor from the
        /// names of baudRateEnum.
        /// </summary>
        public int[] baudSelection;
        /// <summary>
        /// Serial link used by every send helper. autoBaudCmdRespProc and the firmware procedures
        /// disconnect it and reconnect it at other baud rates.
        /// </summary>
        public navViewComm2 navComm;

        public userSettings usrSettings = new userSettings();   //Current user settings

        #region command response objects and methods

        /// <summary>
        /// Serialises all command procedures so that only one conversation with the unit is in
        /// progress. A Mutex may be entered again by the thread that already owns it, so procedures
        /// that call other procedures work. Examples are factory load calling EEPROM clear and
        /// lock/unlock, and firmware transfer calling auto-baud. Each WaitOne must be matched by
        /// one ReleaseMutex on the same thread. Because the mutex is named, any other process on
        /// the machine that opens the same name shares it.
        /// </summary>
        public Mutex mCmdResp;

        /// <summary>
        /// Unnamed mutex taken by SetReadFactoryCmdExpectedType around resetting the read-factory
        /// event and changing its expected type.
        /// </summary>
        public Mutex m_MutexReadCfg;

        /// <summary>
        /// One response object per command kind. Each procedure writes its state, expected packet
        /// type and sent packets into its own object, and callers read success and parsed results
        /// from it after the procedure returns.
        /// </summary>
        public jumpAppCmdResponse jumpAppCmdResp;
        public jumpIapCmdResponse jumpIapCmdResp;
        public writeAppCmdResponse writeAppCmdResp;
        public readAppCmdResponse readAppCmdResp;
        /// <summary>
        /// Wait for the raw sensor packet during auto-bias: ten seconds.
        /// </summary>
        public const int AUTO_BIAS_TIMEOUT_MS = 10000;
        public pingCmdResponse pingCmdResp;
        public getPacketCmdResponse getPacketCmdResp;
        public echoCmdResponse echoCmdResp;
        public fieldsCmdResponse fieldsCmdResp;

        // Factory Cmd
        public readFactoryCmdResponse readFactoryCmdResp;
        public loadFactoryCmdResponse loadFactoryCmdResp;
        public loadCaliDataCmdResponse loadCaliDataCmdResp;
        public autoBiasCmdResponse autoBiasCmdResp;
        public eepromCmdResponse eepromCmdResp;
        public eepromClearCmdResponse eepromClearCmdResp;
        public eepromLockOrUnlockCmdResponse eepromLockOrUnlockCmdResp;
        public autoBaudCmdResponse autoBaudCmdResp;
        public CalibrationCmdResponse calibCmdResp;

        public resetCmdResponse resetCmdResp;

        /// <summary>
        /// Every send helper passes its packet to addTxPacketToQueue, so this delegate must be
        /// assigned before any command runs. If it is null the call throws NullReferenceException,
        /// and the calling procedure's catch turns that into a failed or skipped send.
        /// </summary>
        public delegate void addTxPacketDelegate(packet txPacket);
        public addTxPacketDelegate addTxPacketToQueue;

        /// <summary>
        /// sendGeneric hands decoded set-fields requests to this delegate instead of sending them.
        /// If the delegate is unassigned, the call throws inside sendGeneric's try and the request
        /// is dropped.
        /// </summary>
        public delegate void debugFieldsDelegate(fieldsUserInputData userInput);
        public debugFieldsDelegate debugFieldsHandler;

        /// <summary>
        /// Requested calibration action read by calibCmdRespProc. The procedure also overwrites it
        /// with cancel, autoAlignTimeout or levelingTimeout to report how a two-part calibration
        /// ended, so callers read it back after the call.
        /// </summary>
        public enum MagAlignStateEnum : int
        {
            startLeveling = 0,
            start,
            startWithAutoTerminate,
            stop,
            cancel,
            autoAlignTimeout,
            levelingTimeout,
            save
        }

        /// <summary>
        /// Status of the last received response. Only good makes waitResponsePacket report success;
        /// malformed and error both produce false.
        /// </summary>
        public enum cmdRespRxPacketEnum : int
        {
            good = 0,
            malformed,
            error
        }

        /// <summary>
        /// Lifecycle of a command: idle after Reset, inProgress while a procedure runs and done
        /// when it finishes. part1Done covers the time calibCmdRespProc waits for the second packet
        /// of a two-part calibration.
        /// </summary>
        public enum cmdRespState : int
        {
            idle = 0,
            inProgress,
            done,
            part1Done
        }

        /// <summary>
        /// Tags the origin of a fields request; sendGeneric marks the requests it decodes with
        /// eFieldsSource_debug.
        /// </summary>
        public enum fieldsSourceEnum : int
        {
            eFieldsSource_filedsCmdResp = 0,
            eFieldsSource_configCmdResp,
            eFieldsSource_magAlignCmdResp,
            eFieldsSource_advancedFieldsCmdResp,
            eFieldsSource_debug
        }

        /// <summary>
        /// One configuration field as sent to or read from the unit: the field id and its 16-bit
        /// value.
        /// </summary>
        public struct fieldInfo
        {
            public configFieldsEnum type;
            public ushort data;
        }

        /// <summary>
        /// Field with a raw numeric id. It holds ids taken from ConfigFields that match none of the
        /// standard fields built by getCfgFieldsFromUserInput.
        /// </summary>
        public struct extraFieldInfo
        {
            public ushort type;
            public ushort data;
        }

        /// <summary>
        /// Builds baudSelection from the names of baudRateEnum. For each name it takes the text
        /// after the last underscore and keeps it when it parses as an integer, so a name ending in
        /// _57600 contributes 57600. Names with no underscore or a non-numeric tail are skipped.
        /// Enum.GetNames lists names in order of their values, so the list, and the order auto-baud
        /// tries, follows the enum.
        /// </summary>
        public navViewApp()
        {
            List<int> baudList = new List<int>();
            foreach (string s in Enum.GetNames(typeof(baudRateEnum)))
            {
                int idx = s.LastIndexOf("_");
                if (idx != -1)
                {
                    string var = s.Substring(idx + 1);
                    int val = 0;
                    if (int.TryParse(var, out val))
                    {
                        baudList.Add(val);
                    }
                }
            }
          
            baudSelection = baudList.ToArray();


            unitInfo = new unitInfoClass();

            options = new navViewOptions();


            // send a typical user setting to the unit when it connects. Get the
            // port, make connection, determine type, send configuration dialog packet
            usrSettings.comUsed = true; // default to com, dmu doesn't use any

            // Created before any response object so the send helpers have a link to write to; it
            // is not connected here.
            navComm = new navViewComm2();

            // Named mutex: a second instance of this class, or another process, that opens the
            // same name gets the same lock.
            mCmdResp = new Mutex(false, "cmdRespMutex");


            m_MutexReadCfg = new Mutex(false);

            // Creates every response object up front. The procedures assume these fields are
            // non-null and reuse the same objects on each call, so queues and flags carry over
            // from one call to the next unless Reset is called.
            pingCmdResp = new pingCmdResponse();
            getPacketCmdResp = new getPacketCmdResponse();
            echoCmdResp = new echoCmdResponse();
            fieldsCmdResp = new fieldsCmdResponse();
            autoBaudCmdResp = new autoBaudCmdResponse();
            calibCmdResp = new CalibrationCmdResponse();
            resetCmdResp = new resetCmdResponse();
            eepromCmdResp = new eepromCmdResponse();
            eepromClearCmdResp = new eepromClearCmdResponse();
            eepromLockOrUnlockCmdResp = new eepromLockOrUnlockCmdResponse();
            readFactoryCmdResp = new readFactoryCmdResponse();
            loadFactoryCmdResp = new loadFactoryCmdResponse();
            loadCaliDataCmdResp = new loadCaliDataCmdResponse();
            autoBiasCmdResp = new autoBiasCmdResponse();
            jumpAppCmdResp = new jumpAppCmdResponse();
            jumpIapCmdResp = new jumpIapCmdResponse();
            writeAppCmdResp = new writeAppCmdResponse();
            readAppCmdResp = new readAppCmdResponse();
        }

        /// <summary>
        /// Applies the outcome of a set-fields command to unitInfo. For each set-fields response in
        /// cmdResp.receivedPackets, each echoed field id is looked up in the request's userInput.
        /// The value the user asked for is stored, not a value read from the packet.
        /// </summary>
        public void navAppGetPacketInfo(fieldsCmdResponse cmdResp)
        {
            // With no received packets, nothing changes and no changed flag is raised.
            if (cmdResp.receivedPackets.Count > 0)
            {
                int fieldIdx, inputIdx;
                foreach (packet p in cmdResp.receivedPackets)
                {
                    // A packet that fails to parse is skipped by the empty catch, and the loop
                    // moves on to the next packet.
                    try
                    {
                        // Set-fields responses are handled only while the fieldsCmdResp field's
                        // success flag is true; other packet types in the queue are skipped.
                        if (p.id == (ushort)garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS && fieldsCmdResp.success)
                        {
                            fieldRxPacket rxFields = new fieldRxPacket(p);
                            for (fieldIdx = 0; fieldIdx < rxFields.numFields; fieldIdx++)
                            {
                                configFieldsEnum fieldType = rxFields.getFieldType(fieldIdx);
                                if (fieldType == configFieldsEnum.packetRateDivider)
                                {
                                    for (inputIdx = 0; inputIdx < cmdResp.userInput.numFieldsUsed; inputIdx++)
                                    {
                                        if (cmdResp.userInput.fields[inputIdx].type == configFieldsEnum.packetRateDivider)
                                        {
                                            // The divider value times 10 is stored as the period
                                            // in milliseconds, matching packetRatePeriodInSeconds,
                                            // which divides by 1000. A requested value of 10
                                            // becomes 100 ms, shown as 0.1 s. If the request lists
                                            // the divider twice, the last entry wins.
                                            unitInfo.packetRatePeriod = cmdResp.userInput.fields[inputIdx].data * 10u;
                                            unitInfo.packetRateChanged = true;
                                        }
                                    }
                                }
                                else if (fieldType == configFieldsEnum.contPacketType)
                                {
                                    for (inputIdx = 0; inputIdx < cmdResp.userInput.numFieldsUsed; inputIdx++)
                                    {
                                        if (cmdResp.userInput.fields[inputIdx].type == configFieldsEnum.contPacketType)
                                        {
                                            // The requested value is reinterpreted as a packet
                                            // type. It is stored only when it differs from the
                                            // current type and is one of the continuous types
                                            // accepted by the following test.
                                            garvezaPacketEnum packetType = (garvezaPacketEnum)cmdResp.userInput.fields[inputIdx].data;
                                            if (unitInfo.contPacketType != packetType)
                                            {
                                                // Accepted types are navigation data packets plus
                                                // the identity, version and kernel status packets.
                                                // Any other requested type leaves contPacketType and
                                                // its changed flag untouched. updateInfo applies the
                                                // same set.
                                                if (navDataPacket.garvezaPacketEnumIsNavDataPacket(packetType) || packetType == garvezaPacketEnum.GARVEZA_PACKET_ID || packetType == garvezaPacketEnum.GARVEZA_PACKET_VERSION || packetType == garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL
                                                    || packetType == garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU || packetType == garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS || packetType == garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES)
                                                {
                                                    unitInfo.contPacketType = packetType;
                                                    unitInfo.contPacketTypeChanged = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Snapshot of the connected unit. The changed flags are raised here when a value moves,
        /// and other code is left to clear them.
        /// </summary>
        public class unitInfoClass
        {
            /// <summary>
            /// Set when the object is built; updateInfo does not refresh it.
            /// </summary>
            public DateTime unitConnectTime;
            public int baudRate;
            public uint serialNum;
            /// <summary>
            /// Output period in milliseconds, equal to the unit's divider value times 10.
            /// navAppGetPacketInfo stores it that way, and bakupPacketTypeAndRate divides it back.
            /// </summary>
            public uint packetRatePeriod;
            public garvezaPacketEnum contPacketType;
            /// <summary>
            /// Product configuration. The architecture checks in auto-bias and in the lock
            /// procedure read it, and updateInfo replaces it when the configuration word changes.
            /// </summary>
            public Garveza.packetLib.productConfigFields prodConfig;

            public string versionString = "";
            public string swVersionString = "";

            public bool contPacketTypeChanged;
            public bool packetRateChanged;
            public bool prodConfigChanged;
            /// <summary>
            /// Cleared by resetCmdRespProc and by the lock procedures after a software reset. The
            /// newer lock/unlock procedure reports failure while it is false.
            /// </summary>
            public bool connected;
            public bool unitHasChanged;
            public bool unitWasDisconnected;
            public int multiPacketTypeIdx;
            /// <summary>
            /// When true, eepromLockOrUnlockCmdRespProcWrapper calls
            /// old_eepromLockOrUnlockCmdRespProc instead of eepromLockOrUnlockCmdRespProc.
            /// </summary>
            public bool oldEepromLocking;
            public int packetType_MultiIdx;

            /// <summary>
            /// prodConfig starts non-null, so updateInfo and the architecture checks in the command
            /// procedures can read it before the first update.
            /// </summary>
            public unitInfoClass()
            {
                prodConfig = new Garveza.packetLib.productConfigFields();
                unitConnectTime = DateTime.Now;
            }

            /// <summary>
            /// Period converted from milliseconds to seconds: 250 ms gives 0.25.
            /// </summary>
            public float packetRatePeriodInSeconds
            {
                get
                {
                    return ((float)packetRatePeriod / (float)1000.0);
                }
            }
            /// <summary>
            /// Records a fresh identification of the unit. unitHasChanged ends false only when both
            /// the version string and the serial number equal the stored ones. Baud, version and
            /// serial are then overwritten unconditionally. Packet type, period and product
            /// configuration are replaced, and their changed flags raised, only when they differ.
            /// </summary>
            public void updateInfo(int baud, string version, uint serialN, uint packetPeriod, garvezaPacketEnum packetType, productConfigFields prodFields)
            {
                unitHasChanged = true;
                if ((versionString == version) && (serialNum == serialN))
                {
                    unitHasChanged = false;
                }
                baudRate = baud;
                versionString = version;
                serialNum = serialN;
                // Same accepted-type set as navAppGetPacketInfo; a type that differs but is not
                // accepted is ignored.
                if (contPacketType != packetType)
                {
                    if (navDataPacket.garvezaPacketEnumIsNavDataPacket(packetType) || packetType == garvezaPacketEnum.GARVEZA_PACKET_ID || packetType == garvezaPacketEnum.GARVEZA_PACKET_VERSION || packetType == garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL
                        || packetType == garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU || packetType == garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS || packetType == garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES)
                    {
                        contPacketType = packetType;
                        contPacketTypeChanged = true;
                    }
                }
                if (packetPeriod != packetRatePeriod)
                {
                    packetRatePeriod = packetPeriod;
                    packetRateChanged = true;
                }

                // Compared by product configuration word, so a new object with the same word keeps
                // the old object and raises no flag.
                if (prodConfig == null || prodFields.getProductConfigWord() != prodConfig.getProductConfigWord())
                {
                    prodConfig = prodFields;
                    prodConfigChanged = true;
                }
            }
        }

        /// <summary>
        /// Plain option holder; both properties start true and have no side effects.
        /// </summary>
        public class navViewOptions
        {
            public bool autoBaudMode
            {
                get
                {
                    return m_autoBaudMode;
                }

                set
                {
                    m_autoBaudMode = value;
                }
            }

            public bool factoryUnitsInVolts
            {
                get
                {
                    return m_factoryUnitsInVolts;
                }

                set
                {
                    m_factoryUnitsInVolts = value;
                }
            }

            private bool m_autoBaudMode = true;

            private bool m_factoryUnitsInVolts = true;
        }

      


        /**
         *  command response
         */
        public class cmdResponse
        {
            //Event That Control Wait and Signal For Responses to The Transmission
            public AutoResetEvent arEvent = new AutoResetEvent(false);
            public cmdRespState state; //track the state of the command we are waiting on
            public cmdRespRxPacketEnum rxPacketStatus; //track the received packet status (good/malformed/error)
            public garvezaPacketEnum nextPacketExpectedType; //expected next packet type keyed off of last sent packet type
            public Queue transmittedPackets;    //holds packets transmitted (request packets)
            public Queue receivedPackets; //holds packets received (response packets)
            /// <summary>
            /// Outcome of the last wait, written by both waitResponsePacket overloads and by
            /// exitWhileFailed. Procedures and callers read it after a command finishes.
            /// </summary>
            public bool success;

            /// <summary>
            /// The queues start small and grow as needed. No procedure here empties them; Reset
            /// does.
            /// </summary>
            public cmdResponse()
            {
                receivedPackets = new Queue(5);
                transmittedPackets = new Queue(3);
            }
            /// <summary>
            /// Empties both queues and returns to idle. success, rxPacketStatus,
            /// nextPacketExpectedType and the state of arEvent are left as they are. Subclasses
            /// extend it to clear their own step and error fields.
            /// </summary>
            public virtual void Reset()
            {
                receivedPackets.Clear();
                transmittedPackets.Clear();
                state = cmdRespState.idle;
            }

            /// <summary>
            /// Blocks up to CMD_RESP_TIMOUT_MS for arEvent. An AutoResetEvent releases one waiter
            /// and returns to unsignalled, so each signal satisfies exactly one wait. Success needs
            /// both a signal in time and rxPacketStatus == good; a signal carrying malformed or
            /// error, or a timeout, sets success false. rxPacketStatus is read without being
            /// cleared, so it must be written before the event is set.
            /// </summary>
            public virtual bool waitResponsePacket()
            {
                    if (arEvent.WaitOne(CMD_RESP_TIMOUT_MS, false))   //wait on the transmitted packet of type "packetType"
                    {
                        if (rxPacketStatus == cmdRespRxPacketEnum.good)
                        {
                            success = true;
                            return true;
                        }
                        success = false;
                        return false;
                    }
                    else
                    {
                        success = false;
                        return false;
                    }
            }

            /// <summary>
            /// Same as the parameterless overload, with a timeout in milliseconds chosen by the
            /// caller. jumpBLCmdRespProc polls with 50 ms, and the firmware loops use up to 6000
            /// ms.
            /// </summary>
            public virtual bool waitResponsePacket(int timeOut)
            {
                if (arEvent.WaitOne(timeOut, false))   //wait on the transmitted packet of type "packetType"
                {
                    if (rxPacketStatus == cmdRespRxPacketEnum.good)
                    {
                        success = true;
                        return true;
                    }
                    success = false;
                    return false;
                }
                else
                {
                    success = false;
                    return false;
                }
            }

            /// <summary>
            /// Marks a command finished and failed in one call. Procedures call it on a send
            /// exception, just before releasing mCmdResp.
            /// </summary>
            public void exitWhileFailed()
            {
                success = false;
                state = cmdRespState.done;
            }
        }

        /// <summary>
        /// Carries nothing beyond the base response. It is used for the jump-to-application
        /// request, both when sent alone and at the end of firmware transfers.
        /// </summary>
        public class jumpAppCmdResponse : cmdResponse
        {
            public jumpAppCmdResponse()
            {

            }
        }

        /// <summary>
        /// Base response only; used for the jump request that moves the unit into its loader.
        /// </summary>
        public class jumpIapCmdResponse : cmdResponse
        {
            public jumpIapCmdResponse()
            {

            }
        }
        
        /// <summary>
        /// Base response only; writeAppCmdRespProc waits on it once per data block.
        /// </summary>
        public class writeAppCmdResponse : cmdResponse
        {
            public writeAppCmdResponse()
            {

            }
        }

        public class readAppCmdResponse : cmdResponse
        {
            public readAppCmdResponse()
            {

            }

            /// <summary>
            /// Extracts the payload of a read-app response. Each read-app packet in the queue
            /// replaces the result, so when several are queued the last one in queue order wins.
            /// With none, or if parsing throws, an empty array comes back.
            /// </summary>
            public byte[] getReadDataFromPacket()
            {
                byte[] ret = new byte[0];
                try
                {
                    foreach (packet p in receivedPackets)
                    {
                        if (p.id == (ushort)garvezaPacketEnum.GARVEZA_PACKET_READ_APP)
                        {
                            calralixPacket_ReadAppResponse readAppResP = new calralixPacket_ReadAppResponse(p);
                            // Sized by numBytes32 from the packet, so the array length follows the
                            // unit's reply rather than the number of bytes requested.
                            ret = new byte[readAppResP.numBytes32];

                            readAppResP.getAppData32((int)readAppResP.numBytes32, ret);
                        }
                    }
                }
                catch
                { }

                return ret;
            }
        }
        public class pingCmdResponse : cmdResponse
        {
            public pingCmdResponse()
            {

            }
        }

        /// <summary>
        /// resetPacketType picks the request: the algorithm-reset type sends that reset, and any
        /// other value sends a software reset.
        /// </summary>
        public class resetCmdResponse : cmdResponse
        {
            public userInputData userInput = new userInputData();

            public resetCmdResponse()
            {

            }

            public class userInputData
            {
                public garvezaPacketEnum resetPacketType;
            }
        }

        /// <summary>
        /// getPacketType is both the packet requested and the type the response must have.
        /// </summary>
        public class getPacketCmdResponse : cmdResponse
        {
            public userInputData userInput = new userInputData();

            public getPacketCmdResponse()
            {

            }

            public class userInputData
            {
                public garvezaPacketEnum getPacketType;
            }
        }

        /// <summary>
        /// echoData is sent as the echo payload, and its length sets the packet size.
        /// </summary>
        public class echoCmdResponse : cmdResponse
        {
            public userInputData userInput = new userInputData();

            public echoCmdResponse()
            {

            }

            public class userInputData
            {
                public byte[] echoData;
            }
        }

        /**
         *  user input like to have a block of info the user can access rather than the direct interface on the cmdResponse
         */
        public class fieldsUserInputData
        {
            /// <summary>
            /// Capacity of fields. All builders here index into this fixed array, and
            /// sendGetFieldsPacket clamps numFieldsUsed to it.
            /// </summary>
            public const int maxFieldEntries = 50;

            public garvezaPacketEnum cmdPacketType;    //should be one of get, set, read, or write packet types
            public byte numFieldsUsed;              //number of user input fields used
            /// <summary>
            /// Origin of the request; sendGeneric sets eFieldsSource_debug.
            /// </summary>
            public fieldsSourceEnum fieldsSource;
            /// <summary>
            /// Entries past numFieldsUsed keep default values (type 0, data 0) and are not sent.
            /// </summary>
            public fieldInfo[] fields = new fieldInfo[maxFieldEntries];
            /// <summary>
            /// Field written ahead of extraFields by sendWriteExtraFieldsPacket;
            /// getCfgFieldsFromUserInput fills it with the baud-rate entry.
            /// </summary>
            public fieldInfo attachedField;
            /// <summary>
            /// Null unless getCfgFieldsFromUserInput found ConfigFields ids that match no standard
            /// entry.
            /// </summary>
            public extraFieldInfo[] extraFields;
        }

        public class fieldsCmdResponse : cmdResponse
        {
            /// <summary>
            /// Cleared by Reset.
            /// </summary>
            public bool receivedError;
            //key off sourceEnum to update specific icds, forms, etc., when have setFieldsResponse on field set
            public fieldsUserInputData userInput = new fieldsUserInputData();

            public fieldsCmdResponse()
            {
            }

            public override void Reset()
            {
                base.Reset();
                receivedError = false;
            }
        }


        /// <summary>
        /// Response base for factory-level procedures. Its helpers scan receivedPackets for one
        /// packet type and decode it. Each helper handles an empty queue or a parse exception by
        /// returning a default value rather than throwing.
        /// </summary>
        public class factoryCmdResponseBase : cmdResponse
        {
            public factoryCmdResponseBase()
            {
            }

            public override void Reset()
            {
                base.Reset();
            }

            /// <summary>
            /// Parses the first identity packet in the queue into serial number, model and firmware
            /// version. The version string is split on spaces. The first token becomes idStrings[1]
            /// when its length is 1 to 63, and the second becomes idStrings[2]; a missing or
            /// out-of-range token yields "Invalid" and a false result. For "X10 2.1" the result is
            /// the serial text, "X10" and "2.1", with true. With no identity packet the method
            /// returns false and the entries stay null; on an exception all three become "Invalid".
            /// </summary>
            public bool getIDfromRxPacket(out string[] idStrings)
            {
                idStrings = new string[3];
                bool retVal = true;

                try
                {
                    foreach (packet p in receivedPackets)
                    {
                        if (p.id == (ushort)garvezaPacketEnum.GARVEZA_PACKET_ID)
                        {
                            garvezaPacket_id ret = new garvezaPacket_id(p);
                            idStrings[0] = ret.serialNum.ToString();
                            string[] temp = ret.versionString.Split(new Char[] { ' ' });
                            idStrings[1] = "Invalid";
                            if (temp.Length >= 1)
                            {
                                if (temp[0].Length > 0 && temp[0].Length < 64)
                                {
                                    idStrings[1] = temp[0];
                                }
                                else
                                {
                                    retVal = false;
                                }
                            }
                            else
                            {
                                retVal = false;
                            }

                            if (temp.Length >= 2)
                            {
                                idStrings[2] = (string)temp[1];
                            }
                            else
                            {
                                idStrings[2] = "Invalid";
                                retVal = false;
                            }

                            return retVal;
                        }
                    }
                    return false;
                }
                catch
                {
                    idStrings[0] = "Invalid";
                    idStrings[1] = "Invalid";
                    idStrings[2] = "Invalid";

                    retVal = false;
                    return retVal;
                }

            }

            /// <summary>
            /// Returns the divider from a get-fields response that carries exactly one field,
            /// provided that field is the packet-rate divider. A later matching packet replaces an
            /// earlier one. Zero means no such response was queued or parsing failed.
            /// </summary>
            public UInt16 getPacketRateFromRxPacket()
            {
                UInt16 ret = 0;

                try
                {
                    foreach (packet p in receivedPackets)
                    {
                        if (p.id == (ushort)garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS)
                        {
                            fieldAndDataRxPacket packetRateValue = new fieldAndDataRxPacket(p);
                            if (packetRateValue.numFields == 1 && packetRateValue.getFieldType(0) == configFieldsEnum.packetRateDivider)
                                ret = packetRateValue.getFieldValue(0);
                        }
                    }

                }
                catch
                {
                    ret = 0;
                }

                return ret;
            }

            /// <summary>
            /// Returns wordsNum words from a read-EEPROM response whose start address and word
            /// count both equal the arguments. Responses for other ranges are ignored, and a later
            /// exact match overwrites an earlier one. With no match the array is all zeros, the
            /// same as on an exception, so zeros cannot be told apart from a missing reply. For
            /// example, getEepromData(1820, 1) picks only the one-word response read at 1820.
            /// </summary>
            public UInt16[] getEepromData(UInt16 startAddr, int wordsNum)
            {
                UInt16[] result = new UInt16[wordsNum];

                try
                {
                    foreach (packet p in receivedPackets)
                    {
                        if (p.id == (UInt16)garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM)
                        {
                            garvezaPacket_ReadEepromResponse ret = new garvezaPacket_ReadEepromResponse(p);
                            if (ret.startAddress == startAddr && ret.numWords == wordsNum)
                                ret.getEepromData(ret.numWords, result, true);
                        }
                    }
                }
                catch
                {
                    for (Int32 i = 0; i < result.Length; i++)
                    {
                        result[i] = 0;
                    }
                }

                return result;
            }

            /// <summary>
            /// Fills tempFieldsInput with the 39 field ids that step 4 of readFactoryCmdRespProc
            /// reads. Only the types are set; data is left untouched. numFieldsUsed is set to the
            /// count, which stays under maxFieldEntries. Order does not matter to
            /// getCfgFieldsFromRxPackets, which dispatches on each field's id.
            /// </summary>
            public void setReadCfgFieldsData(fieldsUserInputData tempFieldsInput)
            {
                Int32 idx = 0;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.contPacketType;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.packetRateDivider;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.baudRate;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.analogFilterClock1;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.analogFilterClock2;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.analogFilterClock3;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.xHardIronBias;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.yHardIronBias;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.softIronScaleRatio;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.softIronAngle;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.userBehaviorSwitches;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.orientation;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.gpsBaud;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.gpsProtocol;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.hwStatusEnable;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.swStatusEnable;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.sensorStatusEnable;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.comStatusEnable;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.headingTrackOffset;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.turnSwitchThresh;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.xHardIronBiasExt;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.yHardIronBiasExt;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.softIronScaleRatioExt;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.softIronAngleExt;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.rollOffsetExtMag;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.pitchOffsetExtMag;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.baroSetting;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.rollOffset;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.pitchOffset;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.yawOffset;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.orientationExt;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.portOneUsage;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.portTwoUsage;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.portThreeUsage;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.portFourUsage;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.portOneBaudRate;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.portTwoBaudRate;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.portThreeBaudRate;
                tempFieldsInput.fields[idx++].type = configFieldsEnum.portFourBaudRate;
                tempFieldsInput.numFieldsUsed = (byte)idx;
            }

            /// <summary>
            /// Decodes every read-fields response in the queue into a new configuration object plus
            /// two bias arrays. magBias holds the x and y hard-iron bias, the soft-iron ratio and
            /// the soft-iron angle. extMagBias holds the same four values for the external sensor,
            /// followed by its roll and pitch offsets. A field the unit did not return keeps its
            /// default (0 for the floats), unlisted ids are ignored, and when several responses are
            /// queued later values overwrite earlier ones.
            /// </summary>
            public void getCfgFieldsFromRxPackets(out ProductFactoryCfg myCfg, out float[] magBias, out float[] extMagBias)
            {
                myCfg = new ProductFactoryCfg();

                // hard iron and soft iron offset
                magBias = new float[4];
                extMagBias = new float[6];

                try
                {
                    foreach (packet p in receivedPackets)
                    {
                        if (p.id == (UInt16)garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS)
                        {
                            garvezaPacket_readFieldsResponse readResponse = new garvezaPacket_readFieldsResponse(p);

                            for (Int32 i = 0; i < readResponse.numFields; i++)
                            {
                                configFieldsEnum fldType = readResponse.getFieldType(i);
                                UInt16 fldValue = readResponse.getFieldValue(i);

                                switch (fldType)
                                {
                                    case configFieldsEnum.contPacketType:
                                        myCfg.packetType = (garvezaPacketEnum)fldValue;
                                        break;
                                    case configFieldsEnum.packetRateDivider:
                                        myCfg.packetRate = (packetRateDividerEnum)fldValue;
                                        break;
                                    case configFieldsEnum.baudRate:
                                        myCfg.baudRate = (baudRateEnum)fldValue;
                                        break;
                                    case configFieldsEnum.analogFilterClock1:
                                        myCfg.filterClocks.filterClock1 = navViewLib.analogFilterClockCountToFreqFloat(fldValue);
                                        break;
                                    case configFieldsEnum.analogFilterClock2:
                                        myCfg.filterClocks.filterClock2 = navViewLib.analogFilterClockCountToFreqFloat(fldValue);
                                        break;
                                    case configFieldsEnum.analogFilterClock3:
                                        myCfg.filterClocks.filterClock3 = navViewLib.analogFilterClockCountToFreqFloat(fldValue);
                                        break;
                                    case configFieldsEnum.xHardIronBias:
                                        // Signed fields are cast to Int16 first, so the 16-bit
                                        // word is read as two's complement: 0xFFFF becomes -1 and
                                        // 0x8000 becomes -32768 before conversion.
                                        magBias[0] = navViewLib.HardIronCountToFloat((Int16)fldValue);
                                        break;
                                    case configFieldsEnum.yHardIronBias:
                                        magBias[1] = navViewLib.HardIronCountToFloat((Int16)fldValue);
                                        break;
                                    case configFieldsEnum.softIronScaleRatio:
                                        // The soft-iron ratio stays unsigned and keeps the full
                                        // 0..65535 range.
                                        magBias[2] = navViewLib.SoftIronCountToFloat((UInt16)fldValue);
                                        break;
                                    case configFieldsEnum.softIronAngle:
                                        magBias[3] = navViewLib.countToDeg((Int16)fldValue);
                                        break;
                                    case configFieldsEnum.userBehaviorSwitches:
                                        userBehaviorField ubf = new userBehaviorField();
                                        ubf.setUserBehaviorValue((UInt16)fldValue);
                                        myCfg.userBehaviorSwitches = ubf;
                                        break;
                                    case configFieldsEnum.orientation:
                                        orientationField of = new orientationField();
                                        of.setOrientationWord((UInt16)fldValue);
                                        myCfg.orientation = of;
                                        break;


                                    case configFieldsEnum.orientationExt:
                                        orientationField of_ext = new orientationField();
                                        of_ext.setOrientationWord((UInt16)fldValue);
                                        myCfg.orientationExt = of_ext;
                                        break;

                                    case configFieldsEnum.hwStatusEnable:
                                        hwStatus hw = new hwStatus();
                                        hw.setHWStatusValue((UInt16)fldValue);
                                        myCfg.hardwareStatusEnableField = hw;
                                        break;
                                    case configFieldsEnum.swStatusEnable:
                                        swStatus sw = new swStatus();
                                        sw.setSwStatusValue((UInt16)fldValue);
                                        myCfg.softwareStatusEnableField = sw;
                                        break;
                                    case configFieldsEnum.sensorStatusEnable:
                                        sensorStatus sensor = new sensorStatus();
                                        sensor.setSensorStatusValue((UInt16)fldValue);
                                        myCfg.sensorStatusEnableField = sensor;
                                        break;
                                    case configFieldsEnum.comStatusEnable:
                                        comStatus com = new comStatus();
                                        com.setComStatusValue((UInt16)fldValue);
                                        myCfg.comStatusEnableField = com;
                                        break;

                                    case configFieldsEnum.gpsBaud:
                                        // The word is reinterpreted as Int16 before the enum cast,
                                        // so values above 0x7FFF map to negative enum values.
                                        myCfg.gpsBaud = (GPSPortBaudRateEnum)(Int16)fldValue;
                                        break;
                                    case configFieldsEnum.gpsProtocol:
                                        myCfg.gpsProtocol = (GPSPortProtocolEnum)(Int16)fldValue;
                                        break;
                                    case configFieldsEnum.headingTrackOffset:
                                        myCfg.headingTrackOffset = navViewLib.countToDeg((Int16)fldValue);
                                        break;
                                    case configFieldsEnum.turnSwitchThresh:
                                        myCfg.turnSwitchThreshold = navViewLib.turnSwitchCountToDegFloat(fldValue);
                                        break;
                                    case configFieldsEnum.xHardIronBiasExt:
                                        extMagBias[0] = navViewLib.HardIronCountToFloat((Int16)fldValue);
                                        break;
                                    case configFieldsEnum.yHardIronBiasExt:
                                        extMagBias[1] = navViewLib.HardIronCountToFloat((Int16)fldValue);
                                        break;
                                    case configFieldsEnum.softIronScaleRatioExt:
                                        extMagBias[2] = navViewLib.SoftIronCountToFloat((UInt16)fldValue);
                                        break;
                                    case configFieldsEnum.softIronAngleExt:
                                        extMagBias[3] = navViewLib.countToDeg((Int16)fldValue);
                                        break;
                                    case configFieldsEnum.rollOffsetExtMag:
                                        extMagBias[4] = navViewLib.countToDeg((Int16)fldValue);
                                        break;
                                    case configFieldsEnum.pitchOffsetExtMag:
                                        extMagBias[5] = navViewLib.countToDeg((Int16)fldValue);
                                        break;
                                    case configFieldsEnum.baroSetting:
                                        myCfg.baroSetting = navViewLib.baroCountToFloat(fldValue);
                                        break;
                                    case configFieldsEnum.rollOffset:
                                        myCfg.rollOffset = navViewLib.countToDeg((Int16)fldValue);
                                        break;
                                    case configFieldsEnum.pitchOffset:
                                        myCfg.pitchOffset = navViewLib.countToDeg((Int16)fldValue);
                                        break;
                                    case configFieldsEnum.yawOffset:
                                        myCfg.yawOffset = navViewLib.countToDeg((Int16)fldValue);
                                        break;


                                    // Port usage and port baud values are cast straight from the
                                    // unsigned word.
                                    case configFieldsEnum.portOneUsage:
                                        myCfg.portOneUsage = (portUsageEnum)(fldValue);
                                        break;
                                    case configFieldsEnum.portTwoUsage:
                                        myCfg.portTwoUsage = (portUsageEnum)(fldValue);
                                        break;
                                    case configFieldsEnum.portThreeUsage:
                                        myCfg.portThreeUsage = (portUsageEnum)(fldValue);
                                        break;
                                    case configFieldsEnum.portFourUsage:
                                        myCfg.portFourUsage = (portUsageEnum)(fldValue);
                                        break;
                                    case configFieldsEnum.portOneBaudRate:
                                        myCfg.portOneBaudRate = (baudRateEnum)(fldValue);
                                        break;
                                    case configFieldsEnum.portTwoBaudRate:
                                        myCfg.portTwoBaudRate = (baudRateEnum)(fldValue);
                                        break;
                                    case configFieldsEnum.portThreeBaudRate:
                                        myCfg.portThreeBaudRate = (baudRateEnum)(fldValue);
                                        break;
                                    case configFieldsEnum.portFourBaudRate:
                                        myCfg.portFourBaudRate = (baudRateEnum)(fldValue);
                                        break;
                                    default:
                                        break;

                                }
                            }

                        }
                    }

                }
                catch
                {
                    // On an exception myCfg becomes null, which getUnitDefaultCfgFields treats as
                    // nothing to copy. magBias is replaced by a new three-element array, and
                    // extMagBias keeps whatever was decoded before the failure.
                    myCfg = null;
                    magBias = new Single[3];
                }
            }

            /// <summary>
            /// Returns the hardware status field of the last test packet in the queue, or 0 if none
            /// is queued or parsing fails. eepromLockOrUnlockCmdRespProc passes it to hwStatus to
            /// read the EEPROM-unlocked bit.
            /// </summary>
            public ushort getHwStatusFromRxPacket()
            {
                ushort ret = 0;
                try
                {
                    foreach (packet p in receivedPackets)
                    {
                        if (p.id == (ushort)garvezaPacketEnum.GARVEZA_PACKET_TEST0)
                        {
                            navDataPacket test0 = new garvezaPacket_test0(p);
                            ret = (ushort)test0.getFieldValue(dataFieldEnum.GARVEZA_STATUS_HW);
                        }
                    }

                }
                catch
                {
                    ret = 0;
                }

                return ret;
            }

        }


        // Read factory command response
        public class readFactoryCmdResponse : factoryCmdResponseBase
        {

            /// <summary>
            /// Set by loadFactoryCmdRespProc when the read is started from the advanced load form.
            /// </summary>
            public FactoryReadForm.readFactoryCmdRespSource cmdSource;
            /// <summary>
            /// Progress marker for readFactoryCmdRespProc. Each step runs only when the step before
            /// left this at that step's value, so a failed step stops the chain.
            /// </summary>
            public readFactoryStepEnum readStep;

            /// <summary>
            /// Replaced with a fresh object at the start of each read, so results from an earlier
            /// read do not mix in.
            /// </summary>
            public GARVEZA.NavView.Config.Nav42xConfig myNavCfg;
            /// <summary>
            /// Created in step 3 from the product configuration. It is then given index data in
            /// step 5 and raw table data in step 6.
            /// </summary>
            public calTableInfo myCaliTable;

            public readFactoryCmdResponse()
            {
                readStep = readFactoryStepEnum.pre_start;
            }

            /// <summary>
            /// Also returns readStep to pre_start; readFactoryCmdRespProc does not reset it itself.
            /// </summary>
            public override void Reset()
            {
                base.Reset();
                readStep = readFactoryStepEnum.pre_start;
            }

            /// <summary>
            /// Copies the decoded configuration into myNavCfg. When decoding failed (factoryCfg
            /// null), myNavCfg keeps its earlier values. The four status enable words are stored in
            /// the order hardware, software, sensor, communication.
            /// </summary>
            public void getUnitDefaultCfgFields()
            {
                ProductFactoryCfg factoryCfg;
                float[] magBias;
                float[] extMagBias;


                getCfgFieldsFromRxPackets(out factoryCfg, out magBias, out extMagBias);
              
                if (factoryCfg != null)
                {
                    myNavCfg.PacketTypeE = factoryCfg.packetType;
                    myNavCfg.PacketRateE = factoryCfg.packetRate;
                    myNavCfg.BaudRateE = factoryCfg.baudRate;
                    myNavCfg.FilterClockRates = factoryCfg.filterClocks;
                    myNavCfg.MagBias = magBias;
                    myNavCfg.ExtMagBias = extMagBias;
                    myNavCfg.UserBehaviorSwitches = factoryCfg.userBehaviorSwitches;
                    myNavCfg.Orientation = factoryCfg.orientation;
                    myNavCfg.OrientationExt = factoryCfg.orientationExt;
                    myNavCfg.gpsBaud = factoryCfg.gpsBaud;
                    myNavCfg.gpsProtocol = factoryCfg.gpsProtocol;
                    myNavCfg.headingTrackOffset = factoryCfg.headingTrackOffset;
                    myNavCfg.turnSwitchThreshold = factoryCfg.turnSwitchThreshold;
                    myNavCfg.baroSetting = factoryCfg.baroSetting;
                    myNavCfg.rollOffset = factoryCfg.rollOffset;
                    myNavCfg.pitchOffset = factoryCfg.pitchOffset;
                    myNavCfg.yawOffset = factoryCfg.yawOffset;
                    ushort[] statusEnables = { factoryCfg.hardwareStatusEnableField.getHwStatusValue(), factoryCfg.softwareStatusEnableField.getSwStatusValue(), factoryCfg.sensorStatusEnableField.getSesnorStatusValue(), factoryCfg.comStatusEnableField.getComStatusValue() };
                    myNavCfg.StatusEnableFields = statusEnables;

                    myNavCfg.portOneUsageE = factoryCfg.portOneUsage;
                    myNavCfg.portTwoUsageE = factoryCfg.portTwoUsage;
                    myNavCfg.portThreeUsageE = factoryCfg.portThreeUsage;
                    myNavCfg.portFourUsageE = factoryCfg.portFourUsage;
                    myNavCfg.portOneBaudRateE = factoryCfg.portOneBaudRate;
                    myNavCfg.portTwoBaudRateE = factoryCfg.portTwoBaudRate;
                    myNavCfg.portThreeBaudRateE = factoryCfg.portThreeBaudRate;
                    myNavCfg.portFourBaudRateE = factoryCfg.portFourBaudRate;
                }
            }
            /// <summary>
            /// Turns the raw calibration tables read in step 6 into per-sensor objects.
            /// Accelerometers and rate sensors i = 0..5 pair temperature table A entry i with
            /// inertial table A entry i + 6 (6..11). The three magnetometers pair temperature table
            /// B entries 0..2 with inertial table A entries 12..14. Static and dynamic pressure
            /// pair temperature table B entries 3 and 4 with inertial table B entries 5 and 6, and
            /// magnetometers are built with the boolean argument false while all others use true.
            /// </summary>
            public void convertCaliTable()
            {

                // Any exception during conversion ends the method quietly. Sensors already
                // assigned keep their new objects, and the rest keep their previous ones.
                try
                {

                    #region sensor tableA and RAW/inertial:0-2

                    // For example, ii = 4 builds the y rate sensor from temperature A entry 4 and
                    // inertial A entry 10.
                    for (Int32 ii = 0; ii < 6; ii++)
                    {
                        calTableInfo.TempTableElementsStruct tempTableA;
                        myCaliTable.convertTempTableAData(ii, out tempTableA);
                        calTableInfo.InetialTableElementsStruct inerialTableA;
                        myCaliTable.convertInertialTableAData(ii + 6, out inerialTableA);
                        switch (ii)
                        {
                            case 0:
                                myNavCfg.X_Accel = new NavSensorCfg(navSensorEnum.xAccel, tempTableA, inerialTableA, true, myNavCfg.ProductCfgField, myNavCfg.ModelVersion);
                                break;
                            case 1:
                                myNavCfg.Y_Accel = new NavSensorCfg(navSensorEnum.yAccel, tempTableA, inerialTableA, true, myNavCfg.ProductCfgField, myNavCfg.ModelVersion);
                                break;
                            case 2:
                                myNavCfg.Z_Accel = new NavSensorCfg(navSensorEnum.zAccel, tempTableA, inerialTableA, true, myNavCfg.ProductCfgField, myNavCfg.ModelVersion);
                                break;
                            case 3:
                                myNavCfg.X_RateSensor = new NavSensorCfg(navSensorEnum.xRateSensor, tempTableA, inerialTableA, true, myNavCfg.ProductCfgField, myNavCfg.ModelVersion);
                                break;
                            case 4:
                                myNavCfg.Y_RateSensor = new NavSensorCfg(navSensorEnum.yRateSensor, tempTableA, inerialTableA, true, myNavCfg.ProductCfgField, myNavCfg.ModelVersion);
                                break;
                            case 5:
                                myNavCfg.Z_RateSensor = new NavSensorCfg(navSensorEnum.zRateSensor, tempTableA, inerialTableA, true, myNavCfg.ProductCfgField, myNavCfg.ModelVersion);
                                break;
                        }
                    }
                    #endregion

                    #region mag and RAW/inertial:0-2

                    // Temperature table B entries 0..2 are converted once, before the loop, and go
                    // to the x, y and z magnetometers in that order.
                    calTableInfo.TempTableElementsStruct tempTableB_0;
                    calTableInfo.TempTableElementsStruct tempTableB_1;
                    calTableInfo.TempTableElementsStruct tempTableB_2;

                    myCaliTable.convertTempTableBData(0, out tempTableB_0);
                    myCaliTable.convertTempTableBData(1, out tempTableB_1);
                    myCaliTable.convertTempTableBData(2, out tempTableB_2);

                    for (Int32 ii = 6; ii < 9; ii++)
                    {
                        calTableInfo.InetialTableElementsStruct inerialTableA;
                        myCaliTable.convertInertialTableAData(ii + 6, out inerialTableA);
                        switch (ii)
                        {
                            case 6:
                                myNavCfg.X_Mag = new NavSensorCfg(navSensorEnum.xMag, tempTableB_0, inerialTableA, false, myNavCfg.ProductCfgField, myNavCfg.ModelVersion);
                                break;
                            case 7:
                                myNavCfg.Y_Mag = new NavSensorCfg(navSensorEnum.yMag, tempTableB_1, inerialTableA, false, myNavCfg.ProductCfgField, myNavCfg.ModelVersion);
                                break;
                            case 8:
                                myNavCfg.Z_Mag = new NavSensorCfg(navSensorEnum.zMag, tempTableB_2, inerialTableA, false, myNavCfg.ProductCfgField, myNavCfg.ModelVersion);
                                break;
                        }
                    }
                    #endregion

                    #region pressures and RAW/inertial:3-6
                    calTableInfo.TempTableElementsStruct tempTableB_3;
                    calTableInfo.TempTableElementsStruct tempTableB_4;
                    calTableInfo.InetialTableElementsStruct inerialTableB_5;
                    calTableInfo.InetialTableElementsStruct inerialTableB_6;

                    myCaliTable.convertTempTableBData(3, out tempTableB_3);
                    myCaliTable.convertTempTableBData(4, out tempTableB_4);
                    myCaliTable.convertInertialTableBData(5, out inerialTableB_5);
                    myCaliTable.convertInertialTableBData(6, out inerialTableB_6);

                    myNavCfg.StaticPres = new NavSensorCfg(navSensorEnum.sPres, tempTableB_3, inerialTableB_5, true, myNavCfg.ProductCfgField, myNavCfg.ModelVersion);
                    myNavCfg.DynPres = new NavSensorCfg(navSensorEnum.dPres, tempTableB_4, inerialTableB_6, true, myNavCfg.ProductCfgField, myNavCfg.ModelVersion);

                    #endregion

                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Inputs for a factory load. It derives from factoryCmdResponseBase, so each instance also
        /// carries its own queues and event.
        /// </summary>
        public class loadFactoryUserInputData : factoryCmdResponseBase
        {
            public FactoryLoadForm.loadFactoryCmdRespSource trigger;  //keyed off of this to determine which fields to collect/load
            /// <summary>
            /// Source of the values written to the unit. getCfgFieldsFromUserInput and the write
            /// steps read it and assume it is non-null.
            /// </summary>
            public ProductFactoryCfg configs;
            /// <summary>
            /// Decimal text, parsed as an unsigned 32-bit number by getSNwordsFromString.
            /// </summary>
            public string serialNumber;
            /// <summary>
            /// Same layout as getCfgFieldsFromRxPackets produces; NaN in all of the first three
            /// entries means there is no value to write.
            /// </summary>
            public float[] magBias;
            public float[] extMagBias;
            /// <summary>
            /// When true, the load clears the whole EEPROM and writes serial number and model at
            /// 256. When false, it unlocks instead of clearing and writes only the model, at
            /// 0x0102.
            /// </summary>
            public bool setSerialNumAndClearEeprom;

            /// <summary>
            /// MemberwiseClone makes a shallow copy, so configs, the bias arrays, the queues and
            /// the event are shared with this instance. Only serialNumber is replaced, with the
            /// decimal text of sn.
            /// </summary>
            public loadFactoryUserInputData Clone(UInt32 sn)
            {
                loadFactoryUserInputData ret = (loadFactoryUserInputData)this.MemberwiseClone();
                ret.serialNumber = sn.ToString();
                return ret;
            }
        }

        public class loadFactoryCmdResponse : factoryCmdResponseBase
        {
            /// <summary>
            /// Progress marker for the load chain in loadFactoryCmdRespProc; a failed
            /// acknowledgement leaves it in place, so later steps are skipped.
            /// </summary>
            public loadFactoryStepEnum loadStep;
            /// <summary>
            /// Created with the response and kept across Reset, which clears only some of its
            /// members.
            /// </summary>
            public loadFactoryUserInputData userInput = new loadFactoryUserInputData();
            /// <summary>
            /// Model text passed to the hard-iron conversions in getCfgFieldsFromUserInput. The
            /// parameterless constructor leaves it as a single space.
            /// </summary>
            private string m_dmuModel = " ";
            /// <summary>
            /// Takes the model text used by the hard-iron conversions; both constructors start
            /// loadStep at pre_start.
            /// </summary>
            public loadFactoryCmdResponse(string model)
            {
                loadStep = loadFactoryStepEnum.pre_start;
                m_dmuModel = model;
            }

            public string DMUModel
            {
                get { return m_dmuModel; }
                set { m_dmuModel = value; }
            }
            public loadFactoryCmdResponse()
            {
                loadStep = loadFactoryStepEnum.pre_start;
            }

            /// <summary>
            /// Clears the load inputs that mark a pending request but keeps the bias arrays and the
            /// serial flag, then resets the base queues and state.
            /// </summary>
            public override void Reset()
            {
                userInput.configs = null;
                userInput.trigger = FactoryLoadForm.loadFactoryCmdRespSource.None;
                userInput.serialNumber = "";
                loadStep = loadFactoryStepEnum.pre_start;
                base.Reset();
            }

            /// <summary>
            /// Decoding creates a new configuration object. The model text and product
            /// configuration of the current object are therefore saved first and copied onto the
            /// new one.
            /// </summary>
            public void getLoadFactoryAllCfgFields() // called after userInput.configs = new ProductFactoryCfg() in factory read page
            {
                string tempModel = userInput.configs.m_model;
                productConfigFields tempConfigField = userInput.configs.productCfgFields;
                getCfgFieldsFromRxPackets(out userInput.configs, out userInput.magBias, out userInput.extMagBias);
                userInput.configs.m_model = tempModel;
                userInput.configs.productCfgFields = tempConfigField;
            }

            //the first two words: SN
            public UInt16[] getSNwordsFromString(string inStr)
            {
                // Parses inStr as a decimal unsigned 32-bit number and splits it into two words,
                // low half first. For "100000" (0x000186A0) the result is { 0x86A0, 0x0001 }. Text
                // that is null, non-numeric or above 4294967295 makes Parse throw, and the result
                // is { 0, 0 }.
                UInt16[] result = new UInt16[2];

                try
                {
                    UInt32 modelVersion = UInt32.Parse(inStr);
                    Byte[] modelVersionConvert = new Byte[4];
                    endianByteConvert.ToBigEndianByteArray(modelVersion, modelVersionConvert, 0);

                    result[0] = endianByteConvert.BigEndToUInt16(modelVersionConvert, 2);
                    result[1] = endianByteConvert.BigEndToUInt16(modelVersionConvert, 0);
                }
                catch
                {
                    result[0] = 0;
                    result[1] = 0;
                }

                return result;
            }

            //the product string 
            public UInt16[] getModelWordsFromString(string inStr)
            {
                // One word per UTF-16 character, followed by a zero terminator: "AB" gives {
                // 0x0041, 0x0042, 0 }. Empty text, text of 64 characters or more, and null (where
                // Length throws) all give the single terminator { 0 }.
                UInt16[] result;

                try
                {
                    if (inStr.Length > 0 && inStr.Length < 64)
                    {
                        result = new UInt16[(inStr.Length + 1)];

                        for (Int32 ii = 0; ii < inStr.Length; ii++)
                        {
                            result[ii] = (UInt16)inStr[ii];
                        }
                        result[(inStr.Length)] = 0;//string terminator

                    }
                    else
                    {
                        result = new UInt16[1];
                        result[0] = 0;
                    }
                }
                catch
                {
                    result = new UInt16[1];
                    result[0] = 0;
                }

                return result;
            }

            /// <summary>
            /// Concatenates the two serial-number words with the model words, the model starting at
            /// index 2. If anything throws, for example because configs is null, three zero words
            /// are returned.
            /// </summary>
            public UInt16[] getSNAndModelWords()
            {
                UInt16[] result = null;

                try
                {
                    UInt16[] sn = this.getSNwordsFromString(userInput.serialNumber);
                    UInt16[] model = getModelWordsFromString(userInput.configs.m_model);

                    result = new UInt16[sn.Length + model.Length];

                    sn.CopyTo(result, 0);
                    model.CopyTo(result, 2);
                }
                catch (Exception)
                {
                    result = new UInt16[3]; //string terminator

                    result[0] = 0;
                    result[1] = 0;
                    result[2] = 0;
                }

                return result;
            }

            /// <summary>
            /// Packs the model text two bytes per word, unlike getModelWordsFromString. The bytes
            /// come from Encoding.Default, which is the ANSI code page on .NET Framework and UTF-8
            /// on .NET Core. One zero byte is appended for odd lengths and two for even lengths, so
            /// the last word always holds a zero byte. BitConverter uses machine byte order,
            /// little-endian on usual hardware, so the first character lands in the low byte: "ABC"
            /// gives { 0x4241, 0x0043 }, "AB" gives { 0x4241, 0x0000 }, and null or empty text
            /// gives { 0 }.
            /// </summary>
            public UInt16[] getCalModelWordsFromString(string inStr)
            {
                UInt16[] model_ret = null;
                if (String.IsNullOrEmpty(inStr))
                {
                    model_ret = new UInt16[1];
                    model_ret[0] = 0;
                    return model_ret;

                }


                Byte[] model = System.Text.Encoding.Default.GetBytes(inStr);
                Byte[] model_tmp = null;
                if (model.Length % 2 == 0)
                {
                    model_tmp = new Byte[model.Length + 2];
                }
                else
                {
                    model_tmp = new Byte[model.Length + 1];
                }

                for (Int32 i = 0; i < model_tmp.Length; i++)
                {
                    model_tmp[i] = 0;
                }

                model.CopyTo(model_tmp, 0);


                model_ret = new UInt16[model_tmp.Length / 2];

                for (Int32 i = 0; i < model_ret.Length; i++)
                {
                    model_ret[i] = BitConverter.ToUInt16(model_tmp, i * 2);
                }

                return model_ret;

            }

            /// <summary>
            /// Serial words, then the packed model words, padded with 0xFFFF up to a multiple of
            /// eight words. Two serial words plus "ABC" (two words) make 4, padded to 8: sn0, sn1,
            /// 0x4241, 0x0043, then four 0xFFFF. Totals of exactly 8 or 16 words need no padding.
            /// If anything throws, an eight-word block is returned with words 0, 1 and 3 zero and
            /// the rest 0xFFFF.
            /// </summary>
            public UInt16[] getCalSNAndModelWords()
            {
                UInt16[] sn_modelWord = null;

                try
                {
                    UInt16[] sn = this.getSNwordsFromString(userInput.serialNumber);
                    UInt16[] model = getCalModelWordsFromString(userInput.configs.m_model);

                    int len = sn.Length + model.Length;
                    if (len % 8 == 0)//and end.
                    {
                        sn_modelWord = new UInt16[len];
                    }
                    else
                    {
                        sn_modelWord = new UInt16[((len / 8) + 1) * 8];
                    }

                    for (Int32 i = 0; i < sn_modelWord.Length; i++)
                    {
                        sn_modelWord[i] = 0xFFFF;
                    }

                    sn.CopyTo(sn_modelWord, 0);
                    model.CopyTo(sn_modelWord, 2);
                }
                catch (Exception)
                {
                    sn_modelWord = new UInt16[8]; //string terminator

                    for (Int32 i = 0; i < sn_modelWord.Length; i++)
                    {
                        sn_modelWord[i] = 0xFFFF;
                    }
                    sn_modelWord[0] = 0;
                    sn_modelWord[1] = 0;
                    sn_modelWord[3] = 0;
                }

                return sn_modelWord;
            }

            /// <summary>
            /// Builds the field list that loadFactoryCmdRespProc writes to the unit, from
            /// userInput.configs and the bias arrays. A fixed set is always included, and other
            /// fields depend on the product configuration and on whether bias values are present;
            /// idx counts the entries filled so far. ConfigFields entries are then merged: an id
            /// that matches a built entry replaces its value, and any other id goes to extraFields.
            /// Finally attachedField receives the baud-rate entry, which sendWriteExtraFieldsPacket
            /// sends ahead of the extras.
            /// </summary>
            public fieldsUserInputData getCfgFieldsFromUserInput()
            {
                Int32 idx = 0;
                // hasBaro is forced on for the KFD840 and KFD840_2 architectures, whatever isAdahrs says.
                bool hasMags = userInput.configs.productCfgFields.hasMags;
                bool hasBaro = userInput.configs.productCfgFields.isAdahrs;
                if (userInput.configs.productCfgFields.architecture == productConfigFields.architectureEnum.KFD840 ||
                    userInput.configs.productCfgFields.architecture == productConfigFields.architectureEnum.KFD840_2)
                    hasBaro = true;

                fieldsUserInputData tempFieldsInput = new fieldsUserInputData();

                if (this.userInput == null || this.userInput.configs == null)
                {
                    return tempFieldsInput;
                }

                // These nine entries are added for every product: packet type, divider, baud rate,
                // behaviour switches, orientation and the four status enables.
                tempFieldsInput.fields[idx].type = configFieldsEnum.contPacketType;
                tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.packetType;
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.packetRateDivider;
                tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.packetRate;
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.baudRate;
                tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.baudRate;
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.userBehaviorSwitches;
                tempFieldsInput.fields[idx].data = this.userInput.configs.userBehaviorSwitches.getUserBehaviorValue();
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.orientation;
                tempFieldsInput.fields[idx].data = this.userInput.configs.orientation.getOrientationWord();
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.hwStatusEnable;
                tempFieldsInput.fields[idx].data = this.userInput.configs.hardwareStatusEnableField.getHwStatusValue();
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.swStatusEnable;
                tempFieldsInput.fields[idx].data = this.userInput.configs.softwareStatusEnableField.getSwStatusValue();
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.sensorStatusEnable;
                tempFieldsInput.fields[idx].data = this.userInput.configs.sensorStatusEnableField.getSesnorStatusValue();
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.comStatusEnable;
                tempFieldsInput.fields[idx].data = this.userInput.configs.comStatusEnableField.getComStatusValue();
                idx++;


                // Filter clock entries are added only where the architecture has them. The
                // frequencies are formatted to text and converted to counts by navViewLib.
                if (Garveza.packetLib.fieldFunctions.filterClockPresentPerArch(userInput.configs.productCfgFields.architecture))
                {
                    tempFieldsInput.fields[idx].type = configFieldsEnum.analogFilterClock1;
                    tempFieldsInput.fields[idx].data = (UInt16)navViewLib.analogFilterClockFreqStringToCount(userInput.configs.filterClocks.filterClock1.ToString());
                    idx++;
                    tempFieldsInput.fields[idx].type = configFieldsEnum.analogFilterClock2;
                    tempFieldsInput.fields[idx].data = (UInt16)navViewLib.analogFilterClockFreqStringToCount(userInput.configs.filterClocks.filterClock2.ToString());
                    idx++;
                    tempFieldsInput.fields[idx].type = configFieldsEnum.analogFilterClock3;
                    tempFieldsInput.fields[idx].data = (UInt16)navViewLib.analogFilterClockFreqStringToCount(userInput.configs.filterClocks.filterClock3.ToString());
                    idx++;
                }

                if (!userInput.configs.productCfgFields.hasGps)
                {
                    tempFieldsInput.fields[idx].type = configFieldsEnum.gpsBaud;
                    tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.gpsBaud;
                    idx++;
                    tempFieldsInput.fields[idx].type = configFieldsEnum.gpsProtocol;
                    tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.gpsProtocol;
                    idx++;
                }

                // Internal mag bias is written only for products with magnetometers, and only when
                // magBias exists and at least one of its first three entries is not NaN. The
                // floats are formatted with ToString, so the current culture's number format
                // reaches the string-to-count conversion.
                if (hasMags)
                {
                    // mag cal present if magBias not NaNs
                    if (userInput.magBias != null)
                    {
                        if (!Single.IsNaN(userInput.magBias[0]) || !Single.IsNaN(userInput.magBias[1]) || !Single.IsNaN(userInput.magBias[2]))
                        {
                            tempFieldsInput.fields[idx].type = configFieldsEnum.xHardIronBias;
                            tempFieldsInput.fields[idx].data = (UInt16)navViewLib.HardIronOffsetStringToCount((this.userInput.magBias[0]).ToString(), m_dmuModel);
                            idx++;
                            tempFieldsInput.fields[idx].type = configFieldsEnum.yHardIronBias;
                            tempFieldsInput.fields[idx].data = (UInt16)navViewLib.HardIronOffsetStringToCount((this.userInput.magBias[1]).ToString(), m_dmuModel);
                            idx++;
                            tempFieldsInput.fields[idx].type = configFieldsEnum.softIronScaleRatio;
                            tempFieldsInput.fields[idx].data = (UInt16)navViewLib.SoftIronRatioStringToCount((this.userInput.magBias[2]).ToString());
                            idx++;
                            // also magvarn, if present
                            if (userInput.magBias.Length > 2)
                            {
                                tempFieldsInput.fields[idx].type = configFieldsEnum.softIronAngle;
                                tempFieldsInput.fields[idx].data = (UInt16)navViewLib.degToSignedCount16(this.userInput.magBias[3].ToString());
                                idx++;
                            }

                        }
                    }
                }

                // Heading-track offset and turn-switch threshold are added for every product.
                tempFieldsInput.fields[idx].type = configFieldsEnum.headingTrackOffset;
                tempFieldsInput.fields[idx].data = (UInt16)navViewLib.degFloatToCount(this.userInput.configs.headingTrackOffset);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.turnSwitchThresh;
                tempFieldsInput.fields[idx].data = navViewLib.turnSwitchDegFloatToCount(this.userInput.configs.turnSwitchThreshold);
                idx++;

                // mag bias 2 present if magBias not NaNs
                if (userInput.extMagBias == null || (!Single.IsNaN(userInput.extMagBias[0]) || !Single.IsNaN(userInput.extMagBias[1]) || !Single.IsNaN(userInput.extMagBias[2])))
                {
                    if (userInput.extMagBias != null)
                    {
                        tempFieldsInput.fields[idx].type = configFieldsEnum.xHardIronBiasExt;
                        tempFieldsInput.fields[idx].data = (UInt16)navViewLib.HardIronOffsetStringToCount((this.userInput.extMagBias[0]).ToString(), m_dmuModel);
                        idx++;
                        tempFieldsInput.fields[idx].type = configFieldsEnum.yHardIronBiasExt;
                        tempFieldsInput.fields[idx].data = (UInt16)navViewLib.HardIronOffsetStringToCount((this.userInput.extMagBias[1]).ToString(), m_dmuModel);
                        idx++;
                        tempFieldsInput.fields[idx].type = configFieldsEnum.softIronScaleRatioExt;
                        tempFieldsInput.fields[idx].data = (UInt16)navViewLib.SoftIronRatioStringToCount((this.userInput.extMagBias[2]).ToString());
                        idx++;
                        // also magvarn, if present

                        if (userInput.extMagBias.Length > 3)
                        {
                            tempFieldsInput.fields[idx].type = configFieldsEnum.softIronAngleExt;
                            tempFieldsInput.fields[idx].data = (UInt16)navViewLib.degToSignedCount16(this.userInput.extMagBias[3].ToString());
                            idx++;
                        }
                    }
                }
                // Barometer setting is added when hasBaro is true, which includes the
                // architectures forced on at the start of the method.
                if (hasBaro)
                {
                    tempFieldsInput.fields[idx].type = configFieldsEnum.baroSetting;
                    tempFieldsInput.fields[idx].data = navViewLib.baroToCount(this.userInput.configs.baroSetting);
                    idx++;
                }

                // The external sensor's roll and pitch offsets use entries 4 and 5 of extMagBias.
                if (userInput.extMagBias != null)
                {
                    if (userInput.extMagBias.Length > 3)
                    {
                        tempFieldsInput.fields[idx].type = configFieldsEnum.rollOffsetExtMag;
                        tempFieldsInput.fields[idx].data = (UInt16)navViewLib.degToSignedCount16(this.userInput.extMagBias[4]);
                        idx++;
                        tempFieldsInput.fields[idx].type = configFieldsEnum.pitchOffsetExtMag;
                        tempFieldsInput.fields[idx].data = (UInt16)navViewLib.degToSignedCount16(this.userInput.extMagBias[5]);
                        idx++;
                    }
                }

                if (userInput.configs.orientationExt != null)
                {
                    tempFieldsInput.fields[idx].type = configFieldsEnum.orientationExt;
                    tempFieldsInput.fields[idx].data = this.userInput.configs.orientationExt.getOrientationWord();
                    idx++;
                }

                // The eight port usage and port baud entries are written only for the architecture
                // tested here.
                if (userInput.configs.productCfgFields.architecture == productConfigFields.architectureEnum.AHC525)
                {
                    tempFieldsInput.fields[idx].type = configFieldsEnum.portOneUsage;
                    tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.portOneUsage;
                    idx++;
                    tempFieldsInput.fields[idx].type = configFieldsEnum.portTwoUsage;
                    tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.portTwoUsage;
                    idx++;
                    tempFieldsInput.fields[idx].type = configFieldsEnum.portThreeUsage;
                    tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.portThreeUsage;
                    idx++;
                    tempFieldsInput.fields[idx].type = configFieldsEnum.portFourUsage;
                    tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.portFourUsage;
                    idx++;
                    tempFieldsInput.fields[idx].type = configFieldsEnum.portOneBaudRate;
                    tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.portOneBaudRate;
                    idx++;
                    tempFieldsInput.fields[idx].type = configFieldsEnum.portTwoBaudRate;
                    tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.portTwoBaudRate;
                    idx++;
                    tempFieldsInput.fields[idx].type = configFieldsEnum.portThreeBaudRate;
                    tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.portThreeBaudRate;
                    idx++;
                    tempFieldsInput.fields[idx].type = configFieldsEnum.portFourBaudRate;
                    tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.portFourBaudRate;
                    idx++;
                }

                // ECU address and the two settings words are hexadecimal text: "2A" gives 42.
                // Convert.ToInt16 with base 16 accepts up to four digits, so "FFFF" gives -1,
                // stored as 0xFFFF. Text that is not valid hex throws FormatException out of this
                // method.
                tempFieldsInput.fields[idx].type = configFieldsEnum.ecuAddress;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToInt16(this.userInput.configs.ecuAddress, 16);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.ecuBaudRate;
                tempFieldsInput.fields[idx].data = (UInt16)this.userInput.configs.ecuBaudrate;
                idx++;

                tempFieldsInput.fields[idx].type = configFieldsEnum.sensorEnableSetting;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.sensorEnableSetting, 16);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.outputSelectSettings;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.outputSelectSettings, 16);
                idx++;

                // The fifteen detection settings are converted with Convert.ToUInt16, so a value
                // outside 0..65535 throws OverflowException.
                tempFieldsInput.fields[idx].type = configFieldsEnum.accelNoisePersistencyPeriod;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.accelNoisePersistencyPeriod);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.rateNoisePersistencyPeriod;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.rateNoisePersistencyPeriod);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.accelInvalidDataPersistencyPeriod;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.accelInvalidDataPersistencyPeriod);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.accelInconsistentDataPersistencyPeriod;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.accelInconsistentDataPersistencyPeriod);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.rateInconsistentDataPersistencyPeriod;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.rateInconsistentDataPersistencyPeriod);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.minimumAccelNoiseLevelThreshold;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.minimumAccelNoiseLevelThreshold);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.minimumRateNoiseLevelThreshold;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.minimumRateNoiseLevelThreshold);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.accelInvalidDataThreshold;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.accelInvalidDataThreshold);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.accelInconsistentDataThreshold;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.accelInconsistentDataThreshold);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.rateInconsistentDataThreshold;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.rateInconsistentDataThreshold);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.accelNoiseCheckEnable;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.accelNoiseCheckEnable);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.rateNoiseCheckEnable;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.rateNoiseCheckEnable);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.accelInvalidDataCheckEnable;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.accelInvalidDataCheckEnable);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.accelInconsistentDataCheckEnable;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.accelInconsistentDataCheckEnable);
                idx++;
                tempFieldsInput.fields[idx].type = configFieldsEnum.rateInconsistentDataCheckEnable;
                tempFieldsInput.fields[idx].data = (UInt16)Convert.ToUInt16(this.userInput.configs.rateInconsistentDataCheckEnable);
                idx++;

                // numFieldsUsed is fixed before the merge, so the merge that follows only replaces
                // values and never adds entries to fields.
                tempFieldsInput.numFieldsUsed = (byte)idx;

                tempFieldsInput.extraFields = null;

                if (userInput.configs.ConfigFields != null)
                {
                    List<extraFieldInfo> tempExtraField = new List<extraFieldInfo>();

                    // Ids and values are hexadecimal text. If the built list holds a field whose
                    // id is 0x0003, an entry with id "3" and value "10" overwrites that entry's
                    // data with 0x0010; an id that matches nothing becomes an extra field. A
                    // repeated matching id overwrites again, so the last one wins, while repeated
                    // unmatched ids are all appended.
                    for (Int32 i = 0; i < userInput.configs.ConfigFields.Count; i++)
                    {
                        UInt16 fId = Convert.ToUInt16(userInput.configs.ConfigFields[i].id, 16);
                        UInt16 fValue = Convert.ToUInt16(userInput.configs.ConfigFields[i].value, 16);

                        Boolean hasAdded = false;

                        for (Int32 j = 0; j < tempFieldsInput.numFieldsUsed; j++)
                        {
                            if ((UInt16)tempFieldsInput.fields[j].type == fId)
                            {
                                tempFieldsInput.fields[j].data = fValue;
                                hasAdded = true;
                                break;
                            }
                        }

                        if (!hasAdded)
                        {
                            extraFieldInfo extraField = new extraFieldInfo();
                            extraField.type = fId;
                            extraField.data = fValue;
                            tempExtraField.Add(extraField);
                        }
                    }

                    if (tempExtraField.Count > 0)
                    {
                        tempFieldsInput.extraFields = tempExtraField.ToArray();
                    }
                }

                // The search runs over all 50 slots, including unused ones of type 0, and stops at
                // the first baud-rate entry. The baud rate is always the third built entry, so it
                // is found there, after any ConfigFields override has been applied.
                tempFieldsInput.attachedField.type = configFieldsEnum.baudRate;


                for (Int32 i = 0; i < tempFieldsInput.fields.Length; i++)
                {
                    if (tempFieldsInput.fields[i].type == tempFieldsInput.attachedField.type)
                    {
                        tempFieldsInput.attachedField.data = tempFieldsInput.fields[i].data;
                        break;
                    }
                }

                return (tempFieldsInput);
            }
        }

        // Load Cali Data command response
        public class loadCaliDataCmdResponse : cmdResponse
        {
            /// <summary>
            /// Calibration table, misalignment data and trigger for loadCaliDataCmdRespProc. It
            /// must be assigned before the call, because the constructor leaves it null.
            /// </summary>
            public loadCaliDataUserInput userInput;
            public loadCaliDataStepEnum loadStep;

            public loadCaliDataCmdResponse()
            {
                loadStep = loadCaliDataStepEnum.pre_start;
            }
            /// <summary>
            /// Resets the step and the base state but keeps userInput.
            /// </summary>
            public override void Reset()
            {
                loadStep = loadCaliDataStepEnum.pre_start;
                base.Reset();
            }
        }

        /// <summary>
        /// Inputs for a calibration load: the tables to write, the misalignment words (36 of them
        /// are written) and the button that started the load.
        /// </summary>
        public class loadCaliDataUserInput
        {
            public calTableInfo myCalTable;
            public misalign myMisalign;
            public loadCaliDataTrigger cmdSource;

        }

        // auto bias
        public class autoBiasCmdResponse : cmdResponse
        {
            /// <summary>
            /// Requested action on entry. autoBiasCmdRespProc acts only on start and sets this to
            /// error when the procedure fails.
            /// </summary>
            public AutoBiasStateEnum userInput;
        }

        // eeprom common data
        public class eepromAddrRange
        {
            /// <summary>
            /// Word addresses 0..4095, 4096 words in all. readEepromRange clamps its end to the
            /// maximum, and eepromClearCmdRespProc erases the whole range.
            /// </summary>
            public const UInt32 eepromAddrMin = 0;
            public const UInt32 eepromAddrMax = 4095;

            public eepromAddrRange()
            {

            }
        }

        public class eepromAccessPara
        {
            /// <summary>
            /// Words per packet for the reads in the lock procedures; eepromLoadWordNum is the
            /// number of words per packet when clearing.
            /// </summary>
            public const Byte eepromReadWordNum = 20;
            public const Byte eepromLoadWordNum = 20;

            public eepromAccessPara()
            {

            }
        }

        /**
        * read/write Eeprom command response
        */
        

        public class eepromUserInputData
        {
            public garvezaPacketEnum eepromCmdType;    //should be one of read, write
            public UInt32 eepromStartAddr; //read/write start addr
            public UInt32 numReadlength; //read eeprom numword

            /// <summary>
            /// Words written at eepromStartAddr in one packet; their count is cast to a byte when
            /// sent.
            /// </summary>
            public UInt16[] wordsToWriteEeprom;

        }

        public class eepromCmdResponse : cmdResponse
        {
            /// <summary>
            /// Cleared by Reset.
            /// </summary>
            public bool receivedError;

            public eepromUserInputData userInput = new eepromUserInputData();

            public eepromCmdResponse()
            {

            }

            public override void Reset()
            {
                base.Reset();
                receivedError = false;
            }

            /// <summary>
            /// Appends every read response in the queue, in order, up to 4096 words. A response
            /// that would pass 4096 stops the copy before it, and numWordsRead reports how many
            /// words were copied.
            /// </summary>
            public UInt16[] getAllEepromData(UInt16 startAddr, Int32 wordsNum, out Int32 numWordsRead)
            {
                UInt16[] allResult = new UInt16[4096];

                Int32 currentWordIdx = 0;

                // Scratch buffer of 126 words, the largest chunk readEepromRange requests. Each
                // response is decoded into it and then copied to its place in allResult.
                UInt16[] result = new UInt16[126];

                try
                {
                    foreach (packet p in receivedPackets)
                    {
                        if (p.id == (UInt16)garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM)
                        {
                            garvezaPacket_ReadEepromResponse ret = new garvezaPacket_ReadEepromResponse(p);

                            if (currentWordIdx + ret.numWords > 4096)
                            {
                                numWordsRead = currentWordIdx;
                                return allResult;
                            }

                            ret.getEepromData(ret.numWords, result, true);
                            Array.Copy(result, 0, allResult, currentWordIdx, ret.numWords);
                            currentWordIdx += ret.numWords;
                        }
                    }
                }
                catch
                {
                    // On an exception the whole buffer is zeroed, yet numWordsRead still reports
                    // the words copied before the failure.
                    Array.Clear(allResult, 0, allResult.Length);
                }

                numWordsRead = currentWordIdx;

                return allResult;
            }
        }

        // eeprom Clear command response
        public class eepromClearCmdResponse : factoryCmdResponseBase
        {
            /// <summary>
            /// Counts the write packets sent by eepromClearCmdRespProc; Reset returns it to 0.
            /// </summary>
            public Int32 step;

            public eepromClearCmdResponse()
            {
            }

            public override void Reset()
            {
                base.Reset();
                step = 0;
            }
        }

        // eeprom unlock calculation command response
        public enum eepromLockOrUnlockEnum : int
        {
            /// <summary>
            /// Requested action for the lock procedures: write the lock key, unlock, or only report
            /// the current state in detectIsLocked.
            /// </summary>
            eepromLock = 0,
            eepromUnlock,
            eepromDetectLockOrUnlock
        }

        public enum eepromDetectLockOrUnlockResultEnnum : int
        {
            /// <summary>
            /// noUnit is also the value after Reset, and the value set when the old procedure's
            /// detect read gets no reply.
            /// </summary>
            locked = 0,
            unlocked,
            noUnit
        }

        public class eepromLockOrUnlockCmdResponse : factoryCmdResponseBase
        {
            public eepromLockOrUnlockEnum lockOrUnlock;
            /// <summary>
            /// Counts the read packets answered during a lock, compared with the expected number of
            /// steps before the CRC is written. Reset sets it to 0.
            /// </summary>
            public Int32 readEepromStep;
            public Boolean receivedError;
            public eepromDetectLockOrUnlockResultEnnum detectIsLocked = eepromDetectLockOrUnlockResultEnnum.noUnit;

            public eepromLockOrUnlockCmdResponse()
            {
            }

            public override void Reset()
            {
                base.Reset();
                readEepromStep = 0;
                receivedError = false;
                detectIsLocked = eepromDetectLockOrUnlockResultEnnum.noUnit;
            }

            /// <summary>
            /// Word 0 of the EEPROM, taken from a one-word read at address 0; it is 0 when no such
            /// response is queued.
            /// </summary>
            public UInt16 getEerpomKEYfromRxPacket()
            {
                return this.getEepromData(0, 1)[0];
            }
            /// <summary>
            /// CRC over the four serial-number bytes. The result is cast to 16 bits, keeping the
            /// low half, and sent as the unlock value.
            /// </summary>
            public UInt16 calCRCOnSN(Byte[] tempSNBytes)
            {
                var tempCRC = crcRoutines.calcCRC(tempSNBytes, 4);

                return (UInt16)tempCRC;
            }

            /// <summary>
            /// Builds four bytes from the two words at 256 and 257, each written in the byte order
            /// of ToBigEndianByteArray. With no matching response the words are zero, and so are
            /// the bytes.
            /// </summary>
            public Byte[] getSNFromRxPacket()
            {
                Byte[] ret = new Byte[4]; // one int in bytes;

                UInt16[] tempWord = getEepromData(256, 2);

                endianByteConvert.ToBigEndianByteArray(tempWord[0], ret, 0);
                endianByteConvert.ToBigEndianByteArray(tempWord[1], ret, 2);

                return ret;
            }

            /// <summary>
            /// CRC over the words read from 256 up to eepromMax inclusive. The buffer holds
            /// (eepromMax - 256 + 1) words as bytes; for 1820 that is 1565 words, or 3130 bytes.
            /// Each queued read response starting inside the range contributes its data after the
            /// first three bytes, in queue order, so the reads must be queued in ascending address
            /// order with no gaps. Any part never filled stays zero and still enters the CRC.
            /// </summary>
            public UInt32 calCRC_fromEepromData(UInt32 eepromMax)
            {
                UInt32 eepromRightBoundary = eepromMax;

                Byte[] calBuffer = new Byte[((Int32)eepromRightBoundary - 256 + 1) * 2];

                Int32 copyIndex = 0;
                Int32 receivePacketNum = 0;
                Int32 numPackets = 0;
                Int32 numtargeftPacket = 0;
                foreach (packet p in receivedPackets)
                {
                    receivePacketNum++;
                    if (p.id == (UInt16)garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM)
                    {
                        numtargeftPacket++;
                        garvezaPacket_ReadEepromResponse recievedPacket = new garvezaPacket_ReadEepromResponse(p);
                        if (recievedPacket.startAddress >= 256 && recievedPacket.startAddress <= eepromRightBoundary)
                        {
                            numPackets++;
                            Int32 recievedPacketSize = (Int32)recievedPacket.data.Length - 3;

                            Array.Copy(recievedPacket.data, 3, calBuffer, (Int32)copyIndex, recievedPacketSize);

                            copyIndex += (Int32)recievedPacket.data.Length - 3;
                        }
                    }
                }
                return (crcRoutines.calcCRC(calBuffer, calBuffer.Length));
            }
        }

        // autoBaud command response
        public class autoBaudCmdResponse : cmdResponse
        {
            /// <summary>
            /// Decides what happens to the baud after a search. portDialogDetect reconnects at the
            /// prior baud even when a unit answered; the other sources keep the baud that answered.
            /// </summary>
            public enum autoBaudSourceEnum
            {
                eAutoBaudSource_background = 0,
                eAutoBaudSource_portDialogDetect,
                eAutoBaudSource_portDialogDetectAndSet
            }

            /// <summary>
            /// Baud at which the last ping was sent; after a successful search it holds the rate
            /// that answered.
            /// </summary>
            public int currentBaud;
            public int numTries;
            public userInputData userInput = new userInputData();

            public autoBaudCmdResponse()
            {

            }

            public class userInputData
            {
                public autoBaudSourceEnum autoBaudSource;
            }
        }

        // Calibration command response
        public class CalibrationUserInputData
        {
            /// <summary>
            /// Requested calibration action; calibCmdRespProc also writes the outcome back here.
            /// </summary>
            public MagAlignStateEnum state;
        }

        public class CalibrationCmdResponse : cmdResponse
        {
            public Boolean receivedError;
            /// <summary>
            /// Packet type and divider saved from unitInfo when a magnetic alignment starts.
            /// </summary>
            public fieldsUserInputData bakup_packetTypeAndRate;
            public CalibrationUserInputData userInput = new CalibrationUserInputData();

            public CalibrationCmdResponse()
            {

            }

            /// <summary>
            /// Clears receivedError on top of the base reset.
            /// </summary>
            public override void Reset()
            {
                base.Reset();
                receivedError = false;
            }

        }
        #endregion

        #region command packet building
        /// <summary>
        /// Sends a packet built by the caller. With genCrc false, the bytes go out unchanged, but
        /// only when len is under 256, and only up to the shorter of len and the array length. With
        /// genCrc true, the leading bytes are parsed as id and length and the payload is copied
        /// into a navPacket, which is rebuilt with buildPacket before being queued and sent. Input
        /// shorter than the header, or declaring more payload than it supplies, is dropped
        /// silently; a set-fields packet with payload is not sent but decoded and passed to
        /// debugFieldsHandler.
        /// </summary>
        public void sendGeneric(byte[] packetBytes, int len, bool genCrc)
        {
            byte[] buffer;
            int loopIdx;
            fieldsUserInputData debugInput = new fieldsUserInputData();
            int numBytes = Math.Min(packetBytes.Length, len);
            navPacket genericPacket = new navPacket();

            if (!genCrc)
            {
                if (len < 256)
                {
                    navComm.serialSendArray(packetBytes, numBytes);
                }
                return;
            }

            int headerBytes = genericPacket.idBytes + genericPacket.lenBytes;
            if (numBytes < headerBytes)
            {
                return;
            }
            genericPacket.idArray[0] = packetBytes[0];
            genericPacket.idArray[1] = packetBytes[1];
            // The payload length is read from byte 2 whatever the header size, and the payload is
            // taken from just after the header.
            genericPacket.dataBytes = (int)packetBytes[2];
            if (genericPacket.dataBytes > numBytes - headerBytes)
            {
                return;
            }
            for (loopIdx = 0; loopIdx < genericPacket.dataBytes; loopIdx++)
            {
                genericPacket.data[loopIdx] = packetBytes[headerBytes + loopIdx];
            }

            // Anything other than a set-fields packet with payload is rebuilt and sent as a normal
            // request.
            if (genericPacket.dataBytes <= 0 || genericPacket.id != (ushort)garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS)
            {
                buffer = genericPacket.buildPacket();
                addTxPacketToQueue(genericPacket);
                navComm.serialSendArray(buffer, buffer.Length);
                return;
            }

            // set fields packets are routed to the debug handler
            try
            {
                int fieldIdx = 0;
                // Payload layout: a count byte, then four bytes per field, id then value, each
                // read big-endian. The payload 02 00 05 00 0A 00 07 01 00 gives two fields: id 5
                // with value 10, and id 7 with value 256.
                byte numFields = genericPacket.data[0];
                garvezaPacket_setFields setFields = new garvezaPacket_setFields(numFields);
                // A zero count, or a payload shorter than a set-fields packet for that count,
                // drops the request. More than 50 fields throws IndexOutOfRangeException in the
                // loop, and a null handler throws too; the catch swallows both.
                if (numFields == 0 || genericPacket.dataBytes < setFields.dataBytes)
                {
                    return;
                }
                debugInput.fieldsSource = fieldsSourceEnum.eFieldsSource_debug;
                debugInput.cmdPacketType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;
                for (fieldIdx = 0; fieldIdx < numFields; fieldIdx++)
                {
                    int offset = 1 + fieldIdx * 4;
                    ushort fieldType = endianByteConvert.BigEndToUInt16(genericPacket.data, offset);
                    ushort fieldData = endianByteConvert.BigEndToUInt16(genericPacket.data, offset + 2);
                    debugInput.fields[fieldIdx].type = (configFieldsEnum)fieldType;
                    debugInput.fields[fieldIdx].data = fieldData;
                }
                debugInput.numFieldsUsed = (byte)fieldIdx;
                debugFieldsHandler(debugInput);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pattern shared by the send helpers: build the packet, hand it to addTxPacketToQueue,
        /// write the bytes through navComm, and return the packet so the procedure can enqueue it
        /// in transmittedPackets. Exceptions from any of these reach the calling procedure.
        /// </summary>
        private packet sendJumpApp()
        {
            byte[] buffer;
            calralixPacket_Jump2App jumpAppPks = new calralixPacket_Jump2App();
            buffer = jumpAppPks.buildPacket();
            addTxPacketToQueue(jumpAppPks);
            navComm.serialSendArray(buffer, buffer.Length);

            return jumpAppPks;
        }

        /// <summary>
        /// Asks the unit to jump to its loader; the response must match the jump-to-loader type.
        /// </summary>
        private packet sendJumpIap()
        {
            byte[] buffer;
            calralixPacket_Jump2Iap jumpIapPks = new calralixPacket_Jump2Iap();
            buffer = jumpIapPks.buildPacket();
            addTxPacketToQueue(jumpIapPks);
            navComm.serialSendArray(buffer, buffer.Length);

            return jumpIapPks;
        }

        /// <summary>
        /// writeAppCmdRespProc passes the block length in file bytes (at most 240) as
        /// numWordsToWrite and the block's byte offset in the file as startAddr. Because the count
        /// is a byte, anything above 255 would wrap.
        /// </summary>
        private packet sendWriteAppPacket(Byte[] wordsToWrite, byte numWordsToWrite, uint startAddr)
        {
            byte[] buffer;
            calralixPacket_WriteApp writeAppPacket = new calralixPacket_WriteApp(numWordsToWrite);
            writeAppPacket.startAddress32 = startAddr;
            writeAppPacket.setAppData32(numWordsToWrite, wordsToWrite);

            buffer = writeAppPacket.buildPacket();
            addTxPacketToQueue(writeAppPacket);

            navComm.serialSendArray(buffer, buffer.Length);
            return writeAppPacket;
        }

        /// <summary>
        /// readAppCmdRespProc passes at most 240 as the count, together with the absolute start
        /// address. The reply is decoded by getReadDataFromPacket.
        /// </summary>
        private packet sendReadAppPacket(Byte numWordsToRead, uint startAddr)
        {
            byte[] buffer;
            calralixPacket_ReadApp readAppPacket = new calralixPacket_ReadApp(numWordsToRead);
            readAppPacket.startAddress32 = startAddr;

            buffer = readAppPacket.buildPacket();
            addTxPacketToQueue(readAppPacket);

            navComm.serialSendArray(buffer, buffer.Length);
            return readAppPacket;
        }

        private packet sendPing()
        {
            byte[] buffer;
            garvezaPacket_ping pingPacket = new garvezaPacket_ping();
            buffer = pingPacket.buildPacket();
            addTxPacketToQueue(pingPacket);
            navComm.serialSendArray(buffer, buffer.Length);

            return pingPacket;
        }

        /// <summary>
        /// The echo packet is sized from eData. A null eData throws NullReferenceException, which
        /// echoCmdRespProc swallows, so its wait then times out.
        /// </summary>
        private packet sendEcho(byte[] eData)
        {
            byte[] buffer;
            garvezaPacket_echo echoPacket = new garvezaPacket_echo(eData.Length);
            echoPacket.setData(eData, eData.Length);
            buffer = echoPacket.buildPacket();
            addTxPacketToQueue(echoPacket);
            navComm.serialSendArray(buffer, buffer.Length);

            return echoPacket;
        }

        /// <summary>
        /// Asks the unit to send one packet of the given type.
        /// </summary>
        private packet sendGetPacket(garvezaPacketEnum packetType)
        {
            byte[] buffer;
            garvezaPacket_getPacket getPacket = new garvezaPacket_getPacket();
            getPacket.requestedPacketType = packetType;
            buffer = getPacket.buildPacket();
            addTxPacketToQueue(getPacket);
            navComm.serialSendArray(buffer, buffer.Length);

            return getPacket;
        }

        /// <summary>
        /// Sends the ids of the first numFieldsUsed fields. A count above the array length is
        /// clamped to 50 in the caller's own object, so the caller sees the reduced count
        /// afterwards.
        /// </summary>
        private packet sendGetFieldsPacket(fieldsUserInputData userInput)
        {
            int loopIdx = 0;
            if (userInput.numFieldsUsed > userInput.fields.Length)
            {
                userInput.numFieldsUsed = (byte)userInput.fields.Length;
            }
            byte[] buffer;
            garvezaPacket_getFields getFields = new garvezaPacket_getFields(userInput.numFieldsUsed);
            for (loopIdx = 0; loopIdx < userInput.numFieldsUsed; loopIdx++)
            {
                getFields.setFieldType(loopIdx, userInput.fields[loopIdx].type);
            }
            buffer = getFields.buildPacket();
            addTxPacketToQueue(getFields);
            navComm.serialSendArray(buffer, buffer.Length);

            return getFields;
        }

        /// <summary>
        /// Same as the get-fields builder but without the clamp, so numFieldsUsed must not exceed
        /// fields.Length.
        /// </summary>
        private packet sendReadFieldsPacket(fieldsUserInputData userInput)
        {
            int loopIdx = 0;
            byte[] buffer;
            garvezaPacket_readFields readFields = new garvezaPacket_readFields(userInput.numFieldsUsed);
            for (loopIdx = 0; loopIdx < userInput.numFieldsUsed; loopIdx++)
            {
                readFields.setFieldType(loopIdx, userInput.fields[loopIdx].type);
            }
            buffer = readFields.buildPacket();
            addTxPacketToQueue(readFields);
            navComm.serialSendArray(buffer, buffer.Length);

            return readFields;
        }

        /// <summary>
        /// Sends id and value pairs for the first numFieldsUsed fields.
        /// </summary>
        private packet sendSetFieldsPacket(fieldsUserInputData userInput)
        {
            int loopIdx = 0;
            byte[] buffer;
            garvezaPacket_setFields setFields = new garvezaPacket_setFields(userInput.numFieldsUsed);
            for (loopIdx = 0; loopIdx < userInput.numFieldsUsed; loopIdx++)
            {
                setFields.setFieldValue(loopIdx, userInput.fields[loopIdx].type, userInput.fields[loopIdx].data);
            }
            buffer = setFields.buildPacket();
            addTxPacketToQueue(setFields);
            navComm.serialSendArray(buffer, buffer.Length);

            return setFields;
        }

        /// <summary>
        /// Same layout as set-fields, under the write-fields packet type.
        /// </summary>
        private packet sendWriteFieldsPacket(fieldsUserInputData userInput)
        {
            int loopIdx = 0;
            byte[] buffer;
            garvezaPacket_writeFields writeFields = new garvezaPacket_writeFields(userInput.numFieldsUsed);
            for (loopIdx = 0; loopIdx < userInput.numFieldsUsed; loopIdx++)
            {
                writeFields.setFieldValue(loopIdx, userInput.fields[loopIdx].type, userInput.fields[loopIdx].data);
            }
            buffer = writeFields.buildPacket();
            addTxPacketToQueue(writeFields);
            navComm.serialSendArray(buffer, buffer.Length);

            return writeFields;
        }


        /// <summary>
        /// Sends the attached field in slot 0, followed by each extra field; with two extras the
        /// packet carries three entries. extraFields must be non-null, which loadFactoryCmdRespProc
        /// checks before calling.
        /// </summary>
        private packet sendWriteExtraFieldsPacket(fieldsUserInputData userInput)
        {
            byte[] buffer;

            garvezaPacket_writeFields writeFields = new garvezaPacket_writeFields((byte)(userInput.extraFields.Length + 1));

            writeFields.setFieldValue(0x00, userInput.attachedField.type, userInput.attachedField.data);

            for (int loopIdx = 0; loopIdx < userInput.extraFields.Length; loopIdx++)
            {
                writeFields.setFieldValue((loopIdx + 1), userInput.extraFields[loopIdx].type, userInput.extraFields[loopIdx].data);
            }
            buffer = writeFields.buildPacket();
            addTxPacketToQueue(writeFields);
            navComm.serialSendArray(buffer, buffer.Length);

            return writeFields;
        }
        /// <summary>
        /// Unlike the other helpers, this one hands the packet to the transmit queue before
        /// building its bytes.
        /// </summary>
        private packet sendCalibRequestPacket(calibrationRequestEnum requestType)
        {
            byte[] buffer;
            calibratePacket calibPacket = new garvezaPacket_calibrate();
            calibPacket.calibrationRequest = requestType;
            addTxPacketToQueue(calibPacket);
            buffer = calibPacket.buildPacket();
            navComm.serialSendArray(buffer, buffer.Length);
            return calibPacket;
        }

        /// <summary>
        /// Algorithm-reset request; resetCmdRespProc chooses it when resetPacketType is the
        /// algorithm-reset type.
        /// </summary>
        private packet sendAlgReset()
        {
            byte[] buffer;
            garvezaPacket_algReset TRCReset = new garvezaPacket_algReset();
            buffer = TRCReset.buildPacket();
            addTxPacketToQueue(TRCReset);
            navComm.serialSendArray(buffer, buffer.Length);

            return TRCReset;
        }
        /// <summary>
        /// Software-reset request. Callers that send it mark the unit disconnected and sleep
        /// WAIT_SW_RESET_TIME_MS.
        /// </summary>
        private packet sendSwReset()
        {
            byte[] buffer;
            garvezaPacket_swReset reset = new garvezaPacket_swReset();
            buffer = reset.buildPacket();
            addTxPacketToQueue(reset);
            navComm.serialSendArray(buffer, buffer.Length);

            return reset;
        }

        /// <summary>
        /// The address is truncated to 16 bits and the word count to a byte (0..255).
        /// </summary>
        private packet sendWriteEepromPacket(eepromUserInputData userInput)
        {
            return sendWriteEepromPacket((UInt16)userInput.eepromStartAddr, (Byte)userInput.wordsToWriteEeprom.Length, userInput.wordsToWriteEeprom);
        }
        /// <summary>
        /// The start address is truncated to 16 bits. getEepromData matches responses back by start
        /// address and count.
        /// </summary>
        private packet sendReadEepromPacket(UInt32 startAddr, Byte numWordsToRead)
        {
            byte[] buffer;
            garvezaPacket_ReadEeprom ReadEepromPacket = new garvezaPacket_ReadEeprom(numWordsToRead);
            ReadEepromPacket.startAddress = (UInt16)startAddr;

            buffer = ReadEepromPacket.buildPacket();
            addTxPacketToQueue(ReadEepromPacket);

            navComm.serialSendArray(buffer, buffer.Length);

            return ReadEepromPacket;
        }

        /// <summary>
        /// Announces numWordsToWrite words at startAddr and copies them from wordsToWrite through
        /// setEepromData.
        /// </summary>
        private packet sendWriteEepromPacket(UInt16 startAddr, Byte numWordsToWrite, UInt16[] wordsToWrite)
        {
            byte[] buffer;

            garvezaPacket_WriteEeprom writeEepromPacket = new garvezaPacket_WriteEeprom(numWordsToWrite);
            writeEepromPacket.startAddress = startAddr;
            writeEepromPacket.setEepromData(numWordsToWrite, wordsToWrite, true);

            buffer = writeEepromPacket.buildPacket();
            addTxPacketToQueue(writeEepromPacket);
            navComm.serialSendArray(buffer, buffer.Length);

            return writeEepromPacket;
        }

        /// <summary>
        /// Carries the unlock value that calCRCOnSN computes from the serial-number words.
        /// </summary>
        private packet sendUnlockEepromPacket(UInt16 unlockCRC)
        {
            byte[] buffer;

            garvezaPacket_unlockEeprom unlockEepromPacket = new garvezaPacket_unlockEeprom();
            unlockEepromPacket.unlockCrc = unlockCRC;

            buffer = unlockEepromPacket.buildPacket();
            addTxPacketToQueue(unlockEepromPacket);

            navComm.serialSendArray(buffer, buffer.Length);

            return unlockEepromPacket;
        }
        #endregion

        #region command proc invoke
        /// <summary>
        /// Simplest procedure shape: set the expected type, take the mutex, mark inProgress, send
        /// and enqueue, wait, mark done, release. The expected type is written before the mutex is
        /// taken. A send exception is swallowed, so the wait still runs and times out with success
        /// false after CMD_RESP_TIMOUT_MS.
        /// </summary>
        public void jumpAppCmdRespProc()
        {
            jumpAppCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_JUMP_APP;

            mCmdResp.WaitOne();
            jumpAppCmdResp.state = cmdRespState.inProgress;
            try
            {
                packet txPacket = sendJumpApp();

                jumpAppCmdResp.transmittedPackets.Enqueue(txPacket);

            }
            catch
            { }
            jumpAppCmdResp.waitResponsePacket(navViewApp.CMD_RESP_TIMOUT_MS);

            jumpAppCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();
        }

        /// <summary>
        /// Same shape as jumpAppCmdRespProc, for the jump into the loader.
        /// </summary>
        public void jumpIapCmdRespProc()
        {
            jumpIapCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_JUMP_IAP;

            mCmdResp.WaitOne();
            jumpIapCmdResp.state = cmdRespState.inProgress;
            try
            {

                packet txPacket = sendJumpIap();

                jumpIapCmdResp.transmittedPackets.Enqueue(txPacket);

            }
            catch
            { }
            jumpIapCmdResp.waitResponsePacket(navViewApp.CMD_RESP_TIMOUT_MS);

            jumpIapCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();
        }

        /// <summary>
        /// Brings the unit into its loader while it is being powered on. Auto-baud runs first and
        /// takes and releases the mutex on its own; if no unit answers, the procedure stops with a
        /// message. It then holds the mutex while a separate thread shows a blocking message box.
        /// While that box is open it sends a jump request and waits 50 ms, stopping at the first
        /// good response; closing the box without one ends the loop with a failure message.
        /// </summary>
        public void jumpBLCmdRespProc()
        {
            bool bRetVal = false;

            this.autoBaudCmdRespProc();

            if (!autoBaudCmdResp.success)
            {
                System.Windows.Forms.MessageBox.Show("Connect bootloader fail.");
                return;
            }
            jumpIapCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_JUMP_IAP;

            mCmdResp.WaitOne();
            jumpIapCmdResp.state = cmdRespState.inProgress;
            Thread powerOn = new Thread(() =>
            {
                System.Windows.Forms.MessageBox.Show("Please Power On and Click OK.");
                return;
            });
            // The box runs on its own thread so that this thread can keep polling; IsAlive turns
            // false when the user closes the box.
            powerOn.Start();


            while (powerOn.IsAlive)
            {
                try
                {
                    packet txPacket = sendJumpIap();
                    jumpIapCmdResp.transmittedPackets.Enqueue(txPacket);

                }
                catch
                {

                }

                // Each 50 ms wait consumes at most one signal, and each request adds one entry to
                // transmittedPackets.
                bRetVal = jumpIapCmdResp.waitResponsePacket(50);

                if (bRetVal)
                {
                    Trace.WriteLine("Result: " + bRetVal.ToString());
                    break;
                }
            }

            jumpIapCmdResp.state = cmdRespState.done;

            // The mutex is released before the result box is shown, so other commands can run
            // while the box is open.
            mCmdResp.ReleaseMutex();

            if (bRetVal)
            {
                System.Windows.Forms.MessageBox.Show("Enter Bootloader Successfully. Please Reset Unit.");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Enter Bootloader Failed");
            }
        }
        /// <summary>
        /// Replaces the unit's application with the file named in the upgrade object. It jumps into
        /// the loader, then waits one timeout and a further second. Next it reconnects through
        /// auto-baud, which re-enters the mutex already held here. It streams the file in 240-byte
        /// blocks, each acknowledged before the next, and then jumps back to the application. fw is
        /// typed as object, matching ParameterizedThreadStart; it must be the upgrade object,
        /// because as yields null for anything else and the next line then throws.
        /// </summary>
        public void writeAppCmdRespProc(object fw)
        {
            IMU_View.FWUpgrade firmwarePara = fw as IMU_View.FWUpgrade;
            // m_bIsUpgrading is cleared again on each return path of this method.
            firmwarePara.m_bIsUpgrading = true;


            mCmdResp.WaitOne();
            jumpIapCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_JUMP_IAP;

            jumpIapCmdResp.state = cmdRespState.inProgress;
            try
            {
                packet txPacket = sendJumpIap();
                jumpIapCmdResp.transmittedPackets.Enqueue(txPacket);

            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                mCmdResp.ReleaseMutex();
                firmwarePara.m_bIsUpgrading = false;
                return;
            }
            // The result is not checked: the link is dropped and re-established regardless, and a
            // failure shows up as auto-baud finding no unit.
            jumpIapCmdResp.waitResponsePacket(CMD_RESP_TIMOUT_MS);

            jumpIapCmdResp.state = cmdRespState.done;

            // The one-second pause separates the jump from the disconnect and the baud search.
            Thread.Sleep(1000);


            navComm.navViewCommSerialDisconnect();
            this.autoBaudCmdRespProc();



            if (!autoBaudCmdResp.success)
            {
                firmwarePara.errorMessage = "Connect Bootloader Fail";
                firmwarePara.m_bIsUpgrading = false;
                mCmdResp.ReleaseMutex();
                return;
            }



            writeAppCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_WRITE_APP;

            // Despite the name, the block size counts bytes of the file: 240 bytes per write-app
            // packet.
            int MAX_WORDS_TO_READ = 240;
            byte[] appData;
            byte[] currentPktToWrite;

            Int32 startIndex = 0;
            Int32 endIndex = 0;
            int numBlock = 0;

            FileStream fsSource;
            try
            {
                fsSource = new FileStream(firmwarePara.m_strBinFilePath, FileMode.Open, FileAccess.Read);
            }
            catch (Exception e)
            {
                firmwarePara.errorMessage = e.Message;
                mCmdResp.ReleaseMutex();
                firmwarePara.m_bIsUpgrading = false;
                return;
            }
            // The whole file is loaded into memory. endIndex is its length in bytes, and
            // startIndex is the offset of the next block, which is also sent as the write address.
            endIndex = (int)fsSource.Length;
            appData = new byte[endIndex];
            currentPktToWrite = new byte[MAX_WORDS_TO_READ];
            fsSource.Read(appData, 0, (Int32)fsSource.Length);
            writeAppCmdResp.state = cmdRespState.inProgress;
            while (startIndex < endIndex)
            {
                Int32 waitTimeoutMs;

                // The first block gets three timeouts (6000 ms); later blocks get one.
                if (startIndex == 0)
                {
                    waitTimeoutMs = 3 * CMD_RESP_TIMOUT_MS;
                }
                else
                {
                    waitTimeoutMs = CMD_RESP_TIMOUT_MS;
                }

                // Full 240-byte blocks until the tail: a 1000-byte file goes out as 240, 240, 240,
                // 240 and 40 bytes, at offsets 0, 240, 480, 720 and 960. currentPktToWrite still
                // holds bytes from the previous block beyond numBlock, but only numBlock bytes are
                // announced.
                numBlock = (endIndex - startIndex) >= MAX_WORDS_TO_READ ? MAX_WORDS_TO_READ : (endIndex - startIndex);
                Array.Copy(appData, startIndex, currentPktToWrite, 0, numBlock);
                try
                {
                    packet txPacket = sendWriteAppPacket(currentPktToWrite, (byte)numBlock, (uint)startIndex);
                    writeAppCmdResp.transmittedPackets.Enqueue(txPacket);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.ToString());
                    firmwarePara.errorMessage = "Update fail at address " + startIndex.ToString();
                    writeAppCmdResp.state = cmdRespState.done;
                    mCmdResp.ReleaseMutex();
                    firmwarePara.m_bIsUpgrading = false;
                    fsSource.Close();
                    return;
                }

                if (writeAppCmdResp.waitResponsePacket(waitTimeoutMs))
                {
                    startIndex += (Int32)numBlock;
                    // Percent after each acknowledged block: for the 1000-byte file, 24 after the
                    // first block and 100 after the last.
                    firmwarePara.percent = (Int32)((startIndex * 100) / endIndex);
                }
                else
                {
                    firmwarePara.errorMessage = "Update fail at address " + startIndex.ToString();
                    System.Windows.Forms.MessageBox.Show("Update fail at address " + startIndex.ToString());
                    writeAppCmdResp.state = cmdRespState.done;
                    mCmdResp.ReleaseMutex();
                    firmwarePara.m_bIsUpgrading = false;
                    fsSource.Close();
                    return;
                }
            }

            fsSource.Close();

            writeAppCmdResp.state = cmdRespState.done;


            // After the last block the unit is told to start the application; the result of that
            // response is not checked.
            jumpAppCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_JUMP_APP;

            jumpAppCmdResp.state = cmdRespState.inProgress;
            try
            {
                packet txPacket = sendJumpApp();
                jumpAppCmdResp.transmittedPackets.Enqueue(txPacket);

            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                mCmdResp.ReleaseMutex();
                firmwarePara.m_bIsUpgrading = false;
                return;
            }
            jumpAppCmdResp.waitResponsePacket(CMD_RESP_TIMOUT_MS);

            jumpAppCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();
            firmwarePara.m_bIsUpgrading = false;

        }
        /// <summary>
        /// Reads seg_length bytes starting at start_addr from the unit's application area and
        /// writes them to outFileName. It uses the same loader entry and reconnect sequence as
        /// writeAppCmdRespProc. It then requests blocks of up to 240 bytes, each answered before
        /// the next, and finally jumps back to the application.
        /// </summary>
        public void readAppCmdRespProc(object fw)
        {
            IMU_View.FWUpgrade firmwarePara = fw as IMU_View.FWUpgrade;
            firmwarePara.m_bIsUpgrading = true;
            mCmdResp.WaitOne();

            jumpIapCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_JUMP_IAP;

            jumpIapCmdResp.state = cmdRespState.inProgress;
            try
            {
                packet txPacket = sendJumpIap();
                jumpIapCmdResp.transmittedPackets.Enqueue(txPacket);

            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                mCmdResp.ReleaseMutex();
                firmwarePara.m_bIsUpgrading = false;
                return;
            }
            jumpIapCmdResp.waitResponsePacket(CMD_RESP_TIMOUT_MS);

            jumpIapCmdResp.state = cmdRespState.done;



            Thread.Sleep(1000);

            navComm.navViewCommSerialDisconnect();
            this.autoBaudCmdRespProc();



            if (!autoBaudCmdResp.success)
            {
                firmwarePara.errorMessage = "Connect Bootloader Fail";
                firmwarePara.m_bIsUpgrading = false;
                mCmdResp.ReleaseMutex();
                return;
            }



            int MAX_WORDS_TO_READ = 240;
            int startAddr = firmwarePara.start_addr;
            Int32 len = firmwarePara.seg_length;
            // endIndex is one past the last address. A zero length skips the loop, creates an
            // empty file and goes straight to the jump back.
            Int32 endIndex = startAddr + len;
            int numBlock = 0;
            byte[] appData;
            ArrayList allBytes = new ArrayList();
            Int32 waitTimeoutMs;
            String fileName = firmwarePara.outFileName;





            readAppCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_READ_APP;
            readAppCmdResp.state = cmdRespState.inProgress;
            while (startAddr < endIndex)
            {
                // The longer first wait applies only when the segment starts at address 0.
                if (startAddr == 0)
                {
                    waitTimeoutMs = 3 * CMD_RESP_TIMOUT_MS;
                }
                else
                {
                    waitTimeoutMs = CMD_RESP_TIMOUT_MS;
                }

                // For example, start 1000 with length 600 gives requests of 240, 240 and 120 bytes
                // at 1000, 1240 and 1480.
                numBlock = (endIndex - startAddr) > MAX_WORDS_TO_READ ? MAX_WORDS_TO_READ : (endIndex - startAddr);
                try
                {
                    packet p = sendReadAppPacket((byte)numBlock, (UInt32)startAddr);
                    readAppCmdResp.transmittedPackets.Enqueue(p);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.ToString());
                    mCmdResp.ReleaseMutex();
                    firmwarePara.m_bIsUpgrading = false;
                    return;
                }
                if (readAppCmdResp.waitResponsePacket(waitTimeoutMs))
                {
                    appData = readAppCmdResp.getReadDataFromPacket();
                    // Each block's bytes are kept in request order for the final file write.
                    allBytes.Add(appData);

                    startAddr += numBlock;
                    // Progress is relative to the segment: 40 percent after the first block in the
                    // example of 600 bytes.
                    firmwarePara.percent = (Int32)(((startAddr - firmwarePara.start_addr) * 100) / (len));
                }
                else
                {
                    firmwarePara.errorMessage = "Read fail at address " + startAddr.ToString();

                    System.Windows.Forms.MessageBox.Show("Read fail at address " + startAddr.ToString());
                    mCmdResp.ReleaseMutex();
                    firmwarePara.m_bIsUpgrading = false;
                    return;
                }
            }

            try
            {
                // FileMode.CreateNew throws IOException when the file already exists. The
                // exception is only traced, and the procedure still jumps back to the application.
                FileStream fsDest = new FileStream(fileName, FileMode.CreateNew);
                foreach (byte[] buffer in allBytes)
                {
                    fsDest.Write(buffer, 0, buffer.Length);


                }
                fsDest.Close();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());

            }

            readAppCmdResp.state = cmdRespState.done;


            jumpAppCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_JUMP_APP;

            jumpAppCmdResp.state = cmdRespState.inProgress;
            try
            {
                packet txPacket = sendJumpApp();
                jumpAppCmdResp.transmittedPackets.Enqueue(txPacket);

            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                mCmdResp.ReleaseMutex();
                firmwarePara.m_bIsUpgrading = false;
                return;
            }
            jumpAppCmdResp.waitResponsePacket(CMD_RESP_TIMOUT_MS);

            jumpAppCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();
            firmwarePara.m_bIsUpgrading = false;

        }
        /// <summary>
        /// Checks the link with a ping; the caller reads pingCmdResp.success afterwards.
        /// </summary>
        public void pingCmdRespProc()
        {
            pingCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_PING;

            mCmdResp.WaitOne();
            pingCmdResp.state = cmdRespState.inProgress;
            try
            {
                packet txPacket = sendPing();
                pingCmdResp.transmittedPackets.Enqueue(txPacket);

            }
            catch
            { }
            pingCmdResp.waitResponsePacket(CMD_RESP_TIMOUT_MS);

            pingCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();
        }

        /// <summary>
        /// Unlike jumpAppCmdRespProc, the expected type is set after taking the mutex. It equals
        /// the requested type, so only that packet satisfies the wait.
        /// </summary>
        public void getPacketCmdRespProc()
        {
            mCmdResp.WaitOne();
            getPacketCmdResp.nextPacketExpectedType = getPacketCmdResp.userInput.getPacketType;

            getPacketCmdResp.state = cmdRespState.inProgress;
            try
            {
                packet txPacket = sendGetPacket(getPacketCmdResp.userInput.getPacketType);
                getPacketCmdResp.transmittedPackets.Enqueue(txPacket);

            }
            catch
            { }
            getPacketCmdResp.waitResponsePacket(CMD_RESP_TIMOUT_MS);

            getPacketCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();
        }

        /// <summary>
        /// Uses the default CMD_RESP_TIMOUT_MS wait.
        /// </summary>
        public void echoCmdRespProc()
        {
            mCmdResp.WaitOne();
            echoCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_ECHO;


            echoCmdResp.state = cmdRespState.inProgress;
            try
            {
                packet txPacket = sendEcho(echoCmdResp.userInput.echoData);
                echoCmdResp.transmittedPackets.Enqueue(txPacket);

            }
            catch
            { }
            echoCmdResp.waitResponsePacket();

            echoCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();
        }

        /// <summary>
        /// Sends the get, set, read or write fields request named by userInput.cmdPacketType. Any
        /// other type sends nothing, and the wait then times out with success false. A send
        /// exception marks the command done and failed and releases the mutex.
        /// </summary>
        public void fieldsCmdRespProc()
        {
            mCmdResp.WaitOne();
            fieldsCmdResp.nextPacketExpectedType = fieldsCmdResp.userInput.cmdPacketType;

            fieldsCmdResp.state = cmdRespState.inProgress;
            try
            {
                packet txPacket;
                switch (fieldsCmdResp.userInput.cmdPacketType)
                {
                    case garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS:
                        txPacket = sendGetFieldsPacket(fieldsCmdResp.userInput);
                        fieldsCmdResp.transmittedPackets.Enqueue(txPacket);
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS:
                        txPacket = sendSetFieldsPacket(fieldsCmdResp.userInput);
                        fieldsCmdResp.transmittedPackets.Enqueue(txPacket);
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS:
                        txPacket = sendReadFieldsPacket(fieldsCmdResp.userInput);
                        fieldsCmdResp.transmittedPackets.Enqueue(txPacket);
                        break;
                    case garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS:
                        txPacket = sendWriteFieldsPacket(fieldsCmdResp.userInput);
                        fieldsCmdResp.transmittedPackets.Enqueue(txPacket);
                        break;

                }
            }
            catch
            {
                fieldsCmdResp.success = false;
                fieldsCmdResp.state = cmdRespState.done;
                mCmdResp.ReleaseMutex();
                return;
            }
            // When the first wait ends false and rxPacketStatus reads error, one more wait of the
            // same length follows, and its result replaces success. A timeout with any other
            // status gets no second wait.
            if (!fieldsCmdResp.waitResponsePacket() && fieldsCmdResp.rxPacketStatus == cmdRespRxPacketEnum.error)
            {
                fieldsCmdResp.waitResponsePacket();
            }

            fieldsCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();
        }

        /// <summary>
        /// Finds a baud at which the unit answers a ping. It first pings at the current baud; if
        /// that fails, it reconnects at each baudSelection rate in order and pings again, skipping
        /// rates where connecting throws. With the unit at the second of three rates, the waiting
        /// is two timed-out pings (current baud, first rate) and a good one at the second, about 4
        /// s. After an answer it asks for the identity packet, three configuration fields and the
        /// version packet, and keeps the get-fields result as the final success.
        /// </summary>
        public void autoBaudCmdRespProc()
        {
            int priorBaud = navComm.baudRate;

            int numBaudRates = baudSelection.Length;
            int baudIdx = 0;

            try
            {
                // WaitOne is wrapped so that an AbandonedMutexException, which still grants
                // ownership, does not stop the procedure.
                mCmdResp.WaitOne();
            }
            catch
            { }

            autoBaudCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_PING;

            autoBaudCmdResp.state = cmdRespState.inProgress;

            autoBaudCmdResp.currentBaud = navComm.baudRate;            
            autoBaudCmdResp.success = false;
            try
            {

                // The first ping is not added to transmittedPackets. A send failure here only
                // means the wait times out and the search begins.
                packet p = sendPing();

            }
            catch
            {
                

            }

            autoBaudCmdResp.waitResponsePacket();

            while (!autoBaudCmdResp.success && baudIdx < numBaudRates)
            {
                autoBaudCmdResp.currentBaud = baudSelection[baudIdx];
                baudIdx++;

                try
                {
                    navComm.navViewCommSerialDisconnect();

                    navComm.navViewCommSerialConnect(autoBaudCmdResp.currentBaud);
                    packet p = sendPing();
                }
                catch
                {
                    continue;
                }
                autoBaudCmdResp.waitResponsePacket();
            }
            if (autoBaudCmdResp.success)
            {
                // send additional check, should get identification and configuration fields packet if this is nav42x unit
                autoBaudCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_ID;

                // Each follow-up wait overwrites success; the identity result is discarded once
                // the get-fields wait runs.
                sendGetPacket(garvezaPacketEnum.GARVEZA_PACKET_ID);
                // success if does not time out
                autoBaudCmdResp.waitResponsePacket();

                fieldsUserInputData userInput = new fieldsUserInputData();
                int idx = 0;
                userInput.fields[idx++].type = configFieldsEnum.packetRateDivider;
                userInput.fields[idx++].type = configFieldsEnum.contPacketType;
                userInput.fields[idx++].type = configFieldsEnum.productConfiguration;
                userInput.numFieldsUsed = (byte)idx;

                autoBaudCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS;

                sendGetFieldsPacket(userInput);
                // success if does not time out
                autoBaudCmdResp.waitResponsePacket();

                // success is taken from the get-fields wait and restored after the version wait,
                // so an unanswered version request does not turn a found unit into a failure.
                bool tempSuccess = autoBaudCmdResp.success;

                autoBaudCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_VERSION;

                sendGetPacket(garvezaPacketEnum.GARVEZA_PACKET_VERSION);
                // success if does not time out
                autoBaudCmdResp.waitResponsePacket();

                // resets auto baud cmd resp success field
                autoBaudCmdResp.success = tempSuccess;
            }

            // On failure, or when the caller only wants detection, the port goes back to the baud
            // in use on entry. Otherwise the link stays at the rate that answered.
            if ((!autoBaudCmdResp.success) || autoBaudCmdResp.userInput.autoBaudSource == navViewApp.autoBaudCmdResponse.autoBaudSourceEnum.eAutoBaudSource_portDialogDetect)
            {
                try
                {
                    navComm.navViewCommSerialDisconnect();

                    navComm.navViewCommSerialConnect(priorBaud);

                }
                catch
                { }
            }

            autoBaudCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();
        }

        /// <summary>
        /// Runs one calibration action chosen by userInput.state. The first response is awaited on
        /// arEvent directly, so an error status can set receivedError. Leveling and
        /// auto-terminating alignment have two parts: after the first acknowledgement, state
        /// becomes part1Done and a second, long wait follows for the result packet. userInput.state
        /// is overwritten with cancel, levelingTimeout or autoAlignTimeout when the second part
        /// fails, so callers read it together with success.
        /// </summary>
        public void calibCmdRespProc()
        {
            mCmdResp.WaitOne();

            // Before a magnetic alignment, the current type and rate are saved in
            // bakup_packetTypeAndRate and output is switched to angle1 at divider_20Hz. This
            // method never restores them.
            if (calibCmdResp.userInput.state == MagAlignStateEnum.start || calibCmdResp.userInput.state == MagAlignStateEnum.startWithAutoTerminate)
            {
                // The set-fields request that follows is sent without waiting for its own
                // acknowledgement, and the expected type is switched to the calibration type right
                // after.
                calibCmdResp.bakup_packetTypeAndRate = bakupPacketTypeAndRate();

                fieldsUserInputData userInput = new fieldsUserInputData();
                userInput.fields[0].type = configFieldsEnum.contPacketType;
                userInput.fields[0].data = (UInt16)garvezaPacketEnum.GARVEZA_PACKET_ANGLE1;
                userInput.fields[1].type = configFieldsEnum.packetRateDivider;
                userInput.fields[1].data = (UInt16)packetRateDividerEnum.divider_20Hz;
                userInput.numFieldsUsed = 2;

                calibCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;

                try
                {
                    sendSetFieldsPacket(userInput);
                }

                catch
                {
                }
            }


            // startLeveling, start, startWithAutoTerminate and save expect a calibrate response,
            // and stop expects the parameters packet. Any other state leaves the expected type as
            // it was and sends nothing, so the wait times out.
            switch (calibCmdResp.userInput.state)
            {
                case MagAlignStateEnum.startLeveling:
                case MagAlignStateEnum.start:
                case MagAlignStateEnum.startWithAutoTerminate:
                case MagAlignStateEnum.save:
                    calibCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE;
                    break;
                case MagAlignStateEnum.stop:
                    calibCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE_PARAMS;
                    break;
            }

            calibCmdResp.state = cmdRespState.inProgress;
            try
            {
                switch (calibCmdResp.userInput.state)
                {
                    case MagAlignStateEnum.startLeveling:
                        {
                            packet txPacket = sendCalibRequestPacket(calibrationRequestEnum.beginLeveling);
                            calibCmdResp.transmittedPackets.Enqueue(txPacket);
                            break;
                        }
                    case MagAlignStateEnum.start:
                        {
                            packet txPacket = sendCalibRequestPacket(calibrationRequestEnum.beginMagAlign);
                            calibCmdResp.transmittedPackets.Enqueue(txPacket);
                            break;
                        }
                    case MagAlignStateEnum.startWithAutoTerminate:
                        {
                            packet txPacket = sendCalibRequestPacket(calibrationRequestEnum.beginMagAlignAutoEnd);
                            calibCmdResp.transmittedPackets.Enqueue(txPacket);
                            break;
                        }
                    case MagAlignStateEnum.save:
                        {
                            packet txPacket = sendCalibRequestPacket(calibrationRequestEnum.writeMagAlign);
                            calibCmdResp.transmittedPackets.Enqueue(txPacket);
                            break;
                        }
                    case MagAlignStateEnum.stop:
                        {
                            packet txPacket = sendCalibRequestPacket(calibrationRequestEnum.endMagAlign);
                            calibCmdResp.transmittedPackets.Enqueue(txPacket);
                            break;
                        }
                }
            }
            catch (Exception)
            {
                // A send failure marks the command done, but the wait that follows still runs and
                // sets success again.
                calibCmdResp.success = false;
                calibCmdResp.state = cmdRespState.done;
            }

            // wait on response
            if (calibCmdResp.arEvent.WaitOne(CMD_RESP_TIMOUT_MS, false))
            {
                if (calibCmdResp.rxPacketStatus == cmdRespRxPacketEnum.good)
                {
                    switch (calibCmdResp.userInput.state)
                    {
                        case MagAlignStateEnum.startLeveling:
                            calibCmdResp.success = true;
                            calibCmdResp.state = cmdRespState.part1Done;
                            // The leveling result packet is awaited for up to 42 s. A bad status
                            // becomes cancel and a timeout becomes levelingTimeout, with success
                            // false in both cases.
                            calibCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE_PARAMS1;
                            if (calibCmdResp.arEvent.WaitOne(LEVELING_AUTO_TERMINATE_TIMEOUT_MS, false))
                            {
                                if (calibCmdResp.rxPacketStatus == cmdRespRxPacketEnum.good)
                                {
                                    calibCmdResp.success = true;
                                }
                                else
                                {
                                    calibCmdResp.success = false;
                                    calibCmdResp.userInput.state = MagAlignStateEnum.cancel;
                                }
                            }
                            else
                            {
                                calibCmdResp.success = false;
                                calibCmdResp.userInput.state = MagAlignStateEnum.levelingTimeout;
                            }
                            break;
                        case MagAlignStateEnum.startWithAutoTerminate:
                            calibCmdResp.success = true;
                            calibCmdResp.state = cmdRespState.part1Done;
                            // For auto-terminating alignment, the final parameters packet is
                            // awaited for up to 120 s. On a bad status or a timeout, an end
                            // request is sent to stop the alignment on the unit. success then
                            // reflects that request's wait, so it can be true while
                            // userInput.state reports cancel or autoAlignTimeout.
                            calibCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE_PARAMS;
                            if (calibCmdResp.arEvent.WaitOne(MAG_ALIGN_AUTO_TERMINATE_TIMEOUT_MS, false))
                            {
                                if (calibCmdResp.rxPacketStatus == cmdRespRxPacketEnum.good)
                                {
                                    calibCmdResp.success = true;
                                }
                                else
                                {
                                    // send cancel to the unit
                                    calibCmdResp.userInput.state = MagAlignStateEnum.cancel;
                                    calibCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE_PARAMS;
                                    packet txPacket = sendCalibRequestPacket(calibrationRequestEnum.endMagAlign);
                                    calibCmdResp.transmittedPackets.Enqueue(txPacket);
                                    calibCmdResp.waitResponsePacket();
                                }
                            }
                            else
                            {
                                // send cancel to the unit
                                calibCmdResp.userInput.state = MagAlignStateEnum.autoAlignTimeout;
                                calibCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE_PARAMS;
                                packet txPacket = sendCalibRequestPacket(calibrationRequestEnum.endMagAlign);
                                calibCmdResp.transmittedPackets.Enqueue(txPacket);
                                calibCmdResp.waitResponsePacket();
                            }
                            break;
                        default:
                            // start, save and stop need only the first response.
                            calibCmdResp.success = true;
                            break;
                    }
                }
                else
                {
                    // A signal with a status other than good marks receivedError; a timeout only
                    // clears success.
                    calibCmdResp.receivedError = true;
                    calibCmdResp.success = false;
                }
            }
            else
            {
                calibCmdResp.success = false;
            }

            calibCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();
        }

        /// <summary>
        /// Sends an algorithm reset when resetPacketType asks for it, and a software reset for any
        /// other value, then waits for the acknowledgement. Afterwards it marks the unit
        /// disconnected, whatever the wait returned. It then sleeps WAIT_SW_RESET_TIME_MS while
        /// still holding the mutex.
        /// </summary>
        public void resetCmdRespProc()
        {
            mCmdResp.WaitOne();


            resetCmdResp.state = cmdRespState.inProgress;
            resetCmdResp.nextPacketExpectedType = resetCmdResp.userInput.resetPacketType;
            try
            {
                packet txPacket;

                if (resetCmdResp.userInput.resetPacketType == garvezaPacketEnum.GARVEZA_PACKET_ALG_RESET)
                {
                    txPacket = sendAlgReset();
                }
                else
                {
                    txPacket = sendSwReset();
                }

                resetCmdResp.transmittedPackets.Enqueue(txPacket);

            }
            catch
            { }
            resetCmdResp.waitResponsePacket(CMD_RESP_TIMOUT_MS);

            resetCmdResp.state = cmdRespState.done;

            unitInfo.connected = false;

            // wait for restart to complete
            Thread.Sleep(WAIT_SW_RESET_TIME_MS);

            mCmdResp.ReleaseMutex();
        }


        #region Read factory command procs
        /// <summary>
        /// Resets the read-factory event before changing the expected type, so a signal left over
        /// from the previous step cannot satisfy the next wait. Both happen while m_MutexReadCfg is
        /// held.
        /// </summary>
        private void SetReadFactoryCmdExpectedType(garvezaPacketEnum packetType)
        {
            m_MutexReadCfg.WaitOne();
            readFactoryCmdResp.arEvent.Reset();
            readFactoryCmdResp.nextPacketExpectedType = packetType;
            m_MutexReadCfg.ReleaseMutex();
        }


        // read factory data
        public void readFactoryCmdRespProc()
        {
            // Reads the unit's identity, product configuration, configuration fields, calibration
            // tables and misalignment into myNavCfg and myCaliTable, in eight steps guarded by
            // readStep. Each step runs only when the one before set readStep to its value. A
            // failed wait leaves readStep where it was, so later steps are skipped; the method
            // still finishes with state done, and success reflects the last wait made. A send
            // exception instead ends the method through exitWhileFailed, and the chain starts from
            // whatever readStep holds, which Reset sets to pre_start.
            readFactoryCmdResp.myNavCfg = new GARVEZA.NavView.Config.Nav42xConfig();


            mCmdResp.WaitOne();

            readFactoryCmdResp.state = cmdRespState.inProgress;

            #region step 1 Read default packet rate and set packet rate as Quiet
            // Step 1 saves the current divider in userInput.fields[0].data for step 8, then sets
            // the divider to Quiet before the bulk reads. If the get-fields reply carries no
            // divider field, 0 is saved and later sent back.
            SetReadFactoryCmdExpectedType(garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS);
            fieldsUserInputData userInput = new fieldsUserInputData();
            userInput.fields[0].type = configFieldsEnum.packetRateDivider;
            userInput.numFieldsUsed = 1;

            try
            {
                sendGetFieldsPacket(userInput);
            }
            catch
            {
                readFactoryCmdResp.exitWhileFailed();
                mCmdResp.ReleaseMutex();
                return;
            }


            if (readFactoryCmdResp.waitResponsePacket())
            {
                userInput.fields[0].data = readFactoryCmdResp.getPacketRateFromRxPacket();

                fieldsUserInputData tempFieldsInput = new fieldsUserInputData();
                tempFieldsInput.fields[0].type = configFieldsEnum.packetRateDivider;
                tempFieldsInput.fields[0].data = (UInt16)navViewLib.packetRateStringToEnum("Quiet");
                tempFieldsInput.numFieldsUsed = 1;

                SetReadFactoryCmdExpectedType(garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS);
                try
                {
                    sendSetFieldsPacket(tempFieldsInput);
                }
                catch
                {
                    readFactoryCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }
                if (readFactoryCmdResp.waitResponsePacket())
                {
                    readFactoryCmdResp.readStep = readFactoryStepEnum.getID;
                }
            }
            #endregion

            #region step 2 Read SN
            if (readFactoryCmdResp.readStep == readFactoryStepEnum.getID)
            {
                SetReadFactoryCmdExpectedType(garvezaPacketEnum.GARVEZA_PACKET_ID);
                try
                {
                    sendGetPacket((garvezaPacketEnum)garvezaPacketEnum.GARVEZA_PACKET_ID);
                }
                catch
                {
                    readFactoryCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }
                if (readFactoryCmdResp.waitResponsePacket())
                {
                    String[] idStrings;
                    readFactoryCmdResp.getIDfromRxPacket(out idStrings);
                    readFactoryCmdResp.myNavCfg.SerialNumber = idStrings[0];
                    String sn = readFactoryCmdResp.myNavCfg.SerialNumber;

                    Int32 iSn = 0;
                    try
                    {
                        iSn = Convert.ToInt32(sn);

                    }
                    catch (Exception)
                    {
                        // A serial number that does not parse is treated as having nine or more
                        // digits and padded to ten.
                        iSn = 100000000;//8 zero as default
                    }

                    // Padding: "1234" becomes "00001234". Values of 123456789 and above pad to ten
                    // digits, so "123456789" becomes "0123456789".
                    if (iSn >= 100000000)
                    {
                        sn = sn.PadLeft(10, '0');
                    }
                    else
                    {
                        sn = sn.PadLeft(8, '0');
                    }

                    readFactoryCmdResp.myNavCfg.SerialNumber = sn;
                    readFactoryCmdResp.myNavCfg.ModelVersion = idStrings[1];
                    readFactoryCmdResp.myNavCfg.FirmwareVersion = idStrings[2];
                    readFactoryCmdResp.readStep = readFactoryStepEnum.getProductCfgField;
                }
            }
            #endregion

            #region step 3 Read ProductCfgFiled
            if (readFactoryCmdResp.readStep == readFactoryStepEnum.getProductCfgField)
            {
                SetReadFactoryCmdExpectedType(garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM);
                try
                {
                    // The one word at 1820 is decoded as the product configuration word, and the
                    // new calTableInfo is built from the result.
                    sendReadEepromPacket(1820, 1);
                }
                catch
                {
                    readFactoryCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }
                if (readFactoryCmdResp.waitResponsePacket())
                {
                    UInt16[] bytes = readFactoryCmdResp.getEepromData(1820, 1);
                    productConfigFields tempProductCfgFields = new productConfigFields();
                    tempProductCfgFields.setProductConfigWord(bytes[0]);

                    readFactoryCmdResp.myNavCfg.ProductCfgField = tempProductCfgFields;
                    readFactoryCmdResp.myNavCfg.MagsPresent = tempProductCfgFields.hasMags;
                    // Whether filter clocks exist is derived from the architecture, the same test
                    // getCfgFieldsFromUserInput uses when writing.
                    readFactoryCmdResp.myNavCfg.FilterClocksPresent = Garveza.packetLib.fieldFunctions.filterClockPresentPerArch(tempProductCfgFields.architecture);
                    readFactoryCmdResp.myCaliTable = new calTableInfo(readFactoryCmdResp.myNavCfg.productCfgFields);
                    readFactoryCmdResp.readStep = readFactoryStepEnum.getUnitDefaultCfgFields;
                }
            }
            #endregion

            #region step 4 Read Configuation fields 
            if (readFactoryCmdResp.readStep == readFactoryStepEnum.getUnitDefaultCfgFields)
            {
                SetReadFactoryCmdExpectedType(garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS);
                fieldsUserInputData tempFieldsInput = new fieldsUserInputData();
                // Reads the 39 fields listed by setReadCfgFieldsData in one request.
                readFactoryCmdResp.setReadCfgFieldsData(tempFieldsInput);
                try
                {
                    sendReadFieldsPacket(tempFieldsInput);
                }
                catch
                {
                    readFactoryCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }
                if (readFactoryCmdResp.waitResponsePacket())
                {
                    readFactoryCmdResp.getUnitDefaultCfgFields();
                    readFactoryCmdResp.readStep = readFactoryStepEnum.getCaliTableIndex;
                }
            }
            #endregion

            #region step 5 Read Table data
            if (readFactoryCmdResp.readStep == readFactoryStepEnum.getCaliTableIndex)
            {
                SetReadFactoryCmdExpectedType(garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM);
                try
                {
                    // Sixteen words at 322 give the table A index and eight words at 2048 the
                    // table B index. A missing first reply leaves table A's index unset but does
                    // not stop the second read; only the second reply decides whether step 6 runs.
                    sendReadEepromPacket(322, 16);
                }
                catch
                {
                    readFactoryCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }
                if (readFactoryCmdResp.waitResponsePacket())
                {

                    readFactoryCmdResp.myCaliTable.setTableAInfo(readFactoryCmdResp.getEepromData(322, 16));
                }
                try
                {
                    sendReadEepromPacket(2048, 8);
                }
                catch
                {
                    readFactoryCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }
                if (readFactoryCmdResp.waitResponsePacket())
                {
                    readFactoryCmdResp.myCaliTable.setTableBInfo(readFactoryCmdResp.getEepromData(2048, 8));
                    readFactoryCmdResp.readStep = readFactoryStepEnum.getCaliTable;
                }
            }
            #endregion

            #region step 6 Read all cali data
            if (readFactoryCmdResp.readStep == readFactoryStepEnum.getCaliTable)
            {
                SetReadFactoryCmdExpectedType(garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM);

                // Each table is read in chunks of up to 20 words. A 45-word table at 400 is read
                // as 20 words at 400, 20 at 420 and 5 at 440, copied in order into currentTable,
                // which is sized to the table length.
                for (Int32 i = 0; i < readFactoryCmdResp.myCaliTable.allCalTableAInfo.Length; i++)
                {
                    UInt16 eepromStart = readFactoryCmdResp.myCaliTable.allCalTableAInfo[i].tableStartAddress;
                    UInt16 eepromEnd = (UInt16)(eepromStart + readFactoryCmdResp.myCaliTable.allCalTableAInfo[i].tableLength - 1);

                    Int32 length = 20;

                    UInt16[] currentTable = new UInt16[readFactoryCmdResp.myCaliTable.allCalTableAInfo[i].tableLength];
                    Int32 startIndex = 0;
                    while (eepromStart <= eepromEnd)
                    {
                        if ((Int32)eepromStart + length > eepromEnd)
                        {
                            // The last chunk is shortened to end exactly on eepromEnd. The check
                            // that follows is then always met, so every pass sends a request.
                            length = (byte)(eepromEnd - eepromStart + 1);
                        }

                        if (eepromStart <= (eepromEnd - length + 1))
                        {
                            try
                            {
                                sendReadEepromPacket((UInt32)eepromStart, (byte)length);
                            }
                            catch
                            {
                                readFactoryCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }

                            if (readFactoryCmdResp.waitResponsePacket())
                            {
                                UInt16[] tempTable = readFactoryCmdResp.getEepromData((UInt16)eepromStart, (Byte)length);

                                Array.Copy(tempTable, 0, currentTable, startIndex, tempTable.Length);
                                startIndex += (Int32)tempTable.Length;

                                eepromStart += (UInt16)length;
                            }
                            else
                            {
                                // An unanswered chunk releases the mutex and returns without
                                // setting state to done; success is false from the wait.
                                mCmdResp.ReleaseMutex();
                                return;
                            }
                        }
                    }

                    readFactoryCmdResp.myCaliTable.setRawTableAData(i, currentTable, currentTable.Length);// RAW table length can differ from the temperature table length
                }

                // Table B entries are read the same way.
                for (Int32 i = 0; i < readFactoryCmdResp.myCaliTable.allCalTableBInfo.Length; i++)
                {
                    UInt16 eepromStart = readFactoryCmdResp.myCaliTable.allCalTableBInfo[i].tableStartAddress;
                    UInt16 eepromEnd = (UInt16)(eepromStart + readFactoryCmdResp.myCaliTable.allCalTableBInfo[i].tableLength - 1);

                    Int32 length = 20;

                    UInt16[] currentTable = new UInt16[readFactoryCmdResp.myCaliTable.allCalTableBInfo[i].tableLength];
                    Int32 startIndex = 0;
                    while (eepromStart <= eepromEnd)
                    {
                        if ((Int32)eepromStart + length > eepromEnd)
                        {
                            length = (byte)(eepromEnd - eepromStart + 1);
                        }

                        if (eepromStart <= (eepromEnd - length + 1))
                        {
                            try
                            {
                                sendReadEepromPacket((UInt32)eepromStart, (byte)length);
                            }
                            catch
                            {
                                readFactoryCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }

                            if (readFactoryCmdResp.waitResponsePacket())
                            {
                                UInt16[] tempTable = readFactoryCmdResp.getEepromData((UInt16)eepromStart, (Byte)length);

                                Array.Copy(tempTable, 0, currentTable, startIndex, tempTable.Length);
                                startIndex += (Int32)tempTable.Length;

                                eepromStart += (UInt16)length;
                            }
                            else
                            {
                                mCmdResp.ReleaseMutex();
                                return;
                            }
                        }
                    }

                    readFactoryCmdResp.myCaliTable.setRawTableBData(i, currentTable, currentTable.Length);// RAW table length can differ from the temperature table length
                }

                // Conversion runs only once all raw tables are in place.
                readFactoryCmdResp.convertCaliTable();

                readFactoryCmdResp.readStep = readFactoryStepEnum.getMisalign;
            }
            #endregion

            #region step 7 Read installation matrix

            if (readFactoryCmdResp.readStep == readFactoryStepEnum.getMisalign)
            {
                SetReadFactoryCmdExpectedType(garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM);

                try
                {
                    // The 36 words at 1778 are the misalignment data. loadCaliDataCmdRespProc
                    // writes the same range back in two 18-word packets.
                    sendReadEepromPacket(1778, 36);
                }
                catch
                {
                    readFactoryCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }
                if (readFactoryCmdResp.waitResponsePacket())
                {
                    UInt16[] misalignData = readFactoryCmdResp.getEepromData(1778, 36);
                    readFactoryCmdResp.myNavCfg.Misalginment = new misalign();
                    readFactoryCmdResp.myNavCfg.Misalginment.setMisalignData(misalignData);

                    readFactoryCmdResp.readStep = readFactoryStepEnum.end;
                }
            }
            #endregion
            
            #region step 8 Restore packet rate
            if (readFactoryCmdResp.readStep == readFactoryStepEnum.end)
            {
                fieldsUserInputData tempFieldsInput = new fieldsUserInputData();
                tempFieldsInput.fields[0].type = configFieldsEnum.packetRateDivider;
                // Sends back the divider saved in step 1. The reply is awaited but not checked.
                tempFieldsInput.fields[0].data = userInput.fields[0].data; ;
                tempFieldsInput.numFieldsUsed = 1;

                SetReadFactoryCmdExpectedType(garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS);
                try
                {
                    sendSetFieldsPacket(tempFieldsInput);
                }
                catch
                {
                    readFactoryCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }
                // do not wait for ack, take what we can
                readFactoryCmdResp.waitResponsePacket();
            }
            #endregion

            readFactoryCmdResp.state = cmdRespState.done;


            mCmdResp.ReleaseMutex();

        }
        #endregion

        #region Load Factory cmd procs
        /// <summary>
        /// Dispatches on userInput.trigger. The read trigger runs readFactoryCmdRespProc, which
        /// re-enters mCmdResp on this thread, and copies its success. The load triggers run a
        /// chain: clear or unlock the EEPROM, write serial number and model, write the product
        /// configuration word, write the configuration fields and any extra fields, then lock. The
        /// None trigger does nothing but still marks the command done.
        /// </summary>
        public void loadFactoryCmdRespProc()
        {
            mCmdResp.WaitOne();

            loadFactoryCmdResp.state = cmdRespState.inProgress;

            switch (loadFactoryCmdResp.userInput.trigger)
            {
                case FactoryLoadForm.loadFactoryCmdRespSource.ReadButtonTrigger:
                    // keyed off of loadFactoryCmdResp.userInput to decide what to do
                    readFactoryCmdResp.cmdSource = FactoryReadForm.readFactoryCmdRespSource.ReadButtonOfAdvancedLoadForm;
                    readFactoryCmdRespProc();
                    loadFactoryCmdResp.success = readFactoryCmdResp.success;
                    break;
                case FactoryLoadForm.loadFactoryCmdRespSource.BasicLoadButtonTrigger:
                case FactoryLoadForm.loadFactoryCmdRespSource.LoadButtonTrigger:
                    {


                        // The load chain always begins at clearEeprom. setSerialNumAndClearEeprom
                        // then decides between erasing everything, where the clear procedure
                        // unlocks on its own, and only unlocking.
                        loadFactoryCmdResp.loadStep = loadFactoryStepEnum.clearEeprom;

                        if (loadFactoryCmdResp.loadStep == loadFactoryStepEnum.clearEeprom)
                        {
                            if (loadFactoryCmdResp.userInput.setSerialNumAndClearEeprom)
                            {
                                eepromClearCmdRespProc();

                                if (!eepromClearCmdResp.success)
                                {
                                    loadFactoryCmdResp.exitWhileFailed();
                                    mCmdResp.ReleaseMutex();
                                    return;
                                }

                                // The nested procedures leave their response objects filled;
                                // resetting them stops their queues growing from one load to the
                                // next.
                                eepromClearCmdResp.Reset();
                                loadFactoryCmdResp.loadStep = loadFactoryStepEnum.writeSNandModel;
                            }
                            else
                                loadFactoryCmdResp.loadStep = loadFactoryStepEnum.unlockEeprom;
                        }


                        if (loadFactoryCmdResp.loadStep == loadFactoryStepEnum.unlockEeprom)
                        {
                            eepromLockOrUnlockCmdResp.lockOrUnlock = eepromLockOrUnlockEnum.eepromUnlock;
                            eepromLockOrUnlockCmdRespProcWrapper();

                            if (!eepromLockOrUnlockCmdResp.success)
                            {
                                loadFactoryCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }

                            eepromLockOrUnlockCmdResp.Reset();
                            loadFactoryCmdResp.loadStep = loadFactoryStepEnum.writeSNandModel;
                        }

                        if (loadFactoryCmdResp.loadStep == loadFactoryStepEnum.writeSNandModel)
                        {
                            UInt16[] writeWords;
                            UInt16 snModelWordsStartAddress;
                            try
                            {
                                // With the flag set, serial "100000" and model "AB" give five
                                // words at 256: 0x86A0, 0x0001, 0x0041, 0x0042, 0. Without the
                                // flag, only the three model words are written, starting at
                                // 0x0102.
                                UInt16[] snWords = loadFactoryCmdResp.getSNwordsFromString(loadFactoryCmdResp.userInput.serialNumber);

                                UInt16[] modelWords = loadFactoryCmdResp.getModelWordsFromString(loadFactoryCmdResp.userInput.configs.m_model);
                               
                                //check flag
                                if (!loadFactoryCmdResp.userInput.setSerialNumAndClearEeprom)
                                {
                                    writeWords = new UInt16[modelWords.Length];
                                    modelWords.CopyTo(writeWords, 0);
                                    snModelWordsStartAddress = 0x0102; // 256+2
                                }
                                else
                                {
                                    writeWords = new UInt16[snWords.Length + modelWords.Length];
                                    snWords.CopyTo(writeWords, 0);
                                    modelWords.CopyTo(writeWords, snWords.Length);
                                    snModelWordsStartAddress = 256;
                                }


                                loadFactoryCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_WRITE_EEPROM;
                            }
                            catch
                            {
                                loadFactoryCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }
                            

                            try
                            {
                                // The word count is cast to a byte. It is at most 66 words, since
                                // getModelWordsFromString caps the model at 63 characters.
                                sendWriteEepromPacket(snModelWordsStartAddress, (Byte)writeWords.Length, writeWords);
                            }
                            catch
                            {
                                loadFactoryCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }

                            // A failed acknowledgement leaves loadStep at writeSNandModel, so the
                            // remaining steps are skipped and success keeps the false value from
                            // this wait.
                            if (loadFactoryCmdResp.waitResponsePacket(navViewApp.CMD_RESP_TIMOUT_MS))
                            {
                                loadFactoryCmdResp.loadStep = loadFactoryStepEnum.writeProductCfg;
                            }
                        }

                        if (loadFactoryCmdResp.loadStep == loadFactoryStepEnum.writeProductCfg)
                        {
                            // The product configuration word goes to 1820, the address from which
                            // step 3 of the factory read takes it.
                            UInt16 newPRootCfg = loadFactoryCmdResp.userInput.configs.productCfgFields.getProductConfigWord();
                            loadFactoryCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_WRITE_EEPROM;

                            try
                            {
                                sendWriteEepromPacket((UInt16)1820, (Byte)1, new UInt16[] { newPRootCfg });
                            }
                            catch
                            {
                                loadFactoryCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }
                            if (loadFactoryCmdResp.waitResponsePacket())
                            {
                                loadFactoryCmdResp.loadStep = loadFactoryStepEnum.writeConfigFields;
                            }
                        }

                        if (loadFactoryCmdResp.loadStep == loadFactoryStepEnum.writeConfigFields)
                        {
                            Boolean hasAirData = fieldFunctions.airDataSupported(unitInfo.prodConfig);

                            Boolean hasMag2 = fieldFunctions.externalMagSupported(unitInfo.versionString);

                            // getCfgFieldsFromUserInput supplies both the standard list and, in
                            // extraFields, the unmatched ConfigFields ids for the second packet.
                            fieldsUserInputData cfgFields = loadFactoryCmdResp.getCfgFieldsFromUserInput();

                            loadFactoryCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS;
                            try
                            {
                                sendWriteFieldsPacket(cfgFields);
                            }
                            catch
                            {
                                loadFactoryCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }
                            if (!loadFactoryCmdResp.waitResponsePacket())
                            {
                                loadFactoryCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }

                            // Extra fields go in a second write packet, headed by the baud-rate
                            // entry held in attachedField.
                            if (cfgFields.extraFields != null && cfgFields.extraFields.Length != 0)
                            {
                                try
                                {
                                    sendWriteExtraFieldsPacket(cfgFields);
                                }
                                catch
                                {
                                    loadFactoryCmdResp.exitWhileFailed();
                                    mCmdResp.ReleaseMutex();
                                    return;
                                }
                                if (!loadFactoryCmdResp.waitResponsePacket())
                                {
                                    loadFactoryCmdResp.exitWhileFailed();
                                    mCmdResp.ReleaseMutex();
                                    return;
                                }
                            }

                            loadFactoryCmdResp.loadStep = loadFactoryStepEnum.lockEeprom;
                        }

                        if (loadFactoryCmdResp.loadStep == loadFactoryStepEnum.lockEeprom)
                        {
                            // The lock result is not checked; success is set true once the lock
                            // procedure returns.
                            eepromLockOrUnlockCmdResp.lockOrUnlock = eepromLockOrUnlockEnum.eepromLock;
                            eepromLockOrUnlockCmdRespProcWrapper();
                            eepromLockOrUnlockCmdResp.Reset();
                            loadFactoryCmdResp.success = true;
                            loadFactoryCmdResp.loadStep = loadFactoryStepEnum.end;
                        }
                    }
                    break;
                case FactoryLoadForm.loadFactoryCmdRespSource.None:
                    //Do nothing. UI is busy.
                    break;
            }

            loadFactoryCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();

        }
        #endregion

        #region load Cali Data cmd procs
        /// <summary>
        /// Only the btnLoadOnCaliSynthesisForm source does any work. Any other source just marks
        /// the command done without changing success.
        /// </summary>
        public void loadCaliDataCmdRespProc()
        {
            // The unlock result is not checked before writing. The steps then quiet the output,
            // write the index words at 322 and 2048, write every table in chunks of up to 20
            // words, write the misalignment data and lock again. A failed acknowledgement at the
            // Quiet or index step leaves loadStep behind, so later steps are skipped. A failed
            // chunk or misalignment write releases the mutex and returns without marking the
            // command done.
            mCmdResp.WaitOne();

            loadCaliDataCmdResp.state = cmdRespState.inProgress;
            loadCaliDataCmdResp.loadStep = loadCaliDataStepEnum.unlockEeprom;

            if (loadCaliDataCmdResp.userInput.cmdSource == loadCaliDataTrigger.btnLoadOnCaliSynthesisForm)
            {
                if (loadCaliDataCmdResp.loadStep == loadCaliDataStepEnum.unlockEeprom)
                {
                    eepromLockOrUnlockCmdResp.lockOrUnlock = eepromLockOrUnlockEnum.eepromUnlock;
                    eepromLockOrUnlockCmdRespProcWrapper();

                    eepromLockOrUnlockCmdResp.Reset();
                    loadCaliDataCmdResp.loadStep = loadCaliDataStepEnum.pre_start;
                }

                if (loadCaliDataCmdResp.loadStep == loadCaliDataStepEnum.pre_start)
                {
                    fieldsUserInputData userInput = new fieldsUserInputData();
                    userInput.fields[0].type = configFieldsEnum.packetRateDivider;
                    userInput.fields[0].data = (UInt16)navViewLib.packetRateStringToEnum("Quiet");
                    userInput.numFieldsUsed = 1;

                    loadCaliDataCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;
                    try
                    {
                        sendSetFieldsPacket(userInput);
                    }
                    catch
                    {
                        loadCaliDataCmdResp.exitWhileFailed();
                        mCmdResp.ReleaseMutex();
                        return;
                    }
                    if (loadCaliDataCmdResp.waitResponsePacket())
                    {
                        loadCaliDataCmdResp.loadStep = loadCaliDataStepEnum.writeCaliTableIndex;
                    }
                }

                if (loadCaliDataCmdResp.loadStep == loadCaliDataStepEnum.writeCaliTableIndex)
                {
                    UInt16[] indexAWords;
                    loadCaliDataCmdResp.userInput.myCalTable.getCalIndexAArray(out indexAWords);

                    UInt16[] indexBWords;
                    loadCaliDataCmdResp.userInput.myCalTable.getCalIndexBArray(out indexBWords);

                    loadCaliDataCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_WRITE_EEPROM;
                    try
                    {
                        sendWriteEepromPacket((UInt16)322, (Byte)indexAWords.Length, indexAWords);
                    }
                    catch
                    {
                        loadCaliDataCmdResp.exitWhileFailed();
                        mCmdResp.ReleaseMutex();
                        return;
                    }
                    // The result of the first index write is not used; only the table B index
                    // write decides whether the tables follow.
                    loadCaliDataCmdResp.waitResponsePacket();
                    try
                    {
                        sendWriteEepromPacket((UInt16)2048, (Byte)indexBWords.Length, indexBWords);
                    }
                    catch
                    {
                        loadCaliDataCmdResp.exitWhileFailed();
                        mCmdResp.ReleaseMutex();
                        return;
                    }
                    if (loadCaliDataCmdResp.waitResponsePacket())
                    {
                        loadCaliDataCmdResp.loadStep = loadCaliDataStepEnum.writeCaliTable;
                    }
                }

                if (loadCaliDataCmdResp.loadStep == loadCaliDataStepEnum.writeCaliTable)
                {
                    loadCaliDataCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_WRITE_EEPROM;


                    #region write group A
                    // Chunking matches the factory read: a 45-word table at 400 goes out as 20, 20
                    // and 5 words, taken from tableData starting at index 0.
                    for (Int32 i = 0; i < loadCaliDataCmdResp.userInput.myCalTable.allCalTableAInfo.Length; i++)
                    {
                        UInt16 eepromStart = loadCaliDataCmdResp.userInput.myCalTable.allCalTableAInfo[i].tableStartAddress;
                        UInt16 eepromEnd = (UInt16)(eepromStart + loadCaliDataCmdResp.userInput.myCalTable.allCalTableAInfo[i].tableLength - 1);

                        Int32 length = 20;

                        Int32 startIndex = 0;
                        while (eepromStart <= eepromEnd)
                        {
                            if ((Int32)eepromStart + length > eepromEnd)
                            {
                                length = (byte)(eepromEnd - eepromStart + 1);
                            }
                            if (eepromStart <= (eepromEnd - length + 1))
                            {
                                UInt16[] currentWords = new UInt16[length];

                                Array.Copy(loadCaliDataCmdResp.userInput.myCalTable.allCalTableAInfo[i].tableData, startIndex, currentWords, 0, length);


                                try
                                {
                                    sendWriteEepromPacket((UInt16)eepromStart, (Byte)length, currentWords);
                                }
                                catch
                                {
                                    loadCaliDataCmdResp.exitWhileFailed();
                                    mCmdResp.ReleaseMutex();
                                    return;
                                }
                                if (loadCaliDataCmdResp.waitResponsePacket())
                                {
                                    startIndex += (Int32)length;
                                    eepromStart += (UInt16)length;
                                }
                                else
                                {
                                    mCmdResp.ReleaseMutex();
                                    return;
                                }
                            }
                        }
                    }
                    #endregion

                    #region write group B
                    // Table B entries are written the same way.
                    for (Int32 i = 0; i < loadCaliDataCmdResp.userInput.myCalTable.allCalTableBInfo.Length; i++)
                    {
                        UInt16 eepromStart = loadCaliDataCmdResp.userInput.myCalTable.allCalTableBInfo[i].tableStartAddress;
                        UInt16 eepromEnd = (UInt16)(eepromStart + loadCaliDataCmdResp.userInput.myCalTable.allCalTableBInfo[i].tableLength - 1);

                        Int32 length = 20;

                        Int32 startIndex = 0;
                        while (eepromStart <= eepromEnd)
                        {
                            if ((Int32)eepromStart + length > eepromEnd)
                            {
                                length = (byte)(eepromEnd - eepromStart + 1);
                            }
                            if (eepromStart <= (eepromEnd - length + 1))
                            {
                                UInt16[] currentWords = new UInt16[length];

                                Array.Copy(loadCaliDataCmdResp.userInput.myCalTable.allCalTableBInfo[i].tableData, startIndex, currentWords, 0, length);

                                try
                                {
                                    sendWriteEepromPacket((UInt16)eepromStart, (Byte)length, currentWords);
                                }
                                catch
                                {
                                    loadCaliDataCmdResp.exitWhileFailed();
                                    mCmdResp.ReleaseMutex();
                                    return;
                                }
                                if (loadCaliDataCmdResp.waitResponsePacket())
                                {
                                    startIndex += (Int32)length;
                                    eepromStart += (UInt16)length;
                                }
                                else
                                {
                                    mCmdResp.ReleaseMutex();
                                    return;
                                }
                            }
                        }
                    }
                    #endregion

                    loadCaliDataCmdResp.loadStep = loadCaliDataStepEnum.writeMisalign;
                }

                if (loadCaliDataCmdResp.loadStep == loadCaliDataStepEnum.writeMisalign)
                {
                    loadCaliDataCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_WRITE_EEPROM;


                    //Write packages
                    for (Int32 i = 0; i < 2; i++)
                    {
                        // Two packets of 18 words: raw words 0..17 at 1778 and 18..35 at 1796,
                        // covering the 36 words the factory read fetches.
                        UInt16[] currentWords = new UInt16[18];

                        Array.Copy(loadCaliDataCmdResp.userInput.myMisalign.misalignRawData, (i * currentWords.Length), currentWords, 0, currentWords.Length);
                        try
                        {
                            sendWriteEepromPacket((UInt16)(1778 + (i * currentWords.Length)), (byte)currentWords.Length, currentWords);
                        }
                        catch
                        {
                            loadCaliDataCmdResp.exitWhileFailed();
                            mCmdResp.ReleaseMutex();
                            return;
                        }

                        if (!loadCaliDataCmdResp.waitResponsePacket())
                        {
                            mCmdResp.ReleaseMutex();
                            return;
                        }
                    }
                    
                    loadCaliDataCmdResp.loadStep = loadCaliDataStepEnum.lockEeprom;
                }

                if (loadCaliDataCmdResp.loadStep == loadCaliDataStepEnum.lockEeprom)
                {
                    //lock
                    eepromLockOrUnlockCmdResp.lockOrUnlock = eepromLockOrUnlockEnum.eepromLock;
                    eepromLockOrUnlockCmdRespProcWrapper();
                    eepromLockOrUnlockCmdResp.Reset();

                    loadCaliDataCmdResp.success = true;
                    loadCaliDataCmdResp.loadStep = loadCaliDataStepEnum.end;
                }
            }

            loadCaliDataCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();

        }

        #endregion


        /// <summary>
        /// Only AutoBiasStateEnum.start does anything. The current type and rate are saved from
        /// unitInfo before the mutex is taken. Output is then switched to the auto-bias reply type
        /// at divider_5Hz, and the saved settings are sent back afterwards.
        /// </summary>
        public void autoBiasCmdRespProc()
        {
            if (autoBiasCmdResp.userInput == AutoBiasStateEnum.start)
            {
                // The backup comes from unitInfo, not from the unit: a cached period of 100 ms
                // gives divider value 10.
                fieldsUserInputData reqPacketTypeAndRate = bakupPacketTypeAndRate();

                mCmdResp.WaitOne();

                autoBiasCmdResp.state = cmdRespState.inProgress;


                fieldsUserInputData userInput = new fieldsUserInputData();
                userInput.fields[0].type = configFieldsEnum.contPacketType;
                // The KFD840, KFD840_2 and AHC525 architectures use the second auto-bias packet type.
                if (unitInfo.prodConfig.architecture == productConfigFields.architectureEnum.KFD840 || unitInfo.prodConfig.architecture == productConfigFields.architectureEnum.KFD840_2 || unitInfo.prodConfig.architecture == productConfigFields.architectureEnum.AHC525)
                {
                    userInput.fields[0].data = (UInt16)garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7;
                }
                else
                {
                    userInput.fields[0].data = (UInt16)garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1;
                }

                userInput.fields[1].type = configFieldsEnum.packetRateDivider;
                userInput.fields[1].data = (UInt16)packetRateDividerEnum.divider_5Hz;
                userInput.numFieldsUsed = 2;
                autoBiasCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;
                try
                {
                    sendSetFieldsPacket(userInput);
                }
                catch
                {
                    autoBiasCmdResp.userInput = AutoBiasStateEnum.error;
                    autoBiasCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }
                // A failed acknowledgement for the switch marks userInput as error and returns
                // without sending the restore.
                if (!autoBiasCmdResp.waitResponsePacket())
                {
                    autoBiasCmdResp.userInput = AutoBiasStateEnum.error;
                    autoBiasCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }

                // The expected type becomes the raw packet type just requested, so the next wait
                // ends on the first such packet the unit sends.
                if (unitInfo.prodConfig.architecture == productConfigFields.architectureEnum.KFD840 || unitInfo.prodConfig.architecture == productConfigFields.architectureEnum.KFD840_2 || unitInfo.prodConfig.architecture == productConfigFields.architectureEnum.AHC525)
                {
                    autoBiasCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7;
                }
                else
                {
                    autoBiasCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1;
                }


                // The result of this wait is not checked. success is set true after the restore is
                // sent, whether or not a raw packet arrived.
                autoBiasCmdResp.waitResponsePacket(AUTO_BIAS_TIMEOUT_MS);



                autoBiasCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;
                try
                {
                    sendSetFieldsPacket(reqPacketTypeAndRate);
                }
                catch
                {
                    autoBiasCmdResp.userInput = AutoBiasStateEnum.error;
                    autoBiasCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }
                autoBiasCmdResp.waitResponsePacket(); // no need to check for response to go back to operational mode

                autoBiasCmdResp.success = true;

                autoBiasCmdResp.state = cmdRespState.done;


                mCmdResp.ReleaseMutex();
            }

        }


        /// <summary>
        /// Handles a single EEPROM read or write. For a read it hands over to readEepromRange and
        /// returns at once, because readEepromRange marks the command done and releases the mutex
        /// itself; releasing here as well would call ReleaseMutex once more than WaitOne was
        /// called. A write sends all words in one packet. Any other type sends nothing, and the
        /// wait times out.
        /// </summary>
        public void eepromCmdRespProc()
        {
            mCmdResp.WaitOne();

            eepromCmdResp.nextPacketExpectedType = eepromCmdResp.userInput.eepromCmdType;

            eepromCmdResp.state = cmdRespState.inProgress;
            try
            {
                switch (eepromCmdResp.userInput.eepromCmdType)
                {
                    case garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM:
                        readEepromRange(eepromCmdResp.userInput.eepromStartAddr, eepromCmdResp.userInput.numReadlength);
                        return;
                    case garvezaPacketEnum.GARVEZA_PACKET_WRITE_EEPROM:

                        packet txPacket = sendWriteEepromPacket(eepromCmdResp.userInput);
                        eepromCmdResp.transmittedPackets.Enqueue(txPacket);

                        break;
                }
            }
            catch
            {
                eepromCmdResp.exitWhileFailed();
                mCmdResp.ReleaseMutex();
                return;
            }
            eepromCmdResp.waitResponsePacket();

            eepromCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();

        }

        /// <summary>
        /// Reads eepromNumReadLen words from eepromStartAddr in packets of up to 126 words, each
        /// answered before the next, and leaves the responses queued for getAllEepromData. The end
        /// is clamped to 4095, so start 4000 with 200 words becomes 96 words in one packet. Start 0
        /// with 300 words becomes packets of 126, 126 and 48, and the clamped count is written back
        /// to numReadlength. It must be called with mCmdResp held and releases it on each of its
        /// exits.
        /// </summary>
        private void readEepromRange(UInt32 eepromStartAddr, UInt32 eepromNumReadLen)
        {
            // multi-packet read to accomodate eeprom data max
            UInt32 currentEepromIdx = eepromStartAddr;
            UInt32 eepromRightBoundary = currentEepromIdx + eepromNumReadLen - 1;

            byte numWordsToRead = 126;

            if (eepromRightBoundary > eepromAddrRange.eepromAddrMax)
            {
                eepromRightBoundary = eepromAddrRange.eepromAddrMax;
            }
            while (currentEepromIdx <= eepromRightBoundary) // while eeprom address under limit for this pass
            {
                byte wordsThisPkt = numWordsToRead;
                if (wordsThisPkt > (eepromRightBoundary - currentEepromIdx + 1))
                {
                    wordsThisPkt = (byte)(eepromRightBoundary - currentEepromIdx + 1);
                }
                // After the shortening just before, this check is always met, so each pass sends a
                // request.
                if (currentEepromIdx <= (eepromRightBoundary - wordsThisPkt + 1))
                {
                    try
                    {
                        sendReadEepromPacket((UInt16)currentEepromIdx, (byte)wordsThisPkt);
                    }
                    catch
                    {
                        eepromCmdResp.exitWhileFailed();
                        mCmdResp.ReleaseMutex();
                        return;
                    }
                    if (eepromCmdResp.waitResponsePacket())
                    {
                        currentEepromIdx += wordsThisPkt;
                        continue;
                    }
                    else
                    {
                        eepromCmdResp.state = cmdRespState.done;

                        mCmdResp.ReleaseMutex();
                        return;
                    }
                }
            }
            eepromCmdResp.userInput.numReadlength = (eepromRightBoundary - eepromStartAddr + 1);

            eepromCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();

        }

        /// <summary>
        /// Erases the whole EEPROM to 0xFFFF. It unlocks first and aborts if that fails, sets
        /// output to Quiet, writes 20-word packets from 0 to 4095, and then sends the saved divider
        /// back. The 4096 words make 204 full packets and a final 16-word packet at 4080, 205 in
        /// all, each acknowledged before the next.
        /// </summary>
        public void eepromClearCmdRespProc()
        {
            UInt16 minEepromAcess = 0;
            int numWordsPerPacket = (int)eepromAccessPara.eepromLoadWordNum;
            UInt16 mncEepromAcess = (UInt16)eepromAddrRange.eepromAddrMax;

            mCmdResp.WaitOne();

            eepromClearCmdResp.state = cmdRespState.inProgress;

            // The divider to restore is taken from unitInfo before anything is sent: 200 ms gives
            // 20.
            UInt16 tempID = (UInt16)(unitInfo.packetRatePeriod / 10);
            eepromLockOrUnlockCmdResp.lockOrUnlock = eepromLockOrUnlockEnum.eepromUnlock;
            eepromLockOrUnlockCmdRespProcWrapper();
            if (!eepromLockOrUnlockCmdResp.success)
            {
                eepromClearCmdResp.exitWhileFailed();
                mCmdResp.ReleaseMutex();
                return;
            }
            // The nested lock/unlock procedure re-entered mCmdResp on this thread and released it
            // once, so this procedure still owns it.
            eepromLockOrUnlockCmdResp.Reset();

            fieldsUserInputData userInput = new fieldsUserInputData();
            userInput.fields[0].type = configFieldsEnum.packetRateDivider;
            userInput.fields[0].data = (UInt16)navViewLib.packetRateStringToEnum("Quiet");
            userInput.numFieldsUsed = 1;

            eepromClearCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;
            try
            {
                sendSetFieldsPacket(userInput);
            }
            catch
            {
                eepromClearCmdResp.exitWhileFailed();
                mCmdResp.ReleaseMutex();
                return;
            }
            if (!eepromClearCmdResp.waitResponsePacket())
            {
                eepromClearCmdResp.exitWhileFailed();
                mCmdResp.ReleaseMutex();
                return;
            }

            while (minEepromAcess <= mncEepromAcess)
            {
                eepromClearCmdResp.step++;

                eepromClearCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_WRITE_EEPROM;

                if (minEepromAcess + numWordsPerPacket > mncEepromAcess) // while eeprom address under limit for this pass
                {
                    numWordsPerPacket = (byte)(mncEepromAcess - minEepromAcess + 1);
                }
                if (minEepromAcess <= (mncEepromAcess - numWordsPerPacket + 1))
                {
                    UInt16[] writeDataWords = new UInt16[numWordsPerPacket];

                    for (Int32 i = 0; i < numWordsPerPacket; i++)
                    {
                        writeDataWords[i] = 0xFFFF;
                    }

                    try
                    {
                        sendWriteEepromPacket((UInt16)minEepromAcess, (byte)numWordsPerPacket, writeDataWords);
                    }
                    catch
                    {
                        eepromClearCmdResp.exitWhileFailed();
                        mCmdResp.ReleaseMutex();
                        return;
                    }
                    if (eepromClearCmdResp.waitResponsePacket())
                    {
                        minEepromAcess += (UInt16)numWordsPerPacket;
                        continue;
                    }
                    else
                    {
                        eepromClearCmdResp.exitWhileFailed();
                        mCmdResp.ReleaseMutex();

                        return;
                    }
                }
            }

            //restore packet rate
            fieldsUserInputData tempFieldsInput = new fieldsUserInputData();
            tempFieldsInput.fields[0].type = configFieldsEnum.packetRateDivider;
            tempFieldsInput.fields[0].data = tempID;
            tempFieldsInput.numFieldsUsed = 1;

            eepromClearCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;
            try
            {
                sendSetFieldsPacket(tempFieldsInput);
            }
            catch
            {
                eepromClearCmdResp.exitWhileFailed();
                mCmdResp.ReleaseMutex();
                return;
            }
            // do not wait for ack, take what we can
            eepromClearCmdResp.waitResponsePacket();


            eepromClearCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();

        }

        /// <summary>
        /// Chooses the lock procedure by unitInfo.oldEepromLocking. Both procedures take mCmdResp
        /// themselves and report through eepromLockOrUnlockCmdResp.
        /// </summary>
        public void eepromLockOrUnlockCmdRespProcWrapper()
        {
            if (unitInfo.oldEepromLocking)
            {
                old_eepromLockOrUnlockCmdRespProc();
            }
            else
            {
                eepromLockOrUnlockCmdRespProc();
            }
        }

        /// <summary>
        /// Lock handling for units flagged with oldEepromLocking. It quiets output, reads words 256
        /// to 1820 in 20-word packets and computes a CRC over them with calCRC_fromEepromData. Lock
        /// writes that CRC to word 0, unlock writes it with its low 16 bits flipped, and detect
        /// reads word 0 and compares it with the CRC. Unlock and detect then send the saved divider
        /// back; lock instead resets the unit, marks it disconnected and sleeps
        /// WAIT_SW_RESET_TIME_MS.
        /// </summary>
        public void old_eepromLockOrUnlockCmdRespProc()
        {
            UInt16 beginEepromAcess = 256;
            byte updateLength = eepromAccessPara.eepromReadWordNum;
            // 1564 / 20 gives 78, the number of answered reads required before the CRC is used.
            uint readSteps = (uint)(1564 / updateLength);

            mCmdResp.WaitOne();

            eepromLockOrUnlockCmdResp.state = cmdRespState.inProgress;

            uint rightBoundary;
            UInt16 tempID = (UInt16)(unitInfo.packetRatePeriod / 10);

            // set packet rate first to reduce time. Directly set so it doesn't get restored to old value

            eepromLockOrUnlockCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;

            fieldsUserInputData userInput = new fieldsUserInputData();
            userInput.fields[0].type = configFieldsEnum.packetRateDivider;
            userInput.fields[0].data = (UInt16)navViewLib.packetRateStringToEnum("Quiet");
            userInput.numFieldsUsed = 1;

            try
            {
                sendSetFieldsPacket(userInput);
            }
            catch
            {
                eepromLockOrUnlockCmdResp.exitWhileFailed();
                mCmdResp.ReleaseMutex();
                return;
            }
            if (!eepromLockOrUnlockCmdResp.waitResponsePacket())
            {
                eepromLockOrUnlockCmdResp.exitWhileFailed();
                mCmdResp.ReleaseMutex();
                return;
            }

            // read packets
            eepromLockOrUnlockCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM;

            // Reads run while the start is below 1820. 78 packets of 20 words cover 256..1815,
            // then a 5-word packet covers 1816..1820, so 79 reads are added to the count that
            // Reset left at 0.
            rightBoundary = 1820;

            while (beginEepromAcess < rightBoundary)
            {

                if (beginEepromAcess + updateLength > (Int32)rightBoundary)
                {
                    updateLength = (byte)(rightBoundary - beginEepromAcess + 1);
                }
                if (beginEepromAcess <= (rightBoundary - updateLength + 1))
                {
                    try
                    {
                        sendReadEepromPacket((UInt16)beginEepromAcess, updateLength);
                    }
                    catch
                    {
                        eepromLockOrUnlockCmdResp.exitWhileFailed();
                        mCmdResp.ReleaseMutex();
                        return;
                    }
                    if (eepromLockOrUnlockCmdResp.waitResponsePacket())
                    {
                        eepromLockOrUnlockCmdResp.readEepromStep++;
                        beginEepromAcess += (UInt16)updateLength;
                    }
                    else
                    {
                        eepromLockOrUnlockCmdResp.exitWhileFailed();
                        mCmdResp.ReleaseMutex();
                        return;
                    }
                }
            }

            // if successfully read all packets, proceed 
            if (eepromLockOrUnlockCmdResp.readEepromStep >= readSteps)
            {
                uint tempCRC = eepromLockOrUnlockCmdResp.calCRC_fromEepromData(1820);

                if (eepromLockOrUnlockCmdResp.lockOrUnlock != eepromLockOrUnlockEnum.eepromDetectLockOrUnlock)
                {
                    if (eepromLockOrUnlockCmdResp.lockOrUnlock == eepromLockOrUnlockEnum.eepromUnlock)
                    {
                        // XOR with 0xFFFF inverts the low 16 bits: a CRC of 0x1234 becomes 0xEDCB.
                        tempCRC ^= 0xFFFF;
                    }

                    eepromLockOrUnlockCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_WRITE_EEPROM;

                    UInt16[] temp = new UInt16[] { (UInt16)tempCRC };

                    try
                    {
                        sendWriteEepromPacket((UInt16)0, (byte)1, temp);
                    }
                    catch
                    {
                        eepromLockOrUnlockCmdResp.exitWhileFailed();
                        mCmdResp.ReleaseMutex();
                        return;
                    }
                    // do not wait for ack, take what we can
                    eepromLockOrUnlockCmdResp.waitResponsePacket();

                }
                else if (eepromLockOrUnlockCmdResp.lockOrUnlock == eepromLockOrUnlockEnum.eepromDetectLockOrUnlock)
                {
                    try
                    {
                        sendReadEepromPacket(0, 1);
                    }
                    catch
                    {
                        eepromLockOrUnlockCmdResp.exitWhileFailed();
                        mCmdResp.ReleaseMutex();
                        return;
                    }
                    if (eepromLockOrUnlockCmdResp.waitResponsePacket())
                    {
                        // Locked means word 0 equals the CRC of the protected area.
                        if (eepromLockOrUnlockCmdResp.getEerpomKEYfromRxPacket() == tempCRC)
                        {
                            eepromLockOrUnlockCmdResp.detectIsLocked = eepromDetectLockOrUnlockResultEnnum.locked;
                        }
                        else
                        {
                            eepromLockOrUnlockCmdResp.detectIsLocked = eepromDetectLockOrUnlockResultEnnum.unlocked;
                        }
                    }
                    else
                    {
                        eepromLockOrUnlockCmdResp.detectIsLocked = eepromDetectLockOrUnlockResultEnnum.noUnit;
                    }
                }
            }



            //restore packet rate
            if (eepromLockOrUnlockCmdResp.lockOrUnlock != eepromLockOrUnlockEnum.eepromLock)
            {
                // set packet rate
                eepromLockOrUnlockCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;
                userInput.fields[0].type = configFieldsEnum.packetRateDivider;
                userInput.fields[0].data = (UInt16)tempID;
                userInput.numFieldsUsed = 1;
                try
                {
                    sendSetFieldsPacket(userInput);
                }
                catch
                {
                    eepromLockOrUnlockCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }
                // do not wait for ack, take what we can
                eepromLockOrUnlockCmdResp.waitResponsePacket();
            }
            else
            {
                eepromLockOrUnlockCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_SW_RESET;
                try
                {
                    sendSwReset();
                }
                catch
                {
                    eepromLockOrUnlockCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }
                if (!eepromLockOrUnlockCmdResp.waitResponsePacket())
                {
                    eepromLockOrUnlockCmdResp.exitWhileFailed();
                    mCmdResp.ReleaseMutex();
                    return;
                }

                unitInfo.connected = false;
                unitInfo.unitWasDisconnected = true;
                // wait for restart to complete
                Thread.Sleep(WAIT_SW_RESET_TIME_MS);
            }

            eepromLockOrUnlockCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();

        }

        /// <summary>
        /// Lock handling for other units; it fails at once with success false when
        /// unitInfo.connected is false. Lock reads the protected range in 20-word packets, writes
        /// the CRC of words 256 up to the boundary to word 0, resets the unit and then detects the
        /// state. Unlock reads the serial-number words, computes their CRC and sends it in an
        /// unlock request. Detect, run alone or after a lock, reads the hardware status from a test
        /// packet and sets detectIsLocked from its EEPROM-unlocked bit.
        /// </summary>
        public void eepromLockOrUnlockCmdRespProc()
        {
            mCmdResp.WaitOne();
            eepromLockOrUnlockCmdResp.state = cmdRespState.inProgress;

            if (unitInfo.connected)
            {
                bool detectLockState = false;

                switch (eepromLockOrUnlockCmdResp.lockOrUnlock)
                {
                    case eepromLockOrUnlockEnum.eepromLock:
                        {
                            UInt16 beginEepromAcess = 256;
                            byte updateLength = eepromAccessPara.eepromReadWordNum;
                            uint tempCRC, readSteps;
                            uint rightBoundary = 1820;
                            // The protected range ends at 1820 by default, at 2991 for KFD840 and
                            // KFD840_2 and at 3075 for AHC525. The CRC written
                            // as the lock key covers word 256 through this address.
                            if (unitInfo.prodConfig.architecture == productConfigFields.architectureEnum.KFD840 || unitInfo.prodConfig.architecture == productConfigFields.architectureEnum.KFD840_2)
                            {
                                rightBoundary = 2991;
                            }
                            else if (unitInfo.prodConfig.architecture == productConfigFields.architectureEnum.AHC525)
                            {
                                rightBoundary = 3075;
                            }
                            // With the default boundary of 1820 this is (1820 - 256) / 20 = 78;
                            // for 2991 it is 136, and for 3075 it is 140.
                            readSteps = (rightBoundary - 256) / updateLength;

                            bakupPacketTypeAndRate();

                            // set packet rate quiet before reading the protected area
                            eepromLockOrUnlockCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;
                            fieldsUserInputData userInput = new fieldsUserInputData();
                            userInput.fields[0].type = configFieldsEnum.packetRateDivider;
                            userInput.fields[0].data = (UInt16)navViewLib.packetRateStringToEnum("Quiet");
                            userInput.numFieldsUsed = 1;
                            try
                            {
                                sendSetFieldsPacket(userInput);
                            }
                            catch
                            {
                                eepromLockOrUnlockCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }
                            if (!eepromLockOrUnlockCmdResp.waitResponsePacket())
                            {
                                eepromLockOrUnlockCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }

                            // read packets
                            eepromLockOrUnlockCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM;
                            // Same chunking as the old procedure: for 1820, 78 full packets and a
                            // 5-word packet ending on the boundary. For 2991, 136 full packets
                            // reach 2976, then a 16-word packet covers 2976..2991, 137 reads in
                            // all.
                            while (beginEepromAcess < rightBoundary)
                            {
                                if (beginEepromAcess + updateLength > rightBoundary)
                                {
                                    updateLength = (byte)(rightBoundary - beginEepromAcess + 1);
                                }
                                if (beginEepromAcess <= (rightBoundary - updateLength + 1))
                                {
                                    try
                                    {
                                        sendReadEepromPacket(beginEepromAcess, updateLength);
                                    }
                                    catch
                                    {
                                        eepromLockOrUnlockCmdResp.exitWhileFailed();
                                        mCmdResp.ReleaseMutex();
                                        return;
                                    }
                                    if (eepromLockOrUnlockCmdResp.waitResponsePacket())
                                    {
                                        eepromLockOrUnlockCmdResp.readEepromStep++;
                                        beginEepromAcess += updateLength;
                                    }
                                    else
                                    {
                                        // An unanswered read marks the command done and returns
                                        // without writing the key or resetting the unit.
                                        eepromLockOrUnlockCmdResp.state = cmdRespState.done;
                                        mCmdResp.ReleaseMutex();
                                        return;
                                    }
                                }
                            }

                            // if successfully read all packets, write the lock key
                            if (eepromLockOrUnlockCmdResp.readEepromStep >= readSteps)
                            {
                                tempCRC = eepromLockOrUnlockCmdResp.calCRC_fromEepromData(rightBoundary);
                                UInt16[] temp = new UInt16[] { (UInt16)tempCRC };
                                try
                                {
                                    sendWriteEepromPacket((UInt16)0, (byte)1, temp);
                                }
                                catch
                                {
                                    eepromLockOrUnlockCmdResp.exitWhileFailed();
                                    mCmdResp.ReleaseMutex();
                                    return;
                                }
                                // The key write's acknowledgement is awaited but not checked; the
                                // detect that follows decides success.
                                eepromLockOrUnlockCmdResp.waitResponsePacket();
                            }

                            eepromLockOrUnlockCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_SW_RESET;
                            try
                            {
                                sendSwReset();
                            }
                            catch
                            {
                                eepromLockOrUnlockCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }
                            if (!eepromLockOrUnlockCmdResp.waitResponsePacket())
                            {
                                eepromLockOrUnlockCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }

                            // The detect that follows sends to the restarting unit over the same
                            // link, without reconnecting.
                            unitInfo.connected = false;
                            unitInfo.unitWasDisconnected = true;
                            // wait for restart to complete
                            Thread.Sleep(WAIT_SW_RESET_TIME_MS);

                            // check the lock state after restart
                            detectLockState = true;
                            break;
                        }

                    case eepromLockOrUnlockEnum.eepromUnlock:
                        {
                            // Unlock reads the two serial-number words at 256, and their CRC is
                            // the unlock value. Neither wait's result is checked, so success ends
                            // as the unlock request's wait left it.
                            eepromLockOrUnlockCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM;

                            try
                            {
                                sendReadEepromPacket(256, 2);
                            }
                            catch
                            {
                                eepromLockOrUnlockCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }

                            eepromLockOrUnlockCmdResp.waitResponsePacket();

                            Byte[] snBytes = eepromLockOrUnlockCmdResp.getSNFromRxPacket();
                            UInt16 unlockCrcValue = eepromLockOrUnlockCmdResp.calCRCOnSN(snBytes);
                            eepromLockOrUnlockCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_UNLOCK_EEPROM;

                            try
                            {
                                sendUnlockEepromPacket(unlockCrcValue);
                            }
                            catch
                            {
                                eepromLockOrUnlockCmdResp.exitWhileFailed();
                                mCmdResp.ReleaseMutex();
                                return;
                            }
                            eepromLockOrUnlockCmdResp.waitResponsePacket();

                            break;

                        }

                    case eepromLockOrUnlockEnum.eepromDetectLockOrUnlock:
                        {
                            detectLockState = true;
                            break;
                        }
                }

                // Detection pings first and ignores the result. It then enables the hardware
                // status bit with value 2^3 = 8, requests a test packet and reads the
                // EEPROM-unlocked flag from its hardware status.
                if (detectLockState)
                {
                    hwStatus currHWStatus = new hwStatus();
                    //send ping
                    eepromLockOrUnlockCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_PING;
                    try
                    {
                        sendPing();
                    }
                    catch
                    {
                    }
                    eepromLockOrUnlockCmdResp.waitResponsePacket();
                    eepromLockOrUnlockCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;


                    // turn on watchdog by setting a bit i HWstatus
                    fieldsUserInputData userInput = new fieldsUserInputData();
                    userInput.fields[0].type = configFieldsEnum.hwStatusEnable;
                    // Math.Pow returns a double, and 8.0 casts to 8; only this bit is set in the
                    // enable word sent.
                    userInput.fields[0].data = (UInt16)Math.Pow(2, 3); ;
                    userInput.numFieldsUsed = 1;
                    try
                    {
                        sendSetFieldsPacket(userInput);
                    }
                    catch
                    {
                        eepromLockOrUnlockCmdResp.exitWhileFailed();
                        mCmdResp.ReleaseMutex();
                        return;
                    }
                    if (!eepromLockOrUnlockCmdResp.waitResponsePacket())
                    {
                        eepromLockOrUnlockCmdResp.exitWhileFailed();
                        mCmdResp.ReleaseMutex();
                        return;
                    }
                    eepromLockOrUnlockCmdResp.nextPacketExpectedType = garvezaPacketEnum.GARVEZA_PACKET_TEST0;

                    garvezaPacket_getPacket invalidPacketReq = new garvezaPacket_getPacket();

                    try
                    {
                        sendGetPacket(garvezaPacketEnum.GARVEZA_PACKET_TEST0);
                    }
                    catch
                    {
                        eepromLockOrUnlockCmdResp.exitWhileFailed();
                        mCmdResp.ReleaseMutex();
                        return;
                    }
                    if (eepromLockOrUnlockCmdResp.waitResponsePacket())
                    {
                        currHWStatus.setHWStatusValue(eepromLockOrUnlockCmdResp.getHwStatusFromRxPacket());

                        if (currHWStatus.UnlockedEeprom)
                        {
                            eepromLockOrUnlockCmdResp.detectIsLocked = eepromDetectLockOrUnlockResultEnnum.unlocked;
                        }
                        else
                        {
                            eepromLockOrUnlockCmdResp.detectIsLocked = eepromDetectLockOrUnlockResultEnnum.locked;
                        }

                        eepromLockOrUnlockCmdResp.success = true;

                        // After a lock request, success also requires that the unit now reports
                        // locked.
                        if (eepromLockOrUnlockCmdResp.lockOrUnlock == eepromLockOrUnlockEnum.eepromLock && eepromLockOrUnlockCmdResp.detectIsLocked != eepromDetectLockOrUnlockResultEnnum.locked)
                        {
                            eepromLockOrUnlockCmdResp.success = false;
                        }
                    }
                    else
                    {
                        eepromLockOrUnlockCmdResp.success = false;
                    }
                }
            }
            else
            {
                eepromLockOrUnlockCmdResp.success = false;
            }

            eepromLockOrUnlockCmdResp.state = cmdRespState.done;

            mCmdResp.ReleaseMutex();

        }

        #endregion

        #region misc cmd procs helper functions

        /// <summary>
        /// Captures the output packet type and divider from unitInfo into a two-field request; the
        /// divider is the cached period in milliseconds divided by 10 (250 ms gives 25). Nothing is
        /// sent here. Callers send the result later, as autoBiasCmdRespProc does.
        /// </summary>
        public fieldsUserInputData bakupPacketTypeAndRate()
        {
            fieldsUserInputData packetTypeAndRate = new fieldsUserInputData();
            packetTypeAndRate.fields[0].type = configFieldsEnum.contPacketType;
            packetTypeAndRate.fields[0].data = (UInt16)unitInfo.contPacketType;
            packetTypeAndRate.fields[1].type = configFieldsEnum.packetRateDivider;
            packetTypeAndRate.fields[1].data = (UInt16)(unitInfo.packetRatePeriod / 10);
            packetTypeAndRate.numFieldsUsed = 2;

            return packetTypeAndRate;
        }
        /// <summary>
        /// Sends the saved type and rate as a set-fields request without taking mCmdResp and
        /// without waiting for a reply; send exceptions are swallowed. A null argument sends
        /// nothing. Setting the parameter to null does not clear the caller's reference.
        /// </summary>
        public void restorePacketTypeAndRate(fieldsUserInputData oldPacketTypeAndRate)
        {
            if (oldPacketTypeAndRate != null)
            {
                try
                {
                    sendSetFieldsPacket(oldPacketTypeAndRate);
                }
                catch
                {
                }
                oldPacketTypeAndRate = null;
                return;
            }
        }
        #endregion
    }
}
