/*
 * Holds a product's factory configuration as a flat set of public fields that callers read and
 * write directly, with the constructor setting starting values for packet output, orientation,
 * status masks and GPS port settings. Nested helper objects such as the orientation, user-behavior
 * and status fields are created by field initializers before the constructor body runs, so the
 * constructor can call their setters. FilterClocksValues keeps three filter clock values and
 * converts them to and from a three-element array.
 */
using System;
using System.Collections.Generic;

namespace Garveza.packetLib
{
    public class ProductFactoryCfg 
    {
        /// <summary>
        /// Field initializers run before this body, so the three filter clocks start at 2.0 from
        /// FilterClocksValues and are then overwritten here with 0.0; both orientation words get
        /// the same forward posX, right posY, down posZ mapping.
        /// </summary>
        public ProductFactoryCfg() 
        {
            baudRate = baudRateEnum.baud_57600;
            packetType = garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1;
            packetRate = packetRateDividerEnum.quiet;
            filterClocks.filterClock1 = (float)0.0;
            filterClocks.filterClock2 = (float)0.0;
            filterClocks.filterClock3 = (float)0.0;
            userBehaviorSwitches.setUserBehaviorValue(0);
            orientation.setOrientationWord((orientationField.forwardOrientationEnum.posX),
                                                 (orientationField.rightOrientationEnum.posY),
                                                 (orientationField.downOrientationEnum.posZ));
            orientationExt.setOrientationWord((orientationField.forwardOrientationEnum.posX),
                                                 (orientationField.rightOrientationEnum.posY),
                                                 (orientationField.downOrientationEnum.posZ));
            hardwareStatusEnableField.setHWStatusValue(0);
            softwareStatusEnableField.setSwStatusValue(0);
            sensorStatusEnableField.setSensorStatusValue(0);
            gpsBaud = GPSPortBaudRateEnum.autoBaud;
            gpsProtocol = GPSPortProtocolEnum.autoDetect;
            // ConfigFields starts as an empty list rather than null, so callers can add to it
            // without a null check.
            ConfigFields = new List<FieldItem>();
        }
        public String m_model = "";
        public productConfigFields productCfgFields = new productConfigFields();
        public garvezaPacketEnum packetType;
        public packetRateDividerEnum packetRate;
        public baudRateEnum baudRate;

        public FilterClocksValues filterClocks = new FilterClocksValues();
        public userBehaviorField userBehaviorSwitches = new userBehaviorField();
        public orientationField orientation = new orientationField();
        public orientationField orientationExt = new orientationField();

        public hwStatus hardwareStatusEnableField = new hwStatus();
        public swStatus softwareStatusEnableField = new swStatus();
        public sensorStatus sensorStatusEnableField = new sensorStatus();
        public comStatus comStatusEnableField = new comStatus();
        public GPSPortBaudRateEnum gpsBaud = GPSPortBaudRateEnum.autoBaud;
        public GPSPortProtocolEnum gpsProtocol = GPSPortProtocolEnum.autoDetect;
        public float headingTrackOffset = (float)0.0;
        public float rollOffset = (float)0.0;
        public float pitchOffset = (float)0.0;
        public float yawOffset = (float)0.0;
        public float turnSwitchThreshold = (float)0.4;
        public float baroSetting = (float)29.92;
        public portUsageEnum portOneUsage = portUsageEnum.PRIMARY_UCB_PORT;
        public portUsageEnum portTwoUsage = portUsageEnum.CRM_PORT;
        /// <summary>
        /// These two have no initializer, so they hold the enum's default (zero) value unless set
        /// elsewhere.
        /// </summary>
        public portUsageEnum portThreeUsage;
        public portUsageEnum portFourUsage;
        public baudRateEnum portOneBaudRate = baudRateEnum.baud_57600;
        public baudRateEnum portTwoBaudRate = baudRateEnum.baud_38400;
        public baudRateEnum portThreeBaudRate = baudRateEnum.baud_57600;
        public baudRateEnum portFourBaudRate = baudRateEnum.baud_57600;
        //--------
        // Alarms
        //--------
        public float rollUpperAlarmLimit = (float)0.0;
        public float rollLowerAlarmLimit = (float)0.0;
        public float pitchUpperAlarmLimit = (float)0.0;
        public float pitchLowerAlarmLimit = (float)0.0;
        public float rollHysteresis = (float)0.0;
        public float pitchHysteresis = (float)0.0;
        public alarmType alarmSelector;
        public float coneAngleLimit = (float)0.0;
        public float coneAngleHysteresis = (float)0.0;
        //------------
        // ECU Settings
        //------------
        public string ecuBaudRateDetectEnable = "false";
        public string ecuTerminalResistorEnable = "false";
        public ushort ecuODR = 100;
        public String ecuAddress;
        public ecuBaudRateEnum ecuBaudrate;

        /// <summary>
        /// Both masks are stored as hexadecimal text, starting with all sixteen bits set.
        /// </summary>
        public string sensorEnableSetting = "0xFFFF";
        public string outputSelectSettings = "0xFFFF";

        /// <summary>
        /// These limits and thresholds are strings with no initializer, so each is null until
        /// assigned; the check-enable flags below default to false.
        /// </summary>
        public string rateIntegrationTimeLimit;
        public string linAccelSwitchDelayLimit;
        public string coefOfReduceQ;
        public string accelNoisePersistencyPeriod;
        public string rateNoisePersistencyPeriod;
        public string accelInvalidDataPersistencyPeriod;
        public string accelInconsistentDataPersistencyPeriod;
        public string rateInconsistentDataPersistencyPeriod;
        public string minimumAccelNoiseLevelThreshold;
        public string minimumRateNoiseLevelThreshold;
        public string accelInvalidDataThreshold;
        public string accelInconsistentDataThreshold;
        public string rateInconsistentDataThreshold;
        public bool accelNoiseCheckEnable;
        public bool rateNoiseCheckEnable;
        public bool accelInvalidDataCheckEnable;
        public bool accelInconsistentDataCheckEnable;
        public bool rateInconsistentDataCheckEnable;
        public List<FieldItem> ConfigFields;
    }
    /// <summary>
    /// Groups three filter clock values, each defaulting to 2.0, and converts them to and from an
    /// array in the order clock1, clock2, clock3.
    /// </summary>
    public class FilterClocksValues
    {
        public float[] getFilterClocks()
        {
            // A new array is built on each call, so changing the returned array does not change
            // these fields.
            float[] FiltClocks = new float[3];
            FiltClocks[0] = filterClock1;
            FiltClocks[1] = filterClock2;
            FiltClocks[2] = filterClock3;
            return (FiltClocks);
        }

        public void setFilterClocks(float[] filterClocks)
        {

            // Arrays of any other length are ignored without error and leave all three clocks
            // unchanged; a null array throws when its Length is read.
            if (filterClocks.Length == 3)
            {
                filterClock1 = filterClocks[0];
                filterClock2 = filterClocks[1];
                filterClock3 = filterClocks[2];
            }
        }
        public float filterClock1 = (float)2.0;
        public float filterClock2 = (float)2.0;
        public float filterClock3 = (float)2.0;
    }
}
