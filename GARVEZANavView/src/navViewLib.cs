/*
 * Converts the 16-bit configuration field values of a navigation device to and from the text used
 * in dialogs, log files and playback files, and also provides packet sizes and status-bit labels.
 * fieldValueToString and fieldStringToValue switch on a configFieldsEnum member and hand the value
 * to a converter for that kind of field: enums, signed or unsigned angles, hard and soft iron
 * terms, barometric settings or filter clocks. fieldPanelToValue takes the text of a dialog
 * Panel's first control and passes it through fieldStringToValue. Every member is static and the
 * only fields are constants, so calls need no order and share no state. Except for
 * packetTypeStringToEnum, the text-to-enum parsers map unrecognised text to a default member
 * instead of failing, so a code that a display method does not know can come back as a different
 * value.
 */
using System;
using System.Windows.Forms;
using Garveza.packetLib;

namespace GARVEZA.NavView
{
    public class navViewLib
    {
        #region const strings for packet types
        // These strings are used to express the packet type in the save log file
        // and by planners in playback files
        public const string packetTypeString_angle0 = "ANGLE0";
        /// <summary>
        /// Each packetTypeString constant serves two roles: packetTypeEnumToString returns it, and
        /// packetTypeStringToEnum uses it as a case label. The values must therefore stay distinct,
        /// because duplicate case labels do not compile. Renaming one means text already written
        /// with the old name no longer parses, since packetTypeStringToEnum throws on unknown text.
        /// </summary>
        public const string packetTypeString_angle1 = "ANGLE1";
        public const string packetTypeString_angle2 = "ANGLE2";
        public const string packetTypeString_angle3 = "ANGLE3";
        public const string packetTypeString_angle4 = "ANGLE4";
        public const string packetTypeString_angle5 = "ANGLE5";
        public const string packetTypeString_angle6 = "ANGLE6";
        public const string packetTypeString_angle7 = "ANGLE7";
        public const string packetTypeString_angleU = "ANGLEU";
        public const string packetTypeString_scaledSensor0 = "SCALED_SENSOR0";
        public const string packetTypeString_scaledSensor1 = "SCALED_SENSOR1";
        public const string packetTypeString_scaledSensor2 = "SCALED_SENSOR2";
        public const string packetTypeString_scaledSensor3 = "SCALED_SENSOR3";
        public const string packetTypeString_scaledSensorM = "SCALED_SENSORM";
        public const string packetTypeString_navigation0 = "NAV0";
        public const string packetTypeString_navigation1 = "NAV1";
        public const string packetTypeString_factoryRaw0 = "FACTORY_RAW0";
        public const string packetTypeString_factoryRaw1 = "FACTORY_RAW1";
        public const string packetTypeString_factoryRaw2 = "FACTORY_RAW2";
        public const string packetTypeString_factoryRaw3 = "FACTORY_RAW3";
        public const string packetTypeString_factoryRaw4 = "FACTORY_RAW4";
        public const string packetTypeString_factoryRaw5 = "FACTORY_RAW5";
        public const string packetTypeString_factoryRaw6 = "FACTORY_RAW6";
        public const string packetTypeString_factoryRaw7 = "FACTORY_RAW7";
        public const string packetTypeString_factoryRawM = "FACTORY_RAWM";
        public const string packetTypeString_test0 = "TEST0";
        public const string packetTypeString_test1 = "TEST1";
        public const string packetTypeString_id = "ID";
        public const string packetTypeString_versionData = "VERSION_DATA";
        public const string packetTypeString_versionAllData = "VERSION_ALLDATA";
        public const string packetTypeString_kernelCpu = "KERNEL_CPU";
        public const string packetTypeString_kernelTasks = "KERNEL_TASKS";
        public const string packetTypeString_kernelSemaphores = "KERNEL_SEMAPHORES";
        public const string packetTypeString_b1 = "B1";
        public const string packetTypeString_b2 = "B2";
        public const string packetTypeString_user1 = "USER1";
        public const string packetTypeString_user2 = "USER2";

        /// <summary>
        /// userBehaviorEnumToString returns these labels for the matching userBehaviorEnum members.
        /// No method in this class parses them back into a member.
        /// </summary>
        public const string userBehaviorString_freelyIntegrate = "Freely Integrate";
        public const string userBehaviorString_useMags = "Use Mags";
        public const string userBehaviorString_useGps = "Use GPS";
        public const string userBehaviorString_stationaryYawLock = "Stationary Yaw Lock";
        public const string userBehaviorString_restartOnOverRange = "Restart Over Range";
        public const string userBehaviorString_dynamicMotion = "Dynamic Motion";

        #endregion

        #region conversion to/from string for configFieldsEnum
        /* Return a string that corresponds to a field enumerator, so it can be used
         * in dialogs.
         */
        public static string configFieldsEnumToString(configFieldsEnum fieldType)
        {
            // returns a display string corresponding to the field type param
            switch (fieldType)
            {
                // Several fields have no case here and come back as "unknown field type". These
                // are the alarm limits, alarmSelector and the ECU fields.
                case configFieldsEnum.analogFilterClock1:
                    // configFieldsStringToEnum does not accept the three analog filter labels
                    // shown here; it expects "Filter XY Accel" and similar. Passing "Analog filter
                    // clocks 1" back therefore reaches its default and yields packetRateDivider.
                    // Every other label returned here is a case label there and maps back to the
                    // same member.
                    return "Analog filter clocks 1";
                case configFieldsEnum.analogFilterClock2:
                    return "Analog filter clocks 2";
                case configFieldsEnum.analogFilterClock3:
                    return "Analog filter clocks 3";
                case configFieldsEnum.baudRate:
                    return "Baud rate";
                case configFieldsEnum.contPacketType:
                    return "Packet type";
                case configFieldsEnum.packetRateDivider:
                    return "Packet rate";
                case configFieldsEnum.userBehaviorSwitches:
                    return "User behavior";
                case configFieldsEnum.orientation:
                    return "Orientation";
                case configFieldsEnum.orientationExt:
                    return "Orientation External";
                case configFieldsEnum.xHardIronBias:
                    return "X hard iron bias";
                case configFieldsEnum.yHardIronBias:
                    return "Y hard iron bias";
                case configFieldsEnum.softIronScaleRatio:
                    return "Soft Iron Scale Ratio";
                case configFieldsEnum.softIronAngle:
                    return "Soft Iron Angle";
                case configFieldsEnum.headingTrackOffset:
                    return "Heading Track Offset";
                case configFieldsEnum.turnSwitchThresh:
                    return "Turn Switch Threshold";
                case configFieldsEnum.hwStatusEnable:
                    return "Hardware Status Enable";
                case configFieldsEnum.comStatusEnable:
                    return "Comm Status Enable";
                case configFieldsEnum.swStatusEnable:
                    return "Software Status Enable";
                case configFieldsEnum.sensorStatusEnable:
                    return "Sensor Status Enable";
                case configFieldsEnum.gpsBaud:
                    return "GPS baud rate";
                case configFieldsEnum.gpsProtocol:
                    return "GPS protocol";
                case configFieldsEnum.baroSetting:
                    return "Baro Setting";
                case configFieldsEnum.rollOffset:
                    return "Roll Offset";
                case configFieldsEnum.pitchOffset:
                    return "Pitch Offset";
                case configFieldsEnum.yawOffset:
                    return "Yaw Offset";
                // The rollOffsetExtMag and pitchOffsetExtMag fields carry the "Ext Mag" labels.
                // configFieldsStringToEnum maps those labels back to the same two members.
                case configFieldsEnum.rollOffsetExtMag:
                    return "Roll Offset Ext Mag";
                case configFieldsEnum.pitchOffsetExtMag:
                    return "Pitch Offset Ext Mag";
                case configFieldsEnum.xHardIronBiasExt:
                    return "X hard iron bias Ext";
                case configFieldsEnum.yHardIronBiasExt:
                    return "Y hard iron bias Ext";
                case configFieldsEnum.softIronScaleRatioExt:
                    return "Soft Iron Scale Ratio Ext";
                case configFieldsEnum.softIronAngleExt:
                    return "Soft Iron Angle Ext";
                case configFieldsEnum.portOneUsage:
                    return "Port One Usage";
                case configFieldsEnum.portTwoUsage:
                    return "Port Two Usage";
                case configFieldsEnum.portThreeUsage:
                    return "Port Three Usage";
                case configFieldsEnum.portFourUsage:
                    return "Port Four Usage";
                case configFieldsEnum.portOneBaudRate:
                    return "Port One Baud Rate";
                case configFieldsEnum.portTwoBaudRate:
                    return "Port Two Baud Rate";
                case configFieldsEnum.portThreeBaudRate:
                    return "Port Three Baud Rate";
                case configFieldsEnum.portFourBaudRate:
                    return "Port Four Baud Rate";
                default:
                    return "unknown field type";
            }
        }

        /* Return an enum corresponding to configFieldsEnum
         * in dialogs.
         */
        public static configFieldsEnum configFieldsStringToEnum(string fieldTypeString)
        {
            // Matching is exact and case-sensitive on the whole label. "baud rate" in lower case,
            // or a label with a trailing space, therefore falls to the default.
            switch (fieldTypeString)
            {
                // Each of the first two filter clocks has two labels. "Filter XY Accel" and
                // "Filter XZ Accel" both give analogFilterClock1, and "Filter Z Accel" and "Filter
                // Y Accel" both give analogFilterClock2. The label the user picked cannot be
                // recovered from the returned member.
                case "Filter XY Accel":
                case "Filter XZ Accel":
                    return configFieldsEnum.analogFilterClock1;
                case "Filter Z Accel":
                case "Filter Y Accel":
                    return configFieldsEnum.analogFilterClock2;
                case "Filter Rate Sensor":
                    return configFieldsEnum.analogFilterClock3;
                case "Baud rate":
                    return configFieldsEnum.baudRate;
                case "Packet type":
                    return configFieldsEnum.contPacketType;
                case "Packet rate":
                    return configFieldsEnum.packetRateDivider;
                case "Orientation":
                    return configFieldsEnum.orientation;
                case "Orientation External":
                    return configFieldsEnum.orientationExt;
                case "User behavior":
                    return configFieldsEnum.userBehaviorSwitches;
                case "X hard iron bias":
                    return configFieldsEnum.xHardIronBias;
                case "Y hard iron bias":
                    return configFieldsEnum.yHardIronBias;
                case "Soft Iron Scale Ratio":
                    return configFieldsEnum.softIronScaleRatio;
                case "Soft Iron Angle":
                    return configFieldsEnum.softIronAngle;
                case "Heading Track Offset":
                    return configFieldsEnum.headingTrackOffset;
                case "Turn Switch Threshold":
                    return configFieldsEnum.turnSwitchThresh;
                case "Hardware Status Enable":
                    return configFieldsEnum.hwStatusEnable;
                case "Comm Status Enable":
                    return configFieldsEnum.comStatusEnable;
                case "Software Status Enable":
                    return configFieldsEnum.swStatusEnable;
                case "Sensor Status Enable":
                    return configFieldsEnum.sensorStatusEnable;
                case "GPS baud rate":
                    return configFieldsEnum.gpsBaud;
                case "GPS protocol":
                    return configFieldsEnum.gpsProtocol;
                case "X hard iron bias Ext":
                    return configFieldsEnum.xHardIronBiasExt;
                case "Y hard iron bias Ext":
                    return configFieldsEnum.yHardIronBiasExt;
                case "Soft Iron Scale Ratio Ext":
                    return configFieldsEnum.softIronScaleRatioExt;
                case "Soft Iron Angle Ext":
                    return configFieldsEnum.softIronAngleExt;
                case "Baro Setting":
                    return configFieldsEnum.baroSetting;
                case "Roll Offset":
                    return configFieldsEnum.rollOffset;
                case "Pitch Offset":
                    return configFieldsEnum.pitchOffset;
                case "Yaw Offset":
                    return configFieldsEnum.yawOffset;
                case "Roll Offset Ext Mag":
                    return configFieldsEnum.rollOffsetExtMag;
                case "Pitch Offset Ext Mag":
                    return configFieldsEnum.pitchOffsetExtMag;
                case "Port One Usage":
                    return configFieldsEnum.portOneUsage;
                case "Port Two Usage":
                    return configFieldsEnum.portTwoUsage;
                case "Port Three Usage":
                    return configFieldsEnum.portThreeUsage;
                case "Port Four Usage":
                    return configFieldsEnum.portFourUsage;
                case "Port One Baud Rate":
                    return configFieldsEnum.portOneBaudRate;
                case "Port Two Baud Rate":
                    return configFieldsEnum.portTwoBaudRate;
                case "Port Three Baud Rate":
                    return configFieldsEnum.portThreeBaudRate;
                case "Port Four Baud Rate":
                    return configFieldsEnum.portFourBaudRate;
                default:
                    // An unmatched label, null or empty included, falls back to packetRateDivider rather
                    // than failing, so a caller cannot tell an unknown label from "Packet rate".
                    return configFieldsEnum.packetRateDivider;
            }
        }

        /* Return a string corresponding to the contents of a field, as in
         * RATE is 5 Hz
         */
        public static string fieldValueToString(configFieldsEnum fieldType, UInt16 fieldValue)
        {
            // returns a display string corresponding to the field's value
            switch (fieldType)
            {
                // enums
                case configFieldsEnum.baudRate:
                // The main baud field and the four port baud fields share one baudRateEnum coding,
                // so all five show the same text for the same code.
                case configFieldsEnum.portOneBaudRate:
                case configFieldsEnum.portTwoBaudRate:
                case configFieldsEnum.portThreeBaudRate:
                case configFieldsEnum.portFourBaudRate:
                    // In the default unchecked context, casting the raw UInt16 to an enum does not
                    // throw, so every code reaches the converter. A code with no case takes that
                    // converter's default branch.
                    return baudRateEnumToString((baudRateEnum)fieldValue);
                case configFieldsEnum.portOneUsage:
                case configFieldsEnum.portTwoUsage:
                case configFieldsEnum.portThreeUsage:
                case configFieldsEnum.portFourUsage:
                    return portUsageEnumtoString((portUsageEnum)fieldValue);
                case configFieldsEnum.contPacketType:
                    // contPacketType shows the log-file packet name. Only the 37 named packet
                    // types read back through packetTypeStringToEnum; the "Unknown" text shown for
                    // any other code makes that parser throw.
                    return packetTypeEnumToString((garvezaPacketEnum)fieldValue);
                case configFieldsEnum.packetRateDivider:
                    // An unknown rate code shows as "Invalid packet rate", which parses back as
                    // quiet.
                    return packetRateEnumToString((packetRateDividerEnum)fieldValue);
                // clock counts
                case configFieldsEnum.analogFilterClock1:
                case configFieldsEnum.analogFilterClock2:
                case configFieldsEnum.analogFilterClock3:
                    // A filter clock count becomes a frequency in hertz with two decimals. For
                    // example, count 9 gives 1500000 / 280 = 5357 after integer division and is
                    // shown as "5357.00".
                    return analogFilterClockCountToFreqString((UInt16)(fieldValue));
                case configFieldsEnum.xHardIronBias:
                case configFieldsEnum.yHardIronBias:
                case configFieldsEnum.xHardIronBiasExt:
                case configFieldsEnum.yHardIronBiasExt:
                    // The (short) cast keeps the 16-bit pattern and reads it as signed, so 49152
                    // becomes -16384. With no model given, it shows as "-0.50000" on the ±1 scale.
                    return HardIronOffsetCountToString((short)fieldValue);
                case configFieldsEnum.softIronScaleRatio:
                case configFieldsEnum.softIronScaleRatioExt:
                    // The soft iron ratio stays unsigned: 32768 shows as "1.00000" and 65535 as
                    // "1.99997".
                    return SoftIronRatioCountToString(fieldValue);
                case configFieldsEnum.softIronAngle:
                case configFieldsEnum.softIronAngleExt:
                    // The soft iron angle is a signed angle with 65536 counts per full turn. 8192
                    // gives "45.00", and 57344, read as -8192, gives "-45.00".
                    return countToDegString((short)fieldValue);
                case configFieldsEnum.headingTrackOffset:
                case configFieldsEnum.rollOffsetExtMag:
                case configFieldsEnum.pitchOffsetExtMag:
                case configFieldsEnum.rollOffset:
                case configFieldsEnum.pitchOffset:
                case configFieldsEnum.yawOffset:
                    // The offset fields use the same signed degree coding, so 16384 shows as
                    // "90.00" and 49152 as "-90.00".
                    return countToDegString((short)fieldValue);
                case configFieldsEnum.turnSwitchThresh:
                case configFieldsEnum.rollUpperAlarmLimit:
                case configFieldsEnum.pitchUpperAlarmLimit:
                case configFieldsEnum.coneAngleLimit:
                    // fieldValue is a UInt16, so the unsigned countToDegString overload is chosen.
                    // 49152 therefore shows as "270.00" here, not "-90.00".
                    return countToDegString(fieldValue);
                case configFieldsEnum.gpsBaud:
                    return GPSPortBaudRateEnumToString((GPSPortBaudRateEnum)fieldValue);
                case configFieldsEnum.gpsProtocol:
                    return GPSPortProtocolEnumToString((GPSPortProtocolEnum)fieldValue);
                case configFieldsEnum.userBehaviorSwitches:
                    // The whole 16-bit switch word is shown as one plain decimal number; the
                    // individual switches are not decoded here.
                    return fieldValue.ToString();
                case configFieldsEnum.baroSetting:
                    // Barometric setting counts are thousandths, so 29920 shows as "29.920".
                    return baroCountToString(fieldValue);
                case configFieldsEnum.alarmSelector:
                    return alarmTypeEnumToString((alarmType)fieldValue);
                case configFieldsEnum.ecuBaudRate:
                    // Only this overload shows the three ecu fields as text. The overload that
                    // takes a model has no case for them and shows the raw decimal code.
                    return ecuBaudRateToString((ecuBaudRateEnum)fieldValue);
                case configFieldsEnum.ecuTerminalResistorEnable:
                    return Ohm120ToString((ecu120OhmEnum)fieldValue);
                case configFieldsEnum.ecuBaudRateDetectEnable:
                    return baudRateDetectionToString((ecuBaudRateDetectionEnum)fieldValue);
                default:
                    return fieldValue.ToString();
            }
        }
        /* Return a UInt16 for the number that corresponds to the string, as in 5 Hz is 5
         */
        public static UInt16 fieldStringToValue(configFieldsEnum fieldType, string valueString)
        {
            // returns the field value corresponding to the display string
            switch (fieldType)
            {
                // enums
                case configFieldsEnum.baudRate:
                case configFieldsEnum.portOneBaudRate:
                case configFieldsEnum.portTwoBaudRate:
                case configFieldsEnum.portThreeBaudRate:
                case configFieldsEnum.portFourBaudRate:
                    // Baud text that is not recognised parses as baud_57600, and the display text
                    // "invalid" does too.
                    return (UInt16)(baudRateStringToEnum(valueString));
                case configFieldsEnum.portOneUsage:
                case configFieldsEnum.portTwoUsage:
                case configFieldsEnum.portThreeUsage:
                case configFieldsEnum.portFourUsage:
                    // Usage text that is not recognised parses as PORT_OFF.
                    return (UInt16)(portUsageStringtoEnum(valueString));
                case configFieldsEnum.contPacketType:
                    // packetTypeStringToEnum throws ArgumentException for a name it does not know.
                    // Nothing here catches it, so the exception reaches the caller;
                    // fieldPanelToValue turns it into 0.
                    return (UInt16)(packetTypeStringToEnum(valueString));
                case configFieldsEnum.packetRateDivider:
                    // packetRateStringToEnum resolves every string to some rate or to quiet, so
                    // this case does not throw.
                    return (UInt16)(packetRateStringToEnum(valueString));
                // clock counts
                case configFieldsEnum.analogFilterClock1:
                case configFieldsEnum.analogFilterClock2:
                case configFieldsEnum.analogFilterClock3:
                    // A frequency becomes the nearest count. For example, "5357" gives 1500000 /
                    // (28 × 5357) − 1 = 9.0003, which rounds to 9, so a value shown by
                    // fieldValueToString reads back unchanged.
                    return (UInt16)(analogFilterClockFreqStringToCount(valueString));
                case configFieldsEnum.xHardIronBias:
                case configFieldsEnum.yHardIronBias:
                case configFieldsEnum.xHardIronBiasExt:
                case configFieldsEnum.yHardIronBiasExt:
                    // The Int16 result is cast to UInt16 with its bits kept. "-0.5" gives -16384
                    // and is stored as 49152, the same pattern the display side reads back as
                    // "-0.50000".
                    return (UInt16)(HardIronOffsetStringToCount(valueString));
                case configFieldsEnum.softIronScaleRatio:
                case configFieldsEnum.softIronScaleRatioExt:
                    // Ratio text is clamped to the range 0 to 1.99997 before scaling by 32768.
                    // "1.5" gives 49152, and "3" is clamped and gives 65535.
                    return (SoftIronRatioStringToCount(valueString));
                case configFieldsEnum.softIronAngle:
                case configFieldsEnum.softIronAngleExt:
                    // Angle text is clamped at -180 and scaled by 65536 / 360 with rounding. "45"
                    // gives 8192; "-45" gives -8192, stored as 57344, which the display side shows
                    // as "-45.00" again.
                    return (UInt16)(SoftIronAngleStringToCount(valueString));
                case configFieldsEnum.headingTrackOffset:
                case configFieldsEnum.rollOffsetExtMag:
                case configFieldsEnum.pitchOffsetExtMag:
                case configFieldsEnum.rollOffset:
                case configFieldsEnum.pitchOffset:
                case configFieldsEnum.yawOffset:
                    // "-90" gives -16384, stored as 49152, which matches the signed display above.
                    // Text that scales past 32767, such as "180", comes back as 0x7FFF and is
                    // stored as 32767.
                    return (UInt16)(degStringToSignedCount16(valueString));
                case configFieldsEnum.turnSwitchThresh:
                    // turnSwitchThresh is unsigned, so "270" gives 49152. Negative angles such as
                    // "-10", and 360 degrees or more, overflow and give 0xFFFF.
                    return (degToUnsignedCount16(valueString));
                case configFieldsEnum.gpsBaud:
                    return (UInt16)(GPSBaudRateStringToEnum(valueString));
                case configFieldsEnum.gpsProtocol:
                    return (UInt16)(GPSPortProtocolStringToEnum(valueString));
                case configFieldsEnum.baroSetting:
                    // "29.92" gives 29920. baroToCount holds the count between 25000 and 35000.
                    return (baroToCount(valueString));
                case configFieldsEnum.ecuBaudRate:
                    return (UInt16)(ecuBaudRateStringToEnum(valueString));
                default:
                    // Fields with no case above, such as the alarm limits,
                    // userBehaviorSwitches and the alarm selector, are parsed as plain unsigned integers.
                    // Text in the degree form the display side produces, such as "12.50",
                    // therefore ends in the catch below.
                    try
                    {
                        // Convert.ToUInt16 accepts only whole-number text from 0 to 65535. "70000"
                        // and "-1" overflow and "abc" is not a number; each of these failures
                        // gives 0xFFFF.
                        return (Convert.ToUInt16(valueString));
                    }
                    catch
                    {
                        return (0xFFFF);
                    }
            }
        }

        /* Return a string corresponding to the contents of a field, as in
         * RATE is 5 Hz
         * may need to pass the model number here to convert hard iron
         * offset
         * this version of fieldvalue to string called from OptionsDialog
         */
        public static string fieldValueToString(configFieldsEnum fieldType, UInt16 fieldValue, string model)
        {
            // returns a display string corresponding to the field's value
            switch (fieldType)
            {
                // enums
                case configFieldsEnum.baudRate:
                case configFieldsEnum.portOneBaudRate:
                case configFieldsEnum.portTwoBaudRate:
                case configFieldsEnum.portThreeBaudRate:
                case configFieldsEnum.portFourBaudRate:
                    return (baudRateEnumToString((baudRateEnum)fieldValue));
                case configFieldsEnum.portOneUsage:
                case configFieldsEnum.portTwoUsage:
                case configFieldsEnum.portThreeUsage:
                case configFieldsEnum.portFourUsage:
                    return (portUsageEnumtoString((portUsageEnum)fieldValue));
                case configFieldsEnum.contPacketType:
                    return (packetTypeEnumToString((garvezaPacketEnum)fieldValue));
                case configFieldsEnum.packetRateDivider:
                    return (packetRateEnumToString((packetRateDividerEnum)fieldValue));
                // clock counts
                case configFieldsEnum.analogFilterClock1:
                case configFieldsEnum.analogFilterClock2:
                case configFieldsEnum.analogFilterClock3:
                    return (analogFilterClockCountToFreqString((UInt16)(fieldValue)));
                case configFieldsEnum.xHardIronBias:
                case configFieldsEnum.yHardIronBias:
                case configFieldsEnum.xHardIronBiasExt:
                case configFieldsEnum.yHardIronBiasExt:
                    // This is the only case in the overload that uses model. For a model string
                    // containing "80", "81" or "300", 16384 shows as "5.00000" on the ±10 scale;
                    // otherwise it shows as "0.50000".
                    return (HardIronOffsetCountToString((short)fieldValue, model));
                case configFieldsEnum.softIronScaleRatio:
                case configFieldsEnum.softIronScaleRatioExt:
                    return (SoftIronRatioCountToString(fieldValue));
                case configFieldsEnum.softIronAngle:
                case configFieldsEnum.softIronAngleExt:
                    return (countToDegString((short)fieldValue));
                case configFieldsEnum.headingTrackOffset:
                case configFieldsEnum.rollOffsetExtMag:
                case configFieldsEnum.pitchOffsetExtMag:
                case configFieldsEnum.rollOffset:
                case configFieldsEnum.pitchOffset:
                case configFieldsEnum.yawOffset:
                    return (countToDegString((short)fieldValue));
                case configFieldsEnum.turnSwitchThresh:
                case configFieldsEnum.rollUpperAlarmLimit:
                case configFieldsEnum.pitchUpperAlarmLimit:
                case configFieldsEnum.coneAngleLimit:
                    // fieldValue is already a UInt16, so the cast only makes the choice of the
                    // unsigned degree overload explicit: 49152 shows as "270.00".
                    return (countToDegString((UInt16)fieldValue));
                case configFieldsEnum.gpsBaud:
                    return (GPSPortBaudRateEnumToString((GPSPortBaudRateEnum)fieldValue));
                case configFieldsEnum.gpsProtocol:
                    return (GPSPortProtocolEnumToString((GPSPortProtocolEnum)fieldValue));
                case configFieldsEnum.userBehaviorSwitches:
                    return (fieldValue.ToString());
                case configFieldsEnum.baroSetting:
                    return (baroCountToString(fieldValue));
                case configFieldsEnum.alarmSelector:
                    return (alarmTypeEnumToString((alarmType)fieldValue));
                default:
                    return (fieldValue.ToString());
            }
        }

        /* Return a UInt16 for the number that corresponds to the string, as in 5 Hz is 5
         */
        public static UInt16 fieldStringToValue(configFieldsEnum fieldType, string valueString, string model)
        {
            // returns the field value corresponding to the display string
            switch (fieldType)
            {
                // enums
                case configFieldsEnum.baudRate:
                // Same as the overload without a model, except that hard iron is parsed on the ±10
                // scale and ecuBaudRate is parsed as a plain number.
                case configFieldsEnum.portOneBaudRate:
                case configFieldsEnum.portTwoBaudRate:
                case configFieldsEnum.portThreeBaudRate:
                case configFieldsEnum.portFourBaudRate:
                    return (UInt16)(baudRateStringToEnum(valueString));
                case configFieldsEnum.portOneUsage:
                case configFieldsEnum.portTwoUsage:
                case configFieldsEnum.portThreeUsage:
                case configFieldsEnum.portFourUsage:
                    return (UInt16)(portUsageStringtoEnum(valueString));
                case configFieldsEnum.contPacketType:
                    return (UInt16)(packetTypeStringToEnum(valueString));
                case configFieldsEnum.packetRateDivider:
                    return (UInt16)(packetRateStringToEnum(valueString));
                // clock counts
                case configFieldsEnum.analogFilterClock1:
                case configFieldsEnum.analogFilterClock2:
                case configFieldsEnum.analogFilterClock3:
                    return (UInt16)(analogFilterClockFreqStringToCount(valueString));
                case configFieldsEnum.xHardIronBias:
                case configFieldsEnum.yHardIronBias:
                case configFieldsEnum.xHardIronBiasExt:
                case configFieldsEnum.yHardIronBiasExt:
                    return (UInt16)(HardIronOffsetStringToCount(valueString, model));
                case configFieldsEnum.softIronScaleRatio:
                case configFieldsEnum.softIronScaleRatioExt:
                    return (SoftIronRatioStringToCount(valueString));
                case configFieldsEnum.softIronAngle:
                case configFieldsEnum.softIronAngleExt:
                    return (UInt16)(SoftIronAngleStringToCount(valueString));
                case configFieldsEnum.headingTrackOffset:
                case configFieldsEnum.rollOffsetExtMag:
                case configFieldsEnum.pitchOffsetExtMag:
                case configFieldsEnum.rollOffset:
                case configFieldsEnum.pitchOffset:
                case configFieldsEnum.yawOffset:
                    return (UInt16)(degStringToSignedCount16(valueString));
                case configFieldsEnum.turnSwitchThresh:
                    return (degToUnsignedCount16(valueString));
                case configFieldsEnum.gpsBaud:
                    return (UInt16)(GPSBaudRateStringToEnum(valueString));
                case configFieldsEnum.gpsProtocol:
                    return (UInt16)(GPSPortProtocolStringToEnum(valueString));
                case configFieldsEnum.baroSetting:
                    return (baroToCount(valueString));
                default:
                    try
                    {
                        return (Convert.ToUInt16(valueString));
                    }
                    catch
                    {
                        return (0xFFFF);
                    }
            }
        }
        //60xx Nav320 Nav380, 64xx NAV420  all use 40/40 scale factors
        public static string HardIronOffsetCountToString(short count, string model)
        {
            // The model test is a substring search anywhere in the text, so any model string
            // containing "80", "81" or "300" selects the ±10 scale. A null model throws
            // NullReferenceException at the first IndexOf.
            if ((model.IndexOf("80") != -1) || (model.IndexOf("81") != -1) || (model.IndexOf("300") != -1))
            {
                // The value is count × 10 / 32768: 16384 gives 5.00000 and -32768 gives -10.00000.
                // One count is about 0.0003 on this scale.
                double conv = (double)count * 10.0 / (Math.Pow(2.0, 15.0));
                return (conv.ToString("F5"));
            }
            else
            {
                // On the ±1 scale, 16384 gives 0.50000. F5 keeps five decimals, which is close to
                // one count (about 0.00003).
                return ((count / (Math.Pow(2.0, 15.0))).ToString("F5"));
            }
        }

        /// <summary>
        /// The inverse of HardIronOffsetCountToString: the ±10 scale for the same models, else ±1.
        /// </summary>
        public static Int16 HardIronOffsetStringToCount(string hardIronString, string model)
        {
            double scale = ((model.IndexOf("80") != -1) || (model.IndexOf("81") != -1) || (model.IndexOf("300") != -1)) ? 10.0 : 1.0;
            // bounds check
            double dVal = Convert.ToDouble(hardIronString);
            // Out-of-range text is clamped, not rejected. The upper cap is 0.99997 of the scale
            // because the full scale would give 32768, one past Int16.MaxValue, and Convert.ToInt16
            // would throw. 9.9997 scales to 32767.02, which rounds to 32767.
            if (dVal < -scale)
                dVal = -scale;
            else if (dVal >= scale)
                dVal = 0.99997 * scale;
            // On the ±10 scale 5.0 becomes 16384 and -10.0 becomes -32768; on the ±1 scale 0.5
            // becomes 16384.
            return Convert.ToInt16(dVal / scale * Math.Pow(2.0, 15.0));
        }

        /// <summary>
        /// Returns 0 both when the panel is empty and when parsing throws. Because 0 is also a real
        /// value for many fields, a caller cannot tell a failure from a zero. The 0xFFFF and 0x7FFF
        /// markers returned by the inner parsers pass through unchanged. Only Controls[0] is read,
        /// so the editing control must be the first child of the panel.
        /// </summary>
        public static UInt16 fieldPanelToValue(configFieldsEnum type, Panel curPanel, string model)
        {
            // called when the dialog has been closed successfully -- read the contents
            // of the field and convert it to a valid value for that field type

            if (curPanel.Controls.Count < 1)  // no controls in this panel?
                return 0;

            try
            {
                // Every exception from the parser ends in the catch below: FormatException from
                // non-numeric text, OverflowException from the Convert calls without their own
                // handler, or ArgumentException from packetTypeStringToEnum.
                return (fieldStringToValue(type, curPanel.Controls[0].Text, model));
            }
            catch // string conversion didn't work -- send a zero
            {
                return 0;
            }
        }
        /// <summary>
        /// Values outside the four members show as "invalid port usage", and that text parses back
        /// as PORT_OFF.
        /// </summary>
        public static string portUsageEnumtoString(portUsageEnum fieldValue)
        {
            // Each of the four display strings is a case label in portUsageStringtoEnum, so the
            // four known codes read back unchanged.
            switch (fieldValue)
            {
                case portUsageEnum.PORT_OFF:
                    return "port off";
                case portUsageEnum.CRM_PORT:
                    return "CRM port";
                case portUsageEnum.PRIMARY_UCB_PORT:
                    return "primary UCB port";
                case portUsageEnum.SECONDARY_UCB_PORT:
                    return "secondary UCB port";
                default:
                    return "invalid port usage";
            }
        }

        /// <summary>
        /// Unknown text, null included, maps to PORT_OFF, so this parser never fails.
        /// </summary>
        public static portUsageEnum portUsageStringtoEnum(string usageString)
        {
            switch (usageString)
            {
                case "CRM port":
                    return portUsageEnum.CRM_PORT;
                case "primary UCB port":
                    return portUsageEnum.PRIMARY_UCB_PORT;
                case "secondary UCB port":
                    return portUsageEnum.SECONDARY_UCB_PORT;
                case "port off":
                default:
                    return portUsageEnum.PORT_OFF;
            }
        }

        /// <summary>
        /// Unknown text maps to ALARM_INDEPENDENT. alarmTypeEnumToString also shows unknown codes as
        /// "Independent Axis", so this field never displays as invalid.
        /// </summary>
        public static alarmType alarmSelectorStringtoEnum(string alarmTypeString)
        {
            switch (alarmTypeString)
            {
                case "Independent Axis":
                    return alarmType.ALARM_INDEPENDENT;
                case "Cone Angle":
                    return alarmType.ALARM_CONE_ANGLE;
                default:
                    return alarmType.ALARM_INDEPENDENT;
            }
        }

        public static string alarmTypeEnumToString(alarmType fieldValue)
        {
            switch (fieldValue)
            {
                case alarmType.ALARM_INDEPENDENT:
                    return "Independent Axis";
                case alarmType.ALARM_CONE_ANGLE:
                    return "Cone Angle";
                default:
                    return "Independent Axis";
            }
        }

        /// <summary>
        /// Unknown codes show as "invalid", which ecuBaudRateStringToEnum reads back as baud_500.
        /// </summary>
        public static string ecuBaudRateToString(ecuBaudRateEnum baud)
        {
            // Each of the three rate strings is a case label in ecuBaudRateStringToEnum, so the
            // known rates read back unchanged. Only the "invalid" text changes the value.
            switch (baud)
            {
                case ecuBaudRateEnum.baud_500:
                    return ("500kbps");
                case ecuBaudRateEnum.baud_250:
                    return ("250kbps");
                case ecuBaudRateEnum.baud_125:
                    return ("125kbps");
                default:
                    return ("invalid");
            }
        }

        /// <summary>
        /// The eight strings must match the case labels of baudRateStringToEnum exactly.
        /// GPSPortBaudRateEnumToString uses the same text for the rates both offer, but
        /// GPSPortBaudRateEnum is a separate enum type with its own parser.
        /// </summary>
        public static string baudRateEnumToString(baudRateEnum fieldValue)
        {
            // returns string corresponding to a "RATE is x" field
            switch (fieldValue)
            {
                case baudRateEnum.baud_9600:
                    return "9600 baud";
                case baudRateEnum.baud_19200:
                    return "19200 baud";
                case baudRateEnum.baud_38400:
                    return "38400 baud";
                case baudRateEnum.baud_57600:
                    return "57600 baud";
                case baudRateEnum.baud_115200:
                    return "115200 baud";
                case baudRateEnum.baud_230400:
                    return "230400 baud";
                case baudRateEnum.baud_460800:
                    return "460800 baud";
                case baudRateEnum.baud_921600:
                    return "921600 baud";
                default:
                    return "invalid";
            }
        }

        /// <summary>
        /// Unknown codes show as "invalid", which ecuBaudRateDetectionToEnum reads back as auto_detect_close.
        /// </summary>
        public static string baudRateDetectionToString(ecuBaudRateDetectionEnum fieldValue)
        {
            switch (fieldValue)
            {
                case ecuBaudRateDetectionEnum.auto_detect_close:
                    return "close";
                case ecuBaudRateDetectionEnum.auto_detect_open:
                    return "open";
                default:
                    return "invalid";
            }
        }

        /// <summary>
        /// Unknown codes show as "invalid", which ecuOhmToEnum reads back as Ohm_close.
        /// </summary>
        public static string Ohm120ToString(ecu120OhmEnum fieldValue)
        {
            switch (fieldValue)
            {
                // Ohm_close is shown as "OFF" and Ohm_open as "ON". ecuOhmToEnum reads the two
                // strings back with the same pairing.
                case ecu120OhmEnum.Ohm_close:
                    return "OFF";
                case ecu120OhmEnum.Ohm_open:
                    return "ON";
                default:
                    return "invalid";
            }
        }

        /// <summary>
        /// Unknown text, including "invalid" and null, selects baud_57600.
        /// </summary>
        public static baudRateEnum baudRateStringToEnum(string baudString)
        {
            switch (baudString)
            {
                case "9600 baud":
                    return baudRateEnum.baud_9600;
                case "19200 baud":
                    return baudRateEnum.baud_19200;
                case "38400 baud":
                    return baudRateEnum.baud_38400;
                case "57600 baud":
                    return baudRateEnum.baud_57600;
                case "115200 baud":
                    return baudRateEnum.baud_115200;
                case "230400 baud":
                    return baudRateEnum.baud_230400;
                case "460800 baud":
                    return baudRateEnum.baud_460800;
                case "921600 baud":
                    return baudRateEnum.baud_921600;
                default:
                    return baudRateEnum.baud_57600;
            }
        }

        /* Express baud rate in units of bytes per second.
         * For 115200baud = 11520 bytes/s
         */
        public static Int32 baudRateEnumToBytesPerSecond(baudRateEnum baudRateE)
        {
            // Each result is the baud rate divided by ten, counting ten bit times per byte on the
            // serial line: 57600 baud gives 5760 bytes/s. A code with no case gives 0.
            switch (baudRateE)
            {
                case baudRateEnum.baud_9600:
                    return (960);
                case baudRateEnum.baud_19200:
                    return (1920);
                case baudRateEnum.baud_38400:
                    return (3840);
                case baudRateEnum.baud_57600:
                    return (5760);
                case baudRateEnum.baud_115200:
                    return (11520);
                case baudRateEnum.baud_230400:
                    return (23040);
                case baudRateEnum.baud_460800:
                    return (46080);
                case baudRateEnum.baud_921600:
                    return (92160);
                default:
                    return (0);
            }
        }

        public static string packetRateEnumToString(packetRateDividerEnum fieldValue)
        {
            // returns string corresponding to a "RATE is x" field
            switch (fieldValue)
            {
                // The divider members hold the divisor of a 100 Hz base and are named for the rate:
                // divider_2Hz is 50, divider_25Hz is 4 and divider_100Hz is 1. Rates above 100 Hz have
                // their own named members.
                case packetRateDividerEnum.quiet:
                    // Each string here is a case label in packetRateStringToEnum, so all twelve
                    // known rates, "Quiet" included, read back unchanged.
                    return "Quiet";
                case packetRateDividerEnum.divider_2Hz:
                    return "2 Hz";
                case packetRateDividerEnum.divider_5Hz:
                    return "5 Hz";
                case packetRateDividerEnum.divider_10Hz:
                    return "10 Hz";
                case packetRateDividerEnum.divider_20Hz:
                    return "20 Hz";
                case packetRateDividerEnum.divider_25Hz:
                    return "25 Hz";
                case packetRateDividerEnum.divider_50Hz:
                    return "50 Hz";
                case packetRateDividerEnum.divider_100Hz:
                    return "100 Hz";
                case packetRateDividerEnum.divider_200Hz:
                    return "200 Hz";
                case packetRateDividerEnum.divider_500Hz:
                    return "500 Hz";
                case packetRateDividerEnum.divider_1000Hz:
                    return "1000 Hz";
                case packetRateDividerEnum.divider_2000Hz:
                    return "2000 Hz";
                default:
                    return "Invalid packet rate";
            }
        }

        public static packetRateDividerEnum packetRateStringToEnum(string dividerString)
        {
            switch (dividerString)
            {
                case "2 Hz":
                    return packetRateDividerEnum.divider_2Hz;
                case "5 Hz":
                    return packetRateDividerEnum.divider_5Hz;
                case "10 Hz":
                    return packetRateDividerEnum.divider_10Hz;
                case "20 Hz":
                    return packetRateDividerEnum.divider_20Hz;
                case "25 Hz":
                    return packetRateDividerEnum.divider_25Hz;
                case "50 Hz":
                    return packetRateDividerEnum.divider_50Hz;
                case "100 Hz":
                    return packetRateDividerEnum.divider_100Hz;
                case "200 Hz":
                    return packetRateDividerEnum.divider_200Hz;
                case "500 Hz":
                    return packetRateDividerEnum.divider_500Hz;
                case "1000 Hz":
                    return packetRateDividerEnum.divider_1000Hz;
                case "2000 Hz":
                    return packetRateDividerEnum.divider_2000Hz;
                // Any unrecognised string selects quiet, including null and a rate not
                // listed here. A mistyped rate therefore stops output rather than raising an
                // error.
                case "Quiet":
                default:
                    return packetRateDividerEnum.quiet;
            }
        }

        /// <summary>
        /// Each string here must match the case in GPSBaudRateStringToEnum that returns the same
        /// member, or the value changes on a round trip. Unknown codes show as "Invalid baud",
        /// which parses back as autoBaud.
        /// </summary>
        public static string GPSPortBaudRateEnumToString(GPSPortBaudRateEnum fieldValue)
        {
            switch (fieldValue)
            {
                case GPSPortBaudRateEnum.autoBaud:
                    return "Auto baud";
                case GPSPortBaudRateEnum.baud_9600:
                    return "9600 baud";
                case GPSPortBaudRateEnum.baud_19200:
                    return "19200 baud";
                case GPSPortBaudRateEnum.baud_38400:
                    return "38400 baud";
                case GPSPortBaudRateEnum.baud_57600:
                    return "57600 baud";
                default:
                    return "Invalid baud";
            }
        }

        /// <summary>
        /// Unknown text selects autoBaud.
        /// </summary>
        public static GPSPortBaudRateEnum GPSBaudRateStringToEnum(string fieldValue)
        {
            // returns string corresponding to a "RATE is x" field
            switch (fieldValue)
            {
                case "Auto baud":
                    return GPSPortBaudRateEnum.autoBaud;
                case "9600 baud":
                    return GPSPortBaudRateEnum.baud_9600;
                case "19200 baud":
                    return GPSPortBaudRateEnum.baud_19200;
                case "38400 baud":
                    return GPSPortBaudRateEnum.baud_38400;
                case "57600 baud":
                    return GPSPortBaudRateEnum.baud_57600;
                default:
                    return GPSPortBaudRateEnum.autoBaud;
            }
        }

        /// <summary>
        /// Unknown text, "invalid" included, selects baud_500.
        /// </summary>
        public static ecuBaudRateEnum ecuBaudRateStringToEnum(string baud)
        {
            switch (baud)
            {
                case "500kbps":
                    return (ecuBaudRateEnum.baud_500);
                case "250kbps":
                    return (ecuBaudRateEnum.baud_250);
                case "125kbps":
                    return (ecuBaudRateEnum.baud_125);
                default:
                    return (ecuBaudRateEnum.baud_500);
            }
        }

        /// <summary>
        /// Unknown text selects auto_detect_close.
        /// </summary>
        public static ecuBaudRateDetectionEnum ecuBaudRateDetectionToEnum(string detect)
        {
            switch (detect)
            {
                case "close":
                    return (ecuBaudRateDetectionEnum.auto_detect_close);
                case "open":
                    return (ecuBaudRateDetectionEnum.auto_detect_open);
                default:
                    return (ecuBaudRateDetectionEnum.auto_detect_close);
            }
        }

        /// <summary>
        /// Matching is case-sensitive, so "on" in lower case selects Ohm_close.
        /// </summary>
        public static ecu120OhmEnum ecuOhmToEnum(string ohm)
        {
            switch (ohm)
            {
                case "OFF":
                    return (ecu120OhmEnum.Ohm_close);
                case "ON":
                    return (ecu120OhmEnum.Ohm_open);
                default:
                    return (ecu120OhmEnum.Ohm_close);
            }
        }

        /// <summary>
        /// This parser takes the bare number without a unit, unlike packetRateStringToEnum. Unknown
        /// text selects ODR_2Hz.
        /// </summary>
        public static ecuODREnum ecuODRToEnum(string odr)
        {
            switch (odr)
            {
                case "2":
                    return (ecuODREnum.ODR_2Hz);
                case "5":
                    return (ecuODREnum.ODR_5Hz);
                case "10":
                    return (ecuODREnum.ODR_10Hz);
                case "20":
                    return (ecuODREnum.ODR_20Hz);
                case "25":
                    return (ecuODREnum.ODR_25Hz);
                case "50":
                    return (ecuODREnum.ODR_50Hz);
                case "100":
                    return (ecuODREnum.ODR_100Hz);
                default:
                    return (ecuODREnum.ODR_2Hz);
            }
        }

        public static string GPSPortProtocolEnumToString(GPSPortProtocolEnum fieldValue)
        {
            // An unknown code shows as "Invalid protocol", which GPSPortProtocolStringToEnum reads
            // back as autoDetect, so the raw code is lost on a round trip.
            switch (fieldValue)
            {
                case GPSPortProtocolEnum.autoDetect:                   // yes, I know it's the same as auto baud
                    return "Auto detect";
                case GPSPortProtocolEnum.ublox:
                    return "ublox";
                case GPSPortProtocolEnum.NovatelBinary:
                    return "Novatel binary";
                case GPSPortProtocolEnum.NovatelAscii:
                    return "Novatel ASCII";
                case GPSPortProtocolEnum.NMEA:
                    return "NMEA";
                default:
                    return "Invalid protocol";
            }
        }

        /// <summary>
        /// Unknown text, null included, selects autoDetect.
        /// </summary>
        public static GPSPortProtocolEnum GPSPortProtocolStringToEnum(string fieldValue)
        {
            // returns string corresponding to a "RATE is x" field
            switch (fieldValue)
            {
                case "Auto detect":
                    return GPSPortProtocolEnum.autoDetect;   // yes, I know it's the same as auto baud
                case "ublox":
                    return GPSPortProtocolEnum.ublox;
                case "Novatel binary":
                    return GPSPortProtocolEnum.NovatelBinary;
                case "Novatel ASCII":
                    return GPSPortProtocolEnum.NovatelAscii;
                case "NMEA":
                    return GPSPortProtocolEnum.NMEA;
                default:
                    return GPSPortProtocolEnum.autoDetect;
            }
        }

        /* 7 for count, 1 for checksum. packetSize is measured in bytes.
         */
        public static int packetSize(garvezaPacketEnum packetType)
        {
            // Every branch below, the default included, assigns dataSize, so the initial 0 never
            // reaches the return.
            Int32 dataSize = 0;
            // Each entry is the payload length only; the fixed overhead is added once at the
            // return. GARVEZA_PACKET_ANGLE0, for example, gives 30 + 7 = 37 bytes.
            switch (packetType)
            {
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE0:
                    dataSize = 30;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE1:
                    dataSize = 32;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE2:
                    dataSize = 30;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE3:
                    dataSize = 52;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE4:
                    dataSize = 38;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE5:
                    dataSize = 62;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE6:
                    dataSize = 10;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE7:
                    dataSize = 16;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLEU:
                    dataSize = 42;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR0:
                    dataSize = 30;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1:
                    dataSize = 24;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2:
                    dataSize = 28;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR3:
                    dataSize = 54;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSORM:
                    dataSize = 62;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_NAV0:
                    dataSize = 32;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_NAV1:
                    dataSize = 42;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW0:
                    dataSize = 54;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1:
                    dataSize = 54;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW2:
                    dataSize = 66;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW3:
                    dataSize = 38;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4:
                    dataSize = 54;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW5:
                    dataSize = 70;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW6:
                    dataSize = 66;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7:
                    // FACTORY_RAW7 has the largest listed payload, 134 bytes, which gives 141
                    // bytes in total.
                    dataSize = 134;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAWM:
                    dataSize = 116;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_TEST0:
                    dataSize = 28;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_TEST1:
                    dataSize = 30;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_ID:
                    dataSize = 37; //count + id + major + minor + packetIDs + deviceID + model + dummy + checksum
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION:
                    dataSize = 5;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL:
                    dataSize = 15;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU:
                    // KERNEL_CPU, B1 and B2 each carry a one-byte payload, which gives 8 bytes in
                    // total.
                    dataSize = 1;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_B1:
                    dataSize = 1;
                    break;
                case garvezaPacketEnum.GARVEZA_PACKET_B2:
                    dataSize = 1;
                    break;
                default:
                    // Packet types with no case, including GARVEZA_PACKET_KERNEL_TASKS, _KERNEL_SEMAPHORES,
                    // _USER1, _USER2 and any new member, get a payload of 1000, so the
                    // method returns 1007.
                    dataSize = 1000;
                    break;
            }
            return (dataSize + 7);
        }

        public static string packetTypeEnumToString(garvezaPacketEnum fieldValue)
        {
            // Each of the 37 members named here maps to its packetTypeString constant, and
            // packetTypeStringToEnum maps each constant back, so these names survive a round trip.
            // Any other code gives "Unknown".
            switch (fieldValue)
            {
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE0:
                    return packetTypeString_angle0;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE1:
                    return packetTypeString_angle1;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE2:
                    return packetTypeString_angle2;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE3:
                    return packetTypeString_angle3;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE4:
                    return packetTypeString_angle4;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE5:
                    return packetTypeString_angle5;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE6:
                    return packetTypeString_angle6;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE7:
                    return packetTypeString_angle7;
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLEU:
                    return packetTypeString_angleU;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR0:
                    return packetTypeString_scaledSensor0;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1:
                    return packetTypeString_scaledSensor1;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2:
                    return packetTypeString_scaledSensor2;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR3:
                    return packetTypeString_scaledSensor3;
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSORM:
                    return packetTypeString_scaledSensorM;
                case garvezaPacketEnum.GARVEZA_PACKET_NAV0:
                    return packetTypeString_navigation0;
                case garvezaPacketEnum.GARVEZA_PACKET_NAV1:
                    return packetTypeString_navigation1;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW0:
                    return packetTypeString_factoryRaw0;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1:
                    return packetTypeString_factoryRaw1;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW2:
                    return packetTypeString_factoryRaw2;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW3:
                    return packetTypeString_factoryRaw3;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4:
                    return packetTypeString_factoryRaw4;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW5:
                    return packetTypeString_factoryRaw5;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW6:
                    return packetTypeString_factoryRaw6;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7:
                    return packetTypeString_factoryRaw7;
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAWM:
                    return packetTypeString_factoryRawM;
                case garvezaPacketEnum.GARVEZA_PACKET_TEST0:
                    return packetTypeString_test0;
                case garvezaPacketEnum.GARVEZA_PACKET_TEST1:
                    return packetTypeString_test1;
                case garvezaPacketEnum.GARVEZA_PACKET_ID:
                    return packetTypeString_id;
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION:
                    return packetTypeString_versionData;
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL:
                    return packetTypeString_versionAllData;
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU:
                    return packetTypeString_kernelCpu;
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS:
                    return packetTypeString_kernelTasks;
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES:
                    return packetTypeString_kernelSemaphores;
                case garvezaPacketEnum.GARVEZA_PACKET_B1:
                    return packetTypeString_b1;
                case garvezaPacketEnum.GARVEZA_PACKET_B2:
                    return packetTypeString_b2;
                case garvezaPacketEnum.GARVEZA_PACKET_USER1:
                    return packetTypeString_user1;
                case garvezaPacketEnum.GARVEZA_PACKET_USER2:
                    return packetTypeString_user2;
                default:
                    return "Unknown";
            }
        }

        public static garvezaPacketEnum packetTypeStringToEnum(string packetString)
        {
            // The case labels are the packetTypeString constants, so matching is exact and
            // case-sensitive. "angle0" in lower case, "Unknown" and null all reach the throw.
            switch (packetString)
            {
                case packetTypeString_angle0:
                    return garvezaPacketEnum.GARVEZA_PACKET_ANGLE0;
                case packetTypeString_angle1:
                    return garvezaPacketEnum.GARVEZA_PACKET_ANGLE1;
                case packetTypeString_angle2:
                    return garvezaPacketEnum.GARVEZA_PACKET_ANGLE2;
                case packetTypeString_angle3:
                    return garvezaPacketEnum.GARVEZA_PACKET_ANGLE3;
                case packetTypeString_angle4:
                    return garvezaPacketEnum.GARVEZA_PACKET_ANGLE4;
                case packetTypeString_angle5:
                    return garvezaPacketEnum.GARVEZA_PACKET_ANGLE5;
                case packetTypeString_angle6:
                    return garvezaPacketEnum.GARVEZA_PACKET_ANGLE6;
                case packetTypeString_angle7:
                    return garvezaPacketEnum.GARVEZA_PACKET_ANGLE7;
                case packetTypeString_angleU:
                    return garvezaPacketEnum.GARVEZA_PACKET_ANGLEU;
                case packetTypeString_scaledSensor0:
                    return garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR0;
                case packetTypeString_scaledSensor1:
                    return garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1;
                case packetTypeString_scaledSensor2:
                    return garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2;
                case packetTypeString_scaledSensor3:
                    return garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR3;
                case packetTypeString_scaledSensorM:
                    return garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSORM;
                case packetTypeString_navigation0:
                    return garvezaPacketEnum.GARVEZA_PACKET_NAV0;
                case packetTypeString_navigation1:
                    return garvezaPacketEnum.GARVEZA_PACKET_NAV1;
                case packetTypeString_factoryRaw0:
                    return garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW0;
                case packetTypeString_factoryRaw1:
                    return garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1;
                case packetTypeString_factoryRaw2:
                    return garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW2;
                case packetTypeString_factoryRaw3:
                    return garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW3;
                case packetTypeString_factoryRaw4:
                    return garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4;
                case packetTypeString_factoryRaw5:
                    return garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW5;
                case packetTypeString_factoryRaw6:
                    return garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW6;
                case packetTypeString_factoryRaw7:
                    return garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7;
                case packetTypeString_factoryRawM:
                    return garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAWM;
                case packetTypeString_test0:
                    return garvezaPacketEnum.GARVEZA_PACKET_TEST0;
                case packetTypeString_test1:
                    return garvezaPacketEnum.GARVEZA_PACKET_TEST1;
                case packetTypeString_id:
                    return garvezaPacketEnum.GARVEZA_PACKET_ID;
                case packetTypeString_versionData:
                    return garvezaPacketEnum.GARVEZA_PACKET_VERSION;
                case packetTypeString_versionAllData:
                    return garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL;
                case packetTypeString_kernelCpu:
                    return garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU;
                case packetTypeString_kernelTasks:
                    return garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS;
                case packetTypeString_kernelSemaphores:
                    return garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES;
                case packetTypeString_b1:
                    return garvezaPacketEnum.GARVEZA_PACKET_B1;
                case packetTypeString_b2:
                    return garvezaPacketEnum.GARVEZA_PACKET_B2;
                case packetTypeString_user1:
                    return garvezaPacketEnum.GARVEZA_PACKET_USER1;
                case packetTypeString_user2:
                    return garvezaPacketEnum.GARVEZA_PACKET_USER2;
                default:
                    // Unlike the other parsers here, this one throws instead of choosing a
                    // default. Called through fieldStringToValue, the ArgumentException reaches
                    // that method's caller, and fieldPanelToValue turns it into 0.
                    throw new ArgumentException("bad packet string");
            }
        }

        /* f = 1.5 MHz / (28*(count+1))
         */
        public static string analogFilterClockCountToFreqString(UInt32 count)
        {
            // FOSC is 1.5 MHz in hertz. The divisor 28 × (count + 1) is written as 28 × count +
            // 28.
            const UInt32 FOSC = 1500000;
            UInt32 frequency;
            // Integer division truncates: count 0 gives 53571 (1500000 / 28 = 53571.43), and count
            // 65535 gives 1500000 / 1835008 = 0. The text therefore always ends in ".00".
            frequency = FOSC / ((28 * count) + 28);
            return ((float)frequency).ToString("f2");
        }

        /* f = 1.5 MHz / (28*(count+1))
         * This version Returns as float.
         */
        public static float analogFilterClockCountToFreqFloat(UInt32 count)
        {
            const UInt32 FOSC = 1500000;
            UInt32 frequency;
            // This gives the same truncated integer as the string version, returned as a float.
            // Count 9 gives 5357, not 5357.14.
            frequency = FOSC / ((28 * count) + 28);
            return (float)frequency;
        }

        public static UInt32 analogFilterClockFreqStringToCount(string freqString)
        {
            // returns frequency count bits
            try
            {
                // "1000" gives 1500000 / 28000 − 1 = 52.57, which rounds to 53. Math.Round sends
                // an exact half to the even neighbour, so a result of 2.5 would give 2.
                double dVal;
                dVal = Convert.ToDouble(freqString);
                // divide fosc by (28 * fosc/f-1)
                return(Convert.ToUInt16(Math.Round((1500000.0 / (28.0 * dVal)) - 1)));
            }
            catch (OverflowException)
            {
                // Only overflow is caught. "0" divides to infinity, "200000" rounds to -1, and
                // frequencies below about 0.82 Hz give counts over 65535. Text that is not a
                // number raises FormatException, which passes to the caller.
                return 0xFFFF;  // bad value marker, not valid
            }
        }

        /// <summary>
        /// Each axis enum has its own converter. Unknown codes show as "unknown orientation", which
        /// the matching parser reads back as posX.
        /// </summary>
        public static string forwardOrientationToString(orientationField.forwardOrientationEnum inOrient)
        {
            switch (inOrient)
            {
                case orientationField.forwardOrientationEnum.posX:
                    return ("+Ux");
                case orientationField.forwardOrientationEnum.negX:
                    return ("-Ux");
                case orientationField.forwardOrientationEnum.posY:
                    return ("+Uy");
                case orientationField.forwardOrientationEnum.negY:
                    return ("-Uy");
                case orientationField.forwardOrientationEnum.posZ:
                    return ("+Uz");
                case orientationField.forwardOrientationEnum.negZ:
                    return ("-Uz");
                default:
                    return "unknown orientation";
            }
        }

        public static string rightOrientationToString(orientationField.rightOrientationEnum inOrient)
        {
            // This uses the same six labels and the same "unknown orientation" fallback as
            // forwardOrientationToString, applied to the right-axis enum.
            switch (inOrient)
            {
                case orientationField.rightOrientationEnum.posX:
                    return ("+Ux");
                case orientationField.rightOrientationEnum.negX:
                    return ("-Ux");
                case orientationField.rightOrientationEnum.posY:
                    return ("+Uy");
                case orientationField.rightOrientationEnum.negY:
                    return ("-Uy");
                case orientationField.rightOrientationEnum.posZ:
                    return ("+Uz");
                case orientationField.rightOrientationEnum.negZ:
                    return ("-Uz");
                default:
                    return "unknown orientation";
            }
        }

        public static string downOrientationToString(orientationField.downOrientationEnum inOrient)
        {
            // This uses the same six labels and the same "unknown orientation" fallback as
            // forwardOrientationToString, applied to the down-axis enum.
            switch (inOrient)
            {
                case orientationField.downOrientationEnum.posX:
                    return ("+Ux");
                case orientationField.downOrientationEnum.negX:
                    return ("-Ux");
                case orientationField.downOrientationEnum.posY:
                    return ("+Uy");
                case orientationField.downOrientationEnum.negY:
                    return ("-Uy");
                case orientationField.downOrientationEnum.posZ:
                    return ("+Uz");
                case orientationField.downOrientationEnum.negZ:
                    return ("-Uz");
                default:
                    return "unknown orientation";
            }
        }

        /// <summary>
        /// Unknown text selects posX. Forward, right and down are converted independently, and
        /// nothing here checks that they name different axes.
        /// </summary>
        public static orientationField.forwardOrientationEnum forwardOrientationStringToEnum(string inOrientStr)
        {
            switch (inOrientStr)
            {
                case "+Ux":
                    return orientationField.forwardOrientationEnum.posX;
                case "-Ux":
                    return orientationField.forwardOrientationEnum.negX;
                case "+Uy":
                    return orientationField.forwardOrientationEnum.posY;
                case "-Uy":
                    return orientationField.forwardOrientationEnum.negY;
                case "+Uz":
                    return orientationField.forwardOrientationEnum.posZ;
                case "-Uz":
                    return orientationField.forwardOrientationEnum.negZ;
                default:
                    return orientationField.forwardOrientationEnum.posX;
            }
        }

        /// <summary>
        /// Unknown text selects posX, the same default as the forward axis.
        /// </summary>
        public static orientationField.rightOrientationEnum rightOrientationStringToEnum(string inOrientStr)
        {
            switch (inOrientStr)
            {
                case "+Ux":
                    return orientationField.rightOrientationEnum.posX;
                case "-Ux":
                    return orientationField.rightOrientationEnum.negX;
                case "+Uy":
                    return orientationField.rightOrientationEnum.posY;
                case "-Uy":
                    return orientationField.rightOrientationEnum.negY;
                case "+Uz":
                    return orientationField.rightOrientationEnum.posZ;
                case "-Uz":
                    return orientationField.rightOrientationEnum.negZ;
                default:
                    return orientationField.rightOrientationEnum.posX;
            }
        }

        /// <summary>
        /// Unknown text selects posX, the same default as the other two axes.
        /// </summary>
        public static orientationField.downOrientationEnum downOrientationStringToEnum(string inOrientStr)
        {
            switch (inOrientStr)
            {
                case "+Ux":
                    return orientationField.downOrientationEnum.posX;
                case "-Ux":
                    return orientationField.downOrientationEnum.negX;
                case "+Uy":
                    return orientationField.downOrientationEnum.posY;
                case "-Uy":
                    return orientationField.downOrientationEnum.negY;
                case "+Uz":
                    return orientationField.downOrientationEnum.posZ;
                case "-Uz":
                    return orientationField.downOrientationEnum.negZ;
                default:
                    return orientationField.downOrientationEnum.posX;
            }
        }

        public static string userBehaviorEnumToString(int idx)
        {
            try
            {
                // In an unchecked context the int is cast to userBehaviorEnum without a range
                // check. Any value that matches no member, a negative one for example, gives
                // "reserved".
                switch ((userBehaviorEnum)idx)
                {
                    case userBehaviorEnum.freelyIntegrate:
                        return userBehaviorString_freelyIntegrate;
                    case userBehaviorEnum.restartOnOverRange:
                        return userBehaviorString_restartOnOverRange;
                    case userBehaviorEnum.stationaryYawLock:
                        return userBehaviorString_stationaryYawLock;
                    case userBehaviorEnum.useGps:
                        return userBehaviorString_useGps;
                    case userBehaviorEnum.useMags:
                        return userBehaviorString_useMags;
                    case userBehaviorEnum.dynamicMotion:
                        return userBehaviorString_dynamicMotion;
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }
        public static string[] userBehaviorBoolToString(userBehaviorField inUserBehavior)
        {
            // The array has six slots, indexed by the numeric values of the six userBehaviorEnum
            // members. Those values must be 0 to 5 and distinct: a larger value throws
            // IndexOutOfRangeException and a repeated one overwrites a slot. Slot i then lines up
            // with the label userBehaviorEnumToString(i) returns.
            string[] strings = new string[6];
            strings[(int)userBehaviorEnum.freelyIntegrate] = boolToString(inUserBehavior.freeIntegrate);
            strings[(int)userBehaviorEnum.useMags] = boolToString(inUserBehavior.useMags);
            strings[(int)userBehaviorEnum.useGps] = boolToString(inUserBehavior.useGps);
            strings[(int)userBehaviorEnum.stationaryYawLock] = boolToString(inUserBehavior.stationaryYawLock);
            strings[(int)userBehaviorEnum.restartOnOverRange] = boolToString(inUserBehavior.restartOnOver);
            strings[(int)userBehaviorEnum.dynamicMotion] = boolToString(inUserBehavior.dynamicMotion);
            return strings;
        }
        public static string boolToString(bool inBool)
        {
            // "ON" and "OFF" are the same words Ohm120ToString and ecuOhmToEnum use.
            if (inBool)
                return ("ON");
            return ("OFF");
        }

        public static float HardIronCountToFloat(Int16 count)
        {
            // This always uses the ±1 scale, with no model test, so 16384 gives 0.5 for every
            // device.
            return ((float)(count / (Math.Pow(2.0, 15.0))));
        }

        /* Soft Iron ratio is unsigned
         */
        public static float SoftIronCountToFloat(UInt16 count)
        {
            // The count is unsigned, so 0 to 65535 maps to 0 up to just under 2: 32768 gives 1.0
            // and 65535 gives 1.99997.
            return ((float)(count / (Math.Pow(2.0, 15.0))));
        }

        public static string HardIronOffsetCountToString(Int16 count)
        {
            // This overload never scales by ten. fieldValueToString without a model uses it, so
            // there -32768 shows as "-1.00000" whatever the device.
            return ((count / (Math.Pow(2.0, 15.0))).ToString("F5"));
        }
        public static string SoftIronRatioCountToString(UInt16 count)
        {
            return ((count / (Math.Pow(2.0, 15.0))).ToString("F5"));
        }

        public static Int16 HardIronOffsetStringToCount(string hardIronString)
        {
            // bounds check
            double dVal = Convert.ToDouble(hardIronString);
            // The clamp is the one in the model overload with the scale fixed at 1. "-2" becomes
            // -32768, and "1" becomes 0.99997, which scales to 32767.02 and rounds to 32767.
            // Convert.ToInt16 rounds to the nearest whole number, with exact halves going to the
            // even one.
            if (dVal < -1.0)
                dVal = -1.0;
            else if (dVal >= 1.0)
                dVal = 0.99997;
            return Convert.ToInt16(dVal * Math.Pow(2.0, 15.0));
        }

        /* this is ratio of minor axis to major axis
         */
        public static UInt16 SoftIronRatioStringToCount(string softIronString)
        {
            double dVal = Convert.ToDouble(softIronString);
            if (dVal < 0.0)
                dVal = 0.0;
            else if (dVal >= 2.0)
                dVal = 1.99997;
            return Convert.ToUInt16(dVal * Math.Pow(2.0, 15.0));
        }

        public static Int16 SoftIronAngleStringToCount(string softIronString)
        {
            // bounds check
            double dVal = Convert.ToDouble(softIronString);
            // Clamped text is scaled by 65536 / 360 and rounded. "45" gives 8192, and anything
            // below -180 is clamped and gives -32768.
            if (dVal < -180.0)
                dVal = -180.0;
            else if (dVal >= 180.0)
                dVal =180.0;

            return Convert.ToInt16(Math.Round(dVal * Math.Pow(2.0, 16.0) / 360.0));
        }

        public static float countToDeg(Int16 count)
        {
            // Signed counts cover one full turn at 65536 per 360 degrees: -32768 gives -180 and
            // 16384 gives 90. count × 360 is computed in int, which cannot overflow for an Int16.
            return ((float)(count * 360 / Math.Pow(2.0, 16.0)));
        }

        public static string countToDegString(Int16 count)
        {
            // Two decimals hide detail below 0.01 degree. Count 1 (0.0055 degrees) shows as
            // "0.01", which degStringToSignedCount16 reads back as 1.82, rounded to 2.
            return ((float)(count * 360 / Math.Pow(2.0, 16.0))).ToString("F2");
        }

        public static string countToDegString(UInt16 count)
        {
            // In this unsigned overload, 0 to 65535 maps to 0 to 359.99, so 65535 shows as
            // "359.99" and 32768 as "180.00".
            return ((float)(count * 360 / Math.Pow(2.0, 16.0))).ToString("F2");
        }

        // uses fixed format, so no format errors
        public static Int16 degFloatToCount(float value)
        {
            return degStringToSignedCount16(value.ToString());
        }

        public static Int16 degStringToSignedCount16(string degString)
        {
            try
            {
                // The result is rounded to the nearest count: "45.1" gives 8210.2, so 8210.
                return (Convert.ToInt16(Math.Round(Convert.ToDouble(degString) * Math.Pow(2.0, 16.0) / 360.0)));
            }
            catch (OverflowException)
            {
                // Any result outside Int16, for example "200" (36409), returns 0x7FFF. Text that
                // is not a number throws FormatException, which is not caught here.
                return (0x7FFF);
            }
        }

        public static float turnSwitchCountToDegFloat(UInt16 count)
        {
            // This is the unsigned counterpart of countToDeg: 49152 gives 270 and 65535 gives
            // 359.9945.
            return ((float)(count * 360 / Math.Pow(2.0, 16.0)));
        }

        public static UInt16 turnSwitchDegFloatToCount(float turnSwitchFloat)
        {
            // The float goes through its text and degToUnsignedCount16(string), so 270f gives
            // 49152 and -10f gives 0xFFFF.
            return degToUnsignedCount16(turnSwitchFloat.ToString());
        }

        public static Int16 degToSignedCount16(string degString)
        {
            // This uses the same computation and the same 0x7FFF overflow value as
            // degStringToSignedCount16.
            try
            {
                return (Convert.ToInt16(Math.Round(Convert.ToDouble(degString) * Math.Pow(2.0, 16.0) / 360.0)));
            }
            catch (OverflowException)
            {
                return (0x7FFF);
            }
        }
        public static UInt16 degToUnsignedCount16(string degString)
        {
            try
            {
                // The unsigned range covers 0 up to just under 360 degrees. "359.99" gives
                // 65534.18, so 65534, while "360" gives 65536 and overflows to 0xFFFF.
                return (Convert.ToUInt16(Math.Round(Convert.ToDouble(degString) * Math.Pow(2.0, 16.0) / 360.0)));
            }
            catch (OverflowException)
            {
                return (0xFFFF);
            }
        }
        public static Int16 degToSignedCount16(float dVal)
        {
            // The float overloads of both degree converters format the value as text first, so
            // they share the string versions' rounding and overflow markers.
            return degStringToSignedCount16(dVal.ToString());
        }
        public static UInt16 degToUnsignedCount16(float dVal)
        {
            return degToUnsignedCount16(dVal.ToString());
        }

        public static UInt16 baroToCount(float fVal)
        {
            // The conversion to UInt16 happens before the clamp. Negative inputs such as -1, and
            // inputs from about 65.54 up, throw OverflowException instead of being clamped.
            // Otherwise the count is held between 25000 and 35000: 29.92 gives 29920, 20 gives
            // 25000 and 40 gives 35000.
            UInt16 ustVal = Convert.ToUInt16(Math.Round(fVal * 1000.0));
            if (ustVal < (25000))
            {
                ustVal = 25000;
            }
            else if (ustVal >= 35000)
            {
                ustVal = 35000;
            }
            return ustVal;
        }
        public static UInt16 baroToCount(string st)
        {
            // The text is read as a double and narrowed to float before scaling: "29.92" gives
            // 29920.
            return baroToCount((float)Convert.ToDouble(st));
        }

        public static string baroCountToString(UInt16 count)
        {
            // Three decimals keep every count: 29920 shows as "29.920", and baroToCount reads it
            // back unchanged.
            return ((float)(count / 1000.0)).ToString("F3");
        }
        public static float baroCountToFloat(UInt16 count)
        {
            return (float)(count / 1000.0);
        }

        public static Int16 rollStringToCount(string st)
        {
            // bounds check -- rollBoundsCheck already ensures the right sign
            double roll;
            // The clamp keeps roll within ±180, and Convert.ToInt16 rounds to the nearest count:
            // "90" gives 16384 and "-200" gives -32768.
            roll = Convert.ToDouble(st);

            if (roll >= 180.0f)
                roll = 180.0f;
            else if (roll < -180.0f)
                roll = -180.0f;
            return Convert.ToInt16((roll * Math.Pow(2.0, 16.0) / 360.0));
        }
        /// <summary>
        /// This matches the model overload of fieldPanelToValue, including returning 0 on an empty
        /// panel or any exception, except that hard iron fields are read on the ±1 scale.
        /// </summary>
        public static UInt16 fieldPanelToValue(configFieldsEnum type, Panel curPanel)
        {
            // called when the dialog has been closed successfully -- read the contents
            // of the field and convert it to a valid value for that field type

            if (curPanel.Controls.Count < 1)  // no conrols in this panel?
                return 0;

            try
            {
                return (fieldStringToValue(type, curPanel.Controls[0].Text));
            }
            catch // string conversion didn't work -- send a zero
            {
                return 0;
            }
        }

        /// <summary>
        /// This method and each int-to-label method below cast the int to its bitField enum, which
        /// does not throw in an unchecked context. Any value that none of the cases names returns
        /// "reserved". Here there are eleven named cases.
        /// </summary>
        public static string OldBitEnumToString(int idx)
        {
            try
            {
                switch ((bitField.oldBitEnum)idx)
                {
                    case bitField.oldBitEnum.algIntegrityLSB:
                        return "Algorithm Integrity (LSB)";
                    case bitField.oldBitEnum.algIntegrityMSB:
                        return "Algorithm Integrity (MSB)";
                    case bitField.oldBitEnum.eepromError:
                        return "EEPROM Error";
                    case bitField.oldBitEnum.hwError:
                        return "Hardware Error";
                    case bitField.oldBitEnum.magAlign:
                        return "Mag Align";
                    case bitField.oldBitEnum.noLock1PPS:
                        return "No 1PPS Lock";
                    case bitField.oldBitEnum.noLockGPS:
                        return "No GPS Lock";
                    // "Sensor Over Range" is also the label sensorStatusEnumToString gives
                    // overRange.
                    case bitField.oldBitEnum.sensorOverRange:
                        return "Sensor Over Range";
                    case bitField.oldBitEnum.serialCommError:
                        return "Serial Comm Error";
                    case bitField.oldBitEnum.swError:
                        return "Software Error";
                    // "Turn Switch" is also the label swStatusEnumToString gives turnSwitch,
                    // so the text alone does not identify the group.
                    case bitField.oldBitEnum.turnSwitch:
                        return "Turn Switch";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }

        public static string masterBitStatusEnumToString(int idx)
        {
            try
            {
                switch ((bitField.masterBitStatusEnum)idx)
                {
                    // Nine cases are named. "Hardware Error" and "Software Error" are also labels
                    // in OldBitEnumToString, so the text does not show which enum it came from.
                    case bitField.masterBitStatusEnum.comError:
                        return "Comm Error";
                    case bitField.masterBitStatusEnum.comStatus:
                        return "Comm Status";
                    case bitField.masterBitStatusEnum.hwError:
                        return "Hardware Error";
                    case bitField.masterBitStatusEnum.hwStatus:
                        return "Hardware Status";
                    case bitField.masterBitStatusEnum.masterFail:
                        return "Master Failure";
                    case bitField.masterBitStatusEnum.masterStatus:
                        return "Master Status";
                    case bitField.masterBitStatusEnum.sensorStatus:
                        return "Sensor Status";
                    case bitField.masterBitStatusEnum.swError:
                        return "Software Error";
                    case bitField.masterBitStatusEnum.swStatus:
                        return "Software Status";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }
        public static string masterBitStatusTopEnumToString(int idx)
        {
            try
            {
                switch ((bitField.masterBitStatusTopEnum)idx)
                {
                    // Twelve cases are named. Several labels repeat elsewhere: "Mag Align" in
                    // OldBitEnumToString, "OAT Fail" in hwStatusEnumToString, "Algorithm Init" in
                    // swAlgBitEnumToString, and "Master Status" and "Sensor Status" in
                    // masterBitStatusEnumToString.
                    case bitField.masterBitStatusTopEnum.masterFailTop:
                        return "Master Fail";
                    case bitField.masterBitStatusTopEnum.algorithmInit:
                        return "Algorithm Init";
                    case bitField.masterBitStatusTopEnum.attidataFail:
                        return "Attitude";
                    case bitField.masterBitStatusTopEnum.headingFail:
                        return "Heading";
                    case bitField.masterBitStatusTopEnum.airdataFail:
                        return "Air Data";
                    case bitField.masterBitStatusTopEnum.magAlignInvalid:
                        return "Mag Align";
                    case bitField.masterBitStatusTopEnum.oatFail:
                        return "OAT Fail";
                    case bitField.masterBitStatusTopEnum.masterStatus:
                        return "Master Status";
                    case bitField.masterBitStatusTopEnum.hardwareStatus:
                        return "HW Status";
                    case bitField.masterBitStatusTopEnum.comStatus:
                        return "COM Status";
                    case bitField.masterBitStatusTopEnum.softwareStatus:
                        return "SW Status";
                    case bitField.masterBitStatusTopEnum.sensorStatus:
                        return "Sensor Status";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }
        public static string hwBitEnumToString(int idx)
        {
            try
            {
                switch ((bitField.hwBitEnum)idx)
                {
                    // Only two values have labels here; every other value reads "reserved".
                    case bitField.hwBitEnum.powerError:
                        return "Power Error";
                    case bitField.hwBitEnum.envError:
                        return "Environmental Error";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }

        public static string hwPowerBitEnumToString(int idx)
        {
            try
            {
                switch ((bitField.hwPowerBitEnum)idx)
                {
                    // Nine power entries are named; any other value reads "reserved".
                    case bitField.hwPowerBitEnum.inPower:
                        return "Input Power";
                    case bitField.hwPowerBitEnum.inCurrent:
                        return "Input Current";
                    case bitField.hwPowerBitEnum.inVoltage:
                        return "Input Voltage";
                    case bitField.hwPowerBitEnum.fiveVolt:
                        return "5V Bus";
                    case bitField.hwPowerBitEnum.threeVolt:
                        return "3V Bus";
                    case bitField.hwPowerBitEnum.twoVolt:
                        return "2V Bus";
                    case bitField.hwPowerBitEnum.twoFiveRef:
                        return "2.5V Reference";
                    case bitField.hwPowerBitEnum.sixVolt:
                        return "6V Bus";
                    case bitField.hwPowerBitEnum.gndRef:
                        return "Ground Reference";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }

        public static string hwSensorBitEnumToString(int idx)
        {
            try
            {
                switch ((bitField.hwSensorBitEnum)idx)
                {
                    // Eight sensor-current entries are named, three for accelerometers, three for
                    // rates and two for pressures.
                    case bitField.hwSensorBitEnum.accel1Current:
                        return "Accel1 Current";
                    case bitField.hwSensorBitEnum.accel2Current:
                        return "Accel2 Current";
                    case bitField.hwSensorBitEnum.accel3Current:
                        return "Accel3 Current";
                    case bitField.hwSensorBitEnum.rate1Current:
                        return "Rate1 Current";
                    case bitField.hwSensorBitEnum.rate2Current:
                        return "Rate2 Current";
                    case bitField.hwSensorBitEnum.rate3Current:
                        return "Rate3 Current";
                    case bitField.hwSensorBitEnum.staticPresCurrent:
                        return "Static Pressure Current";
                    case bitField.hwSensorBitEnum.dynamicPresCurrent:
                        return "Dynamic Pressure Current";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }
        public static string hwInternalCommBitEnumToString(int idx)
        {
            try
            {
                switch ((bitField.hwInternalCommEnum)idx)
                {
                    // Four entries are named; values outside them read "reserved".
                    case bitField.hwInternalCommEnum.sensorDataErr:
                        return "Sensor Data Err";
                    case bitField.hwInternalCommEnum.adcErr:
                        return "ADC Err";
                    case bitField.hwInternalCommEnum.ioupNoComm:
                        return "IOUP No Comm";
                    case bitField.hwInternalCommEnum.ioupNoLoad:
                        return "IOUP No Load";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }
        public static string hwEnvBitEnumToString(int idx)
        {
            try
            {
                switch ((bitField.hwEnvBitEnum)idx)
                {
                    // Only pcbTemp has a label, so every other value returns "reserved".
                    case bitField.hwEnvBitEnum.pcbTemp:
                        return "PCB Temp";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }
        public static string comBitEnumToString(int idx)
        {
            try
            {
                switch ((bitField.comBitEnum)idx)
                {
                    // Two serial ports are named; any other value gives "reserved".
                    case bitField.comBitEnum.serialAError:
                        return "Serial Port A Error";
                    case bitField.comBitEnum.serialBError:
                        return "Serial Port B Error";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }
        public static string comSerialBitEnumToString(int idx)
        {
            try
            {
                switch ((bitField.comSerialBitEnum)idx)
                {
                    // Five serial line conditions are named; any other value gives "reserved".
                    case bitField.comSerialBitEnum.breakDetect:
                        return "Break Detect";
                    case bitField.comSerialBitEnum.framingError:
                        return "Framing Error";
                    case bitField.comSerialBitEnum.parityError:
                        return "Parity Error";
                    case bitField.comSerialBitEnum.rxOverflow:
                        return "RX oveflow";
                    case bitField.comSerialBitEnum.txOverflow:
                        return "TX overflow";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }

        public static string swBitEnumToString(int idx)
        {
            try
            {
                switch ((bitField.swBitEnum)idx)
                {
                    // Two entries are named; any other value gives "reserved".
                    case bitField.swBitEnum.algError:
                        return "Algorithm Error";
                    case bitField.swBitEnum.dataError:
                        return "Data Error";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }

        public static string swAlgBitEnumToString(int idx)
        {
            try
            {
                switch ((bitField.swAlgBitEnum)idx)
                {
                    // Three entries are named. "Algorithm Init" is also the label
                    // masterBitStatusTopEnumToString gives algorithmInit.
                    case bitField.swAlgBitEnum.init:
                        return "Algorithm Init";
                    case bitField.swAlgBitEnum.missedNavStep:
                        return "Missed Navigation Step";
                    case bitField.swAlgBitEnum.overRange:
                        return "Over Range";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }
        public static string swDataBitEnumToString(int idx)
        {
            try
            {
                switch ((bitField.swDataBitEnum)idx)
                {
                    // Two entries are named; any other value gives "reserved".
                    case bitField.swDataBitEnum.calCrcError:
                        return "Cal CRC Error";
                    case bitField.swDataBitEnum.magAlignOutOfBounds:
                        return "Mag Align Out of Bounds";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }

        public static string hwStatusEnumToString(int idx)
        {
            try
            {
                switch ((bitField.hwStatusEnum)idx)
                {
                    // Seven entries are named. "OAT Fail" is also a label in
                    // masterBitStatusTopEnumToString.
                    case bitField.hwStatusEnum.noDGPS:
                        return "No DGPS";
                    case bitField.hwStatusEnum.unlocked1PPS:
                        return "Unlocked 1PPS";
                    case bitField.hwStatusEnum.unlockedInternalGPS:
                        return "Unlocked Internal GPS";
                    case bitField.hwStatusEnum.unlockedEeprom:
                        return "Unlocked EEPROM";
                    case bitField.hwStatusEnum.oatFail:
                        return "OAT Fail";
                    case bitField.hwStatusEnum.externalMagFail:
                        return "Ext Mag Fail";
                    case bitField.hwStatusEnum.internalAirData:
                        return "Internal Air Data";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }

        public static string comStatusEnumToString(int idx)
        {
            try
            {
                switch ((bitField.comStatusEnum)idx)
                {
                    // Three entries are named, one for each missing external source.
                    case bitField.comStatusEnum.noExternalGPS:
                        return "No External GPS";
                    case bitField.comStatusEnum.noExternalMag:
                        return "No External Mag";
                    case bitField.comStatusEnum.noExternalAirData:
                        return "No External Air Data";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }

        public static string swStatusEnumToString(int idx)
        {
            try
            {
                switch ((bitField.swStatusEnum)idx)
                {
                    // Six entries are named. "Turn Switch" is shared with OldBitEnumToString, as
                    // noted there.
                    case bitField.swStatusEnum.algInit:
                        return "Algorithm Initializing";
                    case bitField.swStatusEnum.highGain:
                        return "High Gain";
                    case bitField.swStatusEnum.attitudeOnlyAlg:
                        return "Attitude Only Alg";
                    case bitField.swStatusEnum.turnSwitch:
                        return "Turn Switch";
                    case bitField.swStatusEnum.noGpsTrackRef:
                        return "No GPS track ref";
                    case bitField.swStatusEnum.noMagHeadingRef:
                        return "No Mag Heading ref";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }

        public static string sensorStatusEnumToString(int idx)
        {
            try
            {
                switch ((bitField.sensorStatusEnum)idx)
                {
                    // Four entries are named; any other value gives "reserved".
                    case bitField.sensorStatusEnum.overRange:
                        return "Sensor Over Range";
                    case bitField.sensorStatusEnum.magAlignInvalid:
                        return "Mag Alignment Invalid";
                    case bitField.sensorStatusEnum.magSnMatchFail:
                        return "Mag SN Match Fail";
                    case bitField.sensorStatusEnum.noAirDataAiding:
                        return "No Air Data Aiding";
                    default:
                        return "reserved";
                }
            }
            catch
            {
                return "reserved";
            }
        }

        #endregion
    }

}
