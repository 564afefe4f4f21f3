/*
 * Describes fixed-size packet fields and converts between their raw bytes and scaled engineering
 * values. The base class keeps the raw bytes in fieldValue, in the byte order BitConverter uses,
 * and interprets them according to dataType. getEngValue multiplies by resolution, and setEngValue
 * divides by it. setRawValue(byte[]) copies numBytes bytes into the existing fieldValue and
 * reverses them, so a subclass constructor must already have allocated that array. Each subclass
 * is a preset whose constructor fixes width, scale, range, units and type, and
 * dataFieldEnumToString supplies display labels for field identifiers.
 */
using System;

namespace Garveza.packetLib
{
    // ------------------------------------------------------------
    public class dataField
    {
        public int               id;
        public string            description;
        public unitsEnum         units;
        /// <summary>
        /// Selects which BitConverter reader and writer the conversions use; any value not named in
        /// a switch below falls to the default branch, the same one type_i2 uses.
        /// </summary>
        public dataFieldTypeEnum dataType;
        public double            resolution; // factor used to scale counts to units
        /// <summary>
        /// No conversion below clamps or checks against minRange or maxRange; among the shown code
        /// only the dataField_altitudeGPS override reads maxRange.
        /// </summary>
        public double            minRange;
        public double            maxRange;
        /// <summary>
        /// setRawValue(byte[]) copies exactly this many bytes, so it has to agree with the length
        /// of fieldValue and with the width dataType implies.
        /// </summary>
        public int               numBytes;
        /// <summary>
        /// Bytes in BitConverter order, least significant first on a little-endian host.
        /// setEngValue and setRawValue(uint) replace this array; setRawValue(byte[]) writes into
        /// the existing one.
        /// </summary>
        public byte[]            fieldValue;

        // ------------------------------------------------------------
        public virtual double getEngValue()
        {
            // Reads the raw value from the start of fieldValue with the reader for dataType and
            // scales it by resolution. For example, an i2 field with resolution 0.0078125 holding
            // bytes {0x00, 0x01} reads 256 on a little-endian host and returns 2.0. BitConverter
            // throws if fieldValue is null or shorter than the type width.
            switch (dataType)
            {
                case (dataFieldTypeEnum.type_u4) :
                    return ((double)resolution * BitConverter.ToUInt32(fieldValue, 0));
                case (dataFieldTypeEnum.type_i4) :
                // The _spec tags share the conversion of their plain integer type; only the tag
                // differs.
                case (dataFieldTypeEnum.type_i4_spec) :
                    return ((double)resolution * BitConverter.ToInt32(fieldValue, 0));
                case (dataFieldTypeEnum.type_u2) :
                case (dataFieldTypeEnum.type_u2_spec) :
                    return ((double)resolution * BitConverter.ToUInt16(fieldValue, 0));
                case (dataFieldTypeEnum.type_float) :
                    // For the float presets resolution is 1, so the stored single is returned
                    // unchanged apart from widening to double.
                    return ((double)resolution * BitConverter.ToSingle(fieldValue, 0));
                case (dataFieldTypeEnum.type_i2) :
                // Types without their own case are read as signed 16-bit, together with type_i2.
                default :
                    return ((double)resolution * BitConverter.ToInt16(fieldValue, 0));
            }
        }

        // ------------------------------------------------------------
        public void setEngValue(double inValue)
        {
            // Inverse of getEngValue: the value is turned back into counts before encoding. With
            // resolution 0.00030517578125, an input of 1.0 gives 3276.8 counts, which the integer
            // conversions round to 3277.
            double temp = inValue / resolution;
            switch (dataType)
            {
                case (dataFieldTypeEnum.type_u4) :
                    // Convert.ToUInt32 and its siblings round to the nearest integer with ties to
                    // even (2.5 becomes 2, 3.5 becomes 4). They throw OverflowException when the
                    // count does not fit, such as a negative count here or 70000 for a 16-bit
                    // type; fieldValue is then left unchanged. GetBytes allocates a new array
                    // whose size comes from the type, not from numBytes.
                    fieldValue = BitConverter.GetBytes(Convert.ToUInt32(temp));
                    break;
                case (dataFieldTypeEnum.type_i4) :
                case (dataFieldTypeEnum.type_i4_spec) :
                    fieldValue = BitConverter.GetBytes(Convert.ToInt32(temp));
                    break;
                case (dataFieldTypeEnum.type_u2) :
                case (dataFieldTypeEnum.type_u2_spec) :
                    fieldValue = BitConverter.GetBytes(Convert.ToUInt16(temp));
                    break;
                case (dataFieldTypeEnum.type_float) :
                    // The float case casts instead of rounding, so fractions survive at single
                    // precision; a count beyond float range becomes infinity instead of throwing.
                    fieldValue = BitConverter.GetBytes((float)temp);
                    break;
                case (dataFieldTypeEnum.type_i2) :
                default :
                    fieldValue = BitConverter.GetBytes(Convert.ToInt16(temp));
                    break;
            }
        }

        // ------------------------------------------------------------
        public void setRawValue(uint rawValue)
        {
            // Stores a raw bit pattern without scaling. For type_float the uint's bits are kept as
            // they are, so getEngValue later reinterprets them as a single-precision float rather
            // than converting the number.
            switch (dataType)
            {
                case (dataFieldTypeEnum.type_u4) :
                case (dataFieldTypeEnum.type_float) :
                    fieldValue = BitConverter.GetBytes(rawValue);
                    break;
                case (dataFieldTypeEnum.type_i4) :
                case (dataFieldTypeEnum.type_i4_spec) :
                    // In the default unchecked context this cast keeps the bits, so 0xFFFFFFFF
                    // becomes -1 and reads back as -1 times resolution.
                    fieldValue = BitConverter.GetBytes((int)rawValue);
                    break;
                case (dataFieldTypeEnum.type_u2) :
                case (dataFieldTypeEnum.type_u2_spec) :
                    // Only the low 16 bits are kept, so 0x12345 stores 0x2345. Both 16-bit
                    // branches emit the same two bytes; the reader that dataType selects decides
                    // whether they are seen as signed or unsigned.
                    fieldValue = BitConverter.GetBytes((Int16)(rawValue & 0xffff));
                    break;
                case (dataFieldTypeEnum.type_i2) :
                default :
                    fieldValue = BitConverter.GetBytes((UInt16)(rawValue & 0xffff));
                    break;
            }
        }

        // ------------------------------------------------------------
        public void setRawValue(byte[] bigEndByteArray)
        {
            // Copies the first numBytes input bytes into the existing fieldValue, then reverses
            // it. Input {0x12, 0x34} becomes {0x34, 0x12}, which reads as 0x1234 (4660) on a
            // little-endian host. Array.Copy throws if fieldValue is null or either array is
            // shorter than numBytes.
            Array.Copy(bigEndByteArray, fieldValue, numBytes);
            // The reversal covers all of fieldValue, not just the copied bytes, so the copied
            // bytes land at index 0 only when fieldValue.Length equals numBytes.
            Array.Reverse(fieldValue);
        }

        // ------------------------------------------------------------
        public static string dataFieldEnumToString(dataFieldEnum dataEnum)
        {
            // Maps each listed field identifier to a fixed display label by direct lookup; nothing
            // is derived from the enum name.
            switch (dataEnum)
            {
                case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS:     return "X Accel Counts";
                case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS:     return "Y Accel Counts";
                case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS:     return "Z Accel Counts";
                case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS:  return "X Ang Rate Counts";
                case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS:  return "Y Ang Rate Counts";
                case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS:  return "Z Ang Rate Counts";

                case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS1: return "X1 Accel Counts";
                case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS1: return "Y1 Accel Counts";
                case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS1: return "Z1 Accel Counts";
                case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS1: return "X1 Ang Rate Counts";
                case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS1: return "Y1 Ang Rate Counts";
                case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS1: return "Z1 Ang Rate Counts";

                case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS2: return "X2 Accel Counts";
                case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS2: return "Y2 Accel Counts";
                case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS2: return "Z2 Accel Counts";
                case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS2: return "X2 Ang Rate Counts";
                case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS2: return "Y2 Ang Rate Counts";
                case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS2: return "Z2 Ang Rate Counts";

                case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS3: return "X3 Accel Counts";
                case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS3: return "Y3 Accel Counts";
                case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS3: return "Z3 Accel Counts";
                case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS3: return "X3 Ang Rate Counts";
                case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS3: return "Y3 Ang Rate Counts";
                case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS3: return "Z3 Ang Rate Counts";

                case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS4: return "X4 Accel Counts";
                case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS4: return "Y4 Accel Counts";
                case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS4: return "Z4 Accel Counts";
                case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS4: return "X4 Ang Rate Counts";
                case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS4: return "Y4 Ang Rate Counts";
                case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS4: return "Z4 Ang Rate Counts";

                case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS1: return "Board Temp1 Counts";
                case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS2: return "Board Temp2 Counts";
                case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS3: return "Board Temp3 Counts";
                case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS4: return "Board Temp4 Counts";

                case dataFieldEnum.GARVEZA_X_MAG_COUNTS: return "X Mag Counts";
                case dataFieldEnum.GARVEZA_Y_MAG_COUNTS: return "Y Mag Counts";
                case dataFieldEnum.GARVEZA_Z_MAG_COUNTS: return "Z Mag Counts";
                case dataFieldEnum.GARVEZA_X_TEMP_COUNTS: return "X Temp Counts";
                case dataFieldEnum.GARVEZA_Y_TEMP_COUNTS: return "Y Temp Counts";
                case dataFieldEnum.GARVEZA_Z_TEMP_COUNTS: return "Z Temp Counts";
                case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS: return "Board Temp Counts";
                case dataFieldEnum.GARVEZA_INPUT_CURRENT_COUNTS: return "Input Current Counts";
                case dataFieldEnum.GARVEZA_INPUT_VOLT_COUNTS: return "Input Volt Counts";
                case dataFieldEnum.GARVEZA_FIVE_VOLT_BUS_COUNTS: return "5V Bus Counts";
                case dataFieldEnum.GARVEZA_THREE_VOLT_BUS_COUNTS: return "3V Bus Counts";
                case dataFieldEnum.GARVEZA_THREE_VOLT_ANALOG_COUNTS: return "3V Analog Counts";
                case dataFieldEnum.GARVEZA_THREE_VOLT_DIGITAL_COUNTS: return "3V Digital Counts";
                case dataFieldEnum.GARVEZA_TWO_VOLT_BUS_COUNTS: return "2V Bus Counts";
                case dataFieldEnum.GARVEZA_TWO_VOLT_IOUP_COUNTS: return "2V IOUP Counts";
                case dataFieldEnum.GARVEZA_TWO_VOLT_DUP_COUNTS: return "2V DUP Counts";
                case dataFieldEnum.GARVEZA_TWOFIVE_REF_COUNTS: return "2.5 Ref Counts";
                case dataFieldEnum.GARVEZA_SIX_VOLT_BUS_COUNTS: return "6V Bus Counts";
                case dataFieldEnum.GARVEZA_GROUND_REF_COUNTS: return "Ground Ref Counts";
                case dataFieldEnum.GARVEZA_FOUR_VOLT_BUS_COUNTS: return "4V Bus Counts";

                // The TAN identifiers get heading-relative labels (roll, pitch, turn, along and
                // cross heading, vertical) instead of axis letters.
                case dataFieldEnum.GARVEZA_X_ANG_RATE: return "X Angle Rate";
                case dataFieldEnum.GARVEZA_Y_ANG_RATE: return "Y Angle Rate";
                case dataFieldEnum.GARVEZA_Z_ANG_RATE: return "Z Angle Rate";
                case dataFieldEnum.GARVEZA_X_TAN_ANG_RATE: return "Roll Attitude Rate";
                case dataFieldEnum.GARVEZA_Y_TAN_ANG_RATE: return "pitch Attitude Rate";
                case dataFieldEnum.GARVEZA_Z_TAN_ANG_RATE: return "Turn Rate";
                case dataFieldEnum.GARVEZA_X_ACCEL: return "X Accel";
                case dataFieldEnum.GARVEZA_Y_ACCEL: return "Y Accel";
                case dataFieldEnum.GARVEZA_Z_ACCEL: return "Z Accel";
                case dataFieldEnum.GARVEZA_X_TAN_ACCEL: return "Along Heading Accel";
                case dataFieldEnum.GARVEZA_Y_TAN_ACCEL: return "Cross Heading Accel";
                case dataFieldEnum.GARVEZA_Z_TAN_ACCEL: return "Vertical Accel";
                case dataFieldEnum.GARVEZA_X_ANG_RATE1: return "X1 Angle Rate";
                case dataFieldEnum.GARVEZA_Y_ANG_RATE1: return "Y1 Angle Rate";
                case dataFieldEnum.GARVEZA_Z_ANG_RATE1: return "Z1 Angle Rate";
                case dataFieldEnum.GARVEZA_X_ACCEL1: return "X1 Accel";
                case dataFieldEnum.GARVEZA_Y_ACCEL1: return "Y1 Accel";
                case dataFieldEnum.GARVEZA_Z_ACCEL1: return "Z1 Accel";
                case dataFieldEnum.GARVEZA_X_ANG_RATE2: return "X2 Angle Rate";
                case dataFieldEnum.GARVEZA_Y_ANG_RATE2: return "Y2 Angle Rate";
                case dataFieldEnum.GARVEZA_Z_ANG_RATE2: return "Z2 Angle Rate";
                case dataFieldEnum.GARVEZA_X_ACCEL2: return "X2 Accel";
                case dataFieldEnum.GARVEZA_Y_ACCEL2: return "Y2 Accel";
                case dataFieldEnum.GARVEZA_Z_ACCEL2: return "Z2 Accel";
                case dataFieldEnum.GARVEZA_X_ANG_RATE3: return "X3 Angle Rate";
                case dataFieldEnum.GARVEZA_Y_ANG_RATE3: return "Y3 Angle Rate";
                case dataFieldEnum.GARVEZA_Z_ANG_RATE3: return "Z3 Angle Rate";
                case dataFieldEnum.GARVEZA_X_ACCEL3: return "X3 Accel";
                case dataFieldEnum.GARVEZA_Y_ACCEL3: return "Y3 Accel";
                case dataFieldEnum.GARVEZA_Z_ACCEL3: return "Z3 Accel";
                case dataFieldEnum.GARVEZA_X_ANG_RATE4: return "X4 Angle Rate";
                case dataFieldEnum.GARVEZA_Y_ANG_RATE4: return "Y4 Angle Rate";
                case dataFieldEnum.GARVEZA_Z_ANG_RATE4: return "Z4 Angle Rate";
                case dataFieldEnum.GARVEZA_X_ACCEL4: return "X4 Accel";
                case dataFieldEnum.GARVEZA_Y_ACCEL4: return "Y4 Accel";
                case dataFieldEnum.GARVEZA_Z_ACCEL4: return "Z4 Accel";
                case dataFieldEnum.GARVEZA_BOARD_TEMP1: return "Board1 Temp";
                case dataFieldEnum.GARVEZA_BOARD_TEMP2: return "Board2 Temp";
                case dataFieldEnum.GARVEZA_BOARD_TEMP3: return "Board3 Temp";
                case dataFieldEnum.GARVEZA_BOARD_TEMP4: return "Board4 Temp";
                case dataFieldEnum.GARVEZA_ROLL: return "Roll";
                case dataFieldEnum.GARVEZA_PITCH: return "Pitch";
                case dataFieldEnum.GARVEZA_YAW: return "Yaw";
                case dataFieldEnum.GARVEZA_YAW_TRUE: return "Yaw(true)";
                case dataFieldEnum.GARVEZA_X_MAG: return "X Mag";
                case dataFieldEnum.GARVEZA_Y_MAG: return "Y Mag";
                case dataFieldEnum.GARVEZA_Z_MAG: return "Z Mag";

                case dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS: return "X Rate Temp Counts";
                case dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS: return "Y Rate Temp Counts";
                case dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS: return "Z Rate Temp Counts";
                case dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS: return "X Accel Temp Counts";
                case dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS: return "Y Accel Temp Counts";
                case dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS: return "Z Accel Temp Counts";

                case dataFieldEnum.GARVEZA_X_RATE_TEMP: return "X Rate Temp";
                case dataFieldEnum.GARVEZA_Y_RATE_TEMP: return "Y Rate Temp";
                case dataFieldEnum.GARVEZA_Z_RATE_TEMP: return "Z Rate Temp";
                case dataFieldEnum.GARVEZA_BOARD_TEMP: return "Board Temp";
                case dataFieldEnum.GARVEZA_X_ACCEL_TEMP: return "X Accel Temp";
                case dataFieldEnum.GARVEZA_Y_ACCEL_TEMP: return "Y Accel Temp";
                case dataFieldEnum.GARVEZA_Z_ACCEL_TEMP: return "Z Accel Temp";

                case dataFieldEnum.GARVEZA_N_VEL: return "North Velocity";
                case dataFieldEnum.GARVEZA_E_VEL: return "East Velocity";
                case dataFieldEnum.GARVEZA_D_VEL: return "Down Velocity";
                case dataFieldEnum.GARVEZA_LONGITUDE: return "Longitude";
                case dataFieldEnum.GARVEZA_LATITUDE: return "Latitude";
                case dataFieldEnum.GARVEZA_ALTITUDE: return "Altitude";
                case dataFieldEnum.GARVEZA_GPS_ITOW: return "GPS ITOW";

                case dataFieldEnum.GARVEZA_TIME_ITOW: return "Time ITOW";

                case dataFieldEnum.GARVEZA_TIMER: return "Timer";
                case dataFieldEnum.GARVEZA_COUNTER: return "Counter";
                case dataFieldEnum.GARVEZA_COMP_HDG: return "Compass Heading";
                case dataFieldEnum.GARVEZA_BIT_STATUS: return "Master Bit Status";
                case dataFieldEnum.GARVEZA_BIT_HW: return "Hw Bit";
                case dataFieldEnum.GARVEZA_BIT_COM: return "Comm Bit";
                case dataFieldEnum.GARVEZA_BIT_SW: return "Sw Bit";
                case dataFieldEnum.GARVEZA_BIT_HW_POWER: return "Hw Power Bit";
                case dataFieldEnum.GARVEZA_BIT_HW_ENV: return "Hw Env Bit";
                case dataFieldEnum.GARVEZA_BIT_HW_SENSOR: return "Hw Sensor Bit";
                case dataFieldEnum.GARVEZA_BIT_INTERNAL_COMM: return "Hw Internal Comm Bit";
                case dataFieldEnum.GARVEZA_BIT_COM_SERIAL_A: return "Comm SerialA Bit";
                case dataFieldEnum.GARVEZA_BIT_COM_SERIAL_B: return "Comm SerialB Bit";
                case dataFieldEnum.GARVEZA_BIT_SW_ALG: return "Sw Alg Bit";
                case dataFieldEnum.GARVEZA_BIT_SW_DATA: return "Sw Data Bit";

                case dataFieldEnum.GARVEZA_STATUS_HW: return "Hw Status";
                case dataFieldEnum.GARVEZA_STATUS_COM: return "Comm Status";
                case dataFieldEnum.GARVEZA_STATUS_SW: return "Sw Status";
                case dataFieldEnum.GARVEZA_STATUS_SENSOR: return "Sensor Status";

                case dataFieldEnum.GARVEZA_BIT_STATUS_TOP: return "Master Bit Status Top";
                case dataFieldEnum.GARVEZA_OAT: return "OAT";
                case dataFieldEnum.GARVEZA_OAT_COUNTS: return "OAT Counts";
                case dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_COUNTS: return "Dyn Pressure Cnts";
                case dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_CURRENT_COUNTS: return "Dyn Pressure Curr Cnts";
                case dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP_COUNTS: return "Dyn Pressure Temp Cnts";
                case dataFieldEnum.GARVEZA_STATIC_PRESSURE_COUNTS: return "Static Pressure Cnts";
                case dataFieldEnum.GARVEZA_STATIC_PRESSURE_CURRENT_COUNTS: return "Static Pressure Current Cnts";
                case dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP_COUNTS: return "Static Pressure Temp Cnts";
                case dataFieldEnum.GARVEZA_DOWN_RATE: return "Down Rate";
                case dataFieldEnum.GARVEZA_AIRSPEED_CALIBRATED: return "Airspeed Calibrated";
                case dataFieldEnum.GARVEZA_AIRSPEED_TRUE: return "Airspeed True";
                case dataFieldEnum.GARVEZA_ALTITUDE_CORRECTED: return "Altitude Corrected";
                case dataFieldEnum.GARVEZA_ALTITUDE_DENSITY: return "Altitude Density";
                case dataFieldEnum.GARVEZA_ALTITUDE_PRESSURE: return "Altitude Pressure";
                case dataFieldEnum.GARVEZA_ALTITUDE_RATE: return "Altitude Rate";

                case dataFieldEnum.GARVEZA_SLIP_SKID: return "Slip Skid";

                case dataFieldEnum.GARVEZA_X_ACCEL_CURRENT_COUNTS: return "X Accel Current Counts";
                case dataFieldEnum.GARVEZA_Y_ACCEL_CURRENT_COUNTS: return "Y Accel Current Counts";
                case dataFieldEnum.GARVEZA_Z_ACCEL_CURRENT_COUNTS: return "Z Accel Current Counts";
                case dataFieldEnum.GARVEZA_X_ACCEL_EXT_COUNTS: return "X Accel Current Ext Counts";
                case dataFieldEnum.GARVEZA_Y_ACCEL_EXT_COUNTS: return "Y Accel Current Ext Counts";
                case dataFieldEnum.GARVEZA_Z_ACCEL_EXT_COUNTS: return "Z Accel Current Ext Counts";
                case dataFieldEnum.GARVEZA_X_ACCEL_EXT_TEMP_COUNTS: return "X Accel Ext Temp Counts";
                case dataFieldEnum.GARVEZA_Y_ACCEL_EXT_TEMP_COUNTS: return "Y Accel Ext Temp Counts";
                case dataFieldEnum.GARVEZA_Z_ACCEL_EXT_TEMP_COUNTS: return "Z Accel Ext Temp Counts";
                case dataFieldEnum.GARVEZA_X_MAG_TEMP_COUNTS: return "X Mag Temp Counts";
                case dataFieldEnum.GARVEZA_Y_MAG_TEMP_COUNTS: return "Y Mag Temp Counts";
                case dataFieldEnum.GARVEZA_Z_MAG_TEMP_COUNTS: return "Z Mag Temp Counts";
                case dataFieldEnum.GARVEZA_X_RATE_CURRENT_COUNTS: return "X Rate Current Counts";
                case dataFieldEnum.GARVEZA_Y_RATE_CURRENT_COUNTS: return "Y Rate Current Counts";
                case dataFieldEnum.GARVEZA_Z_RATE_CURRENT_COUNTS: return "Z Rate Current Counts";
            }
            // Any identifier without a case returns this label instead of throwing.
            return "unknownField";
        }
    }

    /// <summary>
    /// 16-bit signed angle at 360/65536, about 0.0054932 degrees per count. Counts -32768..32767
    /// cover -180 to about 179.9945 degrees, and 16384 counts read 90.
    /// </summary>
    public class dataField_angle : dataField
    {
        public dataField_angle()
        {
            numBytes = 2;
            resolution = (360.0 / 65536); // deg/bit
            minRange = -Math.PI;
            maxRange = +Math.PI;
            units = unitsEnum.deg;
            dataType = dataFieldTypeEnum.type_i2;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_angRate : dataField
    {
        /// <summary>
        /// scaleToStandard multiplies the base step of 0.01922607421875 deg/s per count. With the
        /// default 1, a count of 1000 reads 19.226 deg/s and 32767 reads about 629.98; a scale of 2
        /// doubles every reading.
        /// </summary>
        public dataField_angRate(double scaleToStandard = 1)
        {
            numBytes = 2;
            resolution = scaleToStandard * 0.01922607421875;
            minRange = -10.995574287564276;
            maxRange = +10.995574287564276;
            units = unitsEnum.deg_per_sec;
            dataType = dataFieldTypeEnum.type_i2;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_accel : dataField
    {
        /// <summary>
        /// With the default scale, 0.00030517578125 g per count maps 32767 counts to about 9.9997
        /// g, so the signed 16-bit span fits the ±10 g range. setEngValue(1.0) stores 3277.
        /// </summary>
        public dataField_accel(double scaleToStandard = 1)
        {
            numBytes = 2;
            resolution = scaleToStandard * 0.00030517578125;
            minRange = -10;
            maxRange = +10;
            units = unitsEnum.g;
            dataType = dataFieldTypeEnum.type_i2;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_mag : dataField
    {
        /// <summary>
        /// Fixed step of 0.000030517578125 gauss per count, so 16384 reads 0.5 and the signed
        /// 16-bit span is just under ±1. The constructor arguments change only the recorded range,
        /// not the scaling.
        /// </summary>
        public dataField_mag(double iMinRange = -1.0, double iMaxRange = 1.0)
        {
            numBytes = 2;
            resolution = 0.000030517578125;
            minRange = iMinRange;
            maxRange = iMaxRange;
            units = unitsEnum.gauss;
            dataType = dataFieldTypeEnum.type_i2;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_deltaVel : dataField
    {
        /// <summary>
        /// Signed 32-bit step of 4.6566128730773926E-08 m/s per count, so the largest count,
        /// 2147483647, reads about 100 m/s, the top of the stated range.
        /// </summary>
        public dataField_deltaVel()
        {
            numBytes = 4;
            resolution = 4.6566128730773926E-08; //accel * time_s_per_bit;
            minRange = -100;
            maxRange = +100;
            units = unitsEnum.meters_per_sec;
            dataType = dataFieldTypeEnum.type_i4;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_deltaAngle : dataField
    {
        /// <summary>
        /// Signed 32-bit step of 5.120213277435059E-09 rad per count; the largest count,
        /// 2147483647, reads about 10.9956, the same magnitude as the range limits.
        /// </summary>
        public dataField_deltaAngle()
        {
            numBytes = 4;
            resolution = 5.120213277435059E-09;
            minRange = -10.995574287564276;
            maxRange = +10.995574287564276;
            units = unitsEnum.radians;
            dataType = dataFieldTypeEnum.type_i4;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_count_16bit : dataField
    {
        /// <summary>
        /// Unscaled unsigned 16-bit count tagged type_u2_spec, which the conversions treat like
        /// type_u2, so it holds 0..65535.
        /// </summary>
        public dataField_count_16bit()
        {
            numBytes = 2;
            resolution = 1;
            minRange = 1;
            maxRange = 1;
            units = unitsEnum.counts;
            dataType = dataFieldTypeEnum.type_u2_spec;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_count_32bit : dataField
    {
        /// <summary>
        /// Unscaled unsigned 32-bit count; maxRange works out to 4294967295, the largest value
        /// type_u4 holds.
        /// </summary>
        public dataField_count_32bit()
        {
            numBytes = 4;
            resolution = 1;
            minRange = 0;
            maxRange = Math.Pow(2.0, 32) - 1;
            units = unitsEnum.counts;
            dataType = dataFieldTypeEnum.type_u4;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_count_bit : dataField
    {
        /// <summary>
        /// Unscaled signed 32-bit value tagged type_i4_spec and converted like type_i4, so a raw
        /// 0xFFFFFFFF set through setRawValue(uint) reads as -1.
        /// </summary>
        public dataField_count_bit()
        {
            numBytes = 4;
            resolution = 1;
            minRange = -(Math.Pow(2.0, 31));
            maxRange = Math.Pow(2.0, 31);
            units = unitsEnum.counts;
            dataType = dataFieldTypeEnum.type_i4_spec;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_float_accel : dataField
    {
        /// <summary>
        /// Single-precision value stored directly. With resolution 1, getEngValue returns the float
        /// as it is, and setEngValue only narrows the double to float.
        /// </summary>
        public dataField_float_accel()
        {
            numBytes = 4;
            resolution = 1;
            minRange = -16;
            maxRange = +16;
            units = unitsEnum.g;
            dataType = dataFieldTypeEnum.type_float;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_float_rate : dataField
    {
        /// <summary>
        /// Same storage and unit scale as dataField_float_accel; only the units and recorded range
        /// differ.
        /// </summary>
        public dataField_float_rate()
        {
            numBytes = 4;
            resolution = 1;
            minRange = -10.995574287564276;
            maxRange = +10.995574287564276;
            units = unitsEnum.deg_per_sec;
            dataType = dataFieldTypeEnum.type_float;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_float_temp : dataField
    {
        /// <summary>
        /// Single-precision temperature in degrees C, stored and returned unscaled like the other
        /// float presets.
        /// </summary>
        public dataField_float_temp()
        {
            numBytes = 4;
            resolution = 1;
            minRange = -40;
            maxRange = +100;
            units = unitsEnum.degrees_C;
            dataType = dataFieldTypeEnum.type_float;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_temp : dataField
    {
        /// <summary>
        /// 0.0030517578125 degrees C per count over signed 16 bits, so -32768 reads exactly -100
        /// and 32767 reads about 99.997, matching the range.
        /// </summary>
        public dataField_temp()
        {
            numBytes = 2;
            resolution = 0.0030517578125;
            minRange = -100;
            maxRange = +100;
            units = unitsEnum.degrees_C;
            dataType = dataFieldTypeEnum.type_i2;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_vel : dataField
    {
        /// <summary>
        /// 0.0078125 m/s per count, or 1/128, so signed 16-bit counts cover -256 to about 255.992,
        /// and 128 counts read 1 m/s.
        /// </summary>
        public dataField_vel()
        {
            numBytes = 2;
            resolution = 0.0078125;
            minRange = -256;
            maxRange = +256;
            units = unitsEnum.meters_per_sec;
            dataType = dataFieldTypeEnum.type_i2;
            fieldValue = new byte[numBytes];
        }
    };

    public class dataField_longitude : dataField
    {
        /// <summary>
        /// Signed 32-bit angle at 360/2^32 degrees per count, about 8.38E-08. 2^30 counts read 90,
        /// and -2^31 counts read -180.
        /// </summary>
        public dataField_longitude()
        {
            numBytes = 4;
            resolution = 360.0 / Math.Pow(2.0, 32);
            minRange = -180;
            maxRange = +180;
            units = unitsEnum.deg;
            dataType = dataFieldTypeEnum.type_i4;
            fieldValue = new byte[numBytes];
        }
    }

    public class dataField_latitude : dataField
    {
        /// <summary>
        /// Uses the same scaling and the same ±180 range as dataField_longitude.
        /// </summary>
        public dataField_latitude()
        {
            numBytes = 4;
            resolution = 360.0 / Math.Pow(2.0, 32);
            minRange = -180;
            maxRange = +180;
            units = unitsEnum.deg;
            dataType = dataFieldTypeEnum.type_i4;
            fieldValue = new byte[numBytes];
        }
    }

    public class dataField_altitudeGPS : dataField
    {
        /// <summary>
        /// 2^14/2^16 gives 0.25 m per count over signed 16 bits, so the base conversion yields
        /// -8192 to 8191.75 m.
        /// </summary>
        public dataField_altitudeGPS()
        {
            numBytes = 2;
            resolution = (Math.Pow(2.0, 14) / Math.Pow(2.0, 16));
            minRange = -100;
            maxRange = 16284;
            units = unitsEnum.meters;
            dataType = dataFieldTypeEnum.type_i2;
            fieldValue = new byte[numBytes];
        }
        /// <summary>
        /// Returns the base value unless it is at or above maxRange (16284), in which case maxRange
        /// is subtracted; a base value of 16290 would return 6. The assignment inside the
        /// conditional changes only the local variable.
        /// </summary>
        public override double getEngValue()
        {
            double val = base.getEngValue();
            return (val >= maxRange) ? val -= maxRange : val;
        }
    }

    public class dataField_airspeed : dataField
    {
        /// <summary>
        /// Unsigned 16-bit at 512/2^16 = 0.0078125 m/s per count, so counts 0..65535 cover 0 to
        /// about 511.99 m/s.
        /// </summary>
        public dataField_airspeed()
        {
            numBytes = 2;
            resolution = (512.0 / Math.Pow(2.0, 16));
            minRange = 0;
            maxRange = 512;
            units = unitsEnum.meters_per_sec;
            dataType = dataFieldTypeEnum.type_u2;
            fieldValue = new byte[numBytes];
        }
    }

    public class dataField_altRate : dataField
    {
        /// <summary>
        /// Same step as dataField_airspeed but signed, so the span is -256 to about 255.99 m/s.
        /// </summary>
        public dataField_altRate()
        {
            numBytes = 2;
            resolution = (512.0 / Math.Pow(2.0, 16));
            minRange = -256;
            maxRange = 256;
            units = unitsEnum.meters_per_sec;
            dataType = dataFieldTypeEnum.type_i2;
            fieldValue = new byte[numBytes];
        }
    }

    public class dataField_altitude : dataField
    {
        /// <summary>
        /// Signed 32-bit at 2^29/2^32 = 0.125 m per count, so the counts cover -2^28 m to just
        /// under 2^28 m.
        /// </summary>
        public dataField_altitude()
        {
            numBytes = 4;
            resolution = (Math.Pow(2.0, 29) / Math.Pow(2.0, 32));
            minRange = -Math.Pow(2.0, 28);
            maxRange = Math.Pow(2.0, 28);
            units = unitsEnum.meters;
            dataType = dataFieldTypeEnum.type_i4;
            fieldValue = new byte[numBytes];
        }
    }

    public class dataField_staticPressure : dataField
    {
        /// <summary>
        /// Unsigned 16-bit at 128/2^16 = 1/512 kPa per count; 51200 counts read 100 kPa.
        /// </summary>
        public dataField_staticPressure()
        {
            numBytes = 2;
            resolution = (128.0 / Math.Pow(2.0, 16));
            minRange = 0;
            maxRange = 128;
            units = unitsEnum.kPa;
            dataType = dataFieldTypeEnum.type_u2;
            fieldValue = new byte[numBytes];
        }
    }

    public class dataField_dynPressure : dataField
    {
        /// <summary>
        /// Unsigned 16-bit at 64/2^16 = 1/1024 kPa per count, covering 0 to about 63.999 kPa; 1024
        /// counts read 1 kPa.
        /// </summary>
        public dataField_dynPressure()
        {
            numBytes = 2;
            resolution = (64.0 / Math.Pow(2.0, 16));
            minRange = 0;
            maxRange = 64;
            units = unitsEnum.kPa;
            dataType = dataFieldTypeEnum.type_u2;
            fieldValue = new byte[numBytes];
        }
    }

    public class dataField_airspeedRate : dataField
    {
        /// <summary>
        /// Signed 16-bit at 200/2^16, about 0.0030518 m/s² per count, so -32768 counts read exactly
        /// -100.
        /// </summary>
        public dataField_airspeedRate()
        {
            numBytes = 2;
            resolution = (200.0 / Math.Pow(2.0, 16));
            minRange = -100;
            maxRange = 100;
            units = unitsEnum.meters_per_sec_2;
            dataType = dataFieldTypeEnum.type_i2;
            fieldValue = new byte[numBytes];
        }
    }

    public class dataField_baroCorr : dataField
    {
        /// <summary>
        /// 0.001 inHg per count, unsigned, so setEngValue(29.92) stores 29920. The 25..35 range is
        /// not enforced, and any count up to 65535 (65.535 inHg) round-trips.
        /// </summary>
        public dataField_baroCorr()
        {
            numBytes = 2;
            resolution = 0.001;
            minRange = 25;
            maxRange = 35;
            units = unitsEnum.inHg;
            dataType = dataFieldTypeEnum.type_u2;
            fieldValue = new byte[numBytes];
        }
    }

    public class dataField_counter : dataField
    {
        /// <summary>
        /// Unscaled unsigned 16-bit packet count; the stored value runs 0..65535.
        /// </summary>
        public dataField_counter()
        {
            numBytes = 2;
            resolution = 1;
            minRange = 1;
            maxRange = 65535;
            units = unitsEnum.packets;
            dataType = dataFieldTypeEnum.type_u2;
            fieldValue = new byte[numBytes];
        }
    }

    public class dataField_BIT : dataField
    {
        /// <summary>
        /// Unscaled 16-bit status word read as unsigned, so every bit of the raw value is kept.
        /// setRawValue(uint) loads the low 16 bits as they are.
        /// </summary>
        public dataField_BIT()
        {
            numBytes = 2;
            resolution = 1;
            minRange = 1;
            maxRange = 1;
            units = unitsEnum.unitless;
            dataType = dataFieldTypeEnum.type_u2;
            fieldValue = new byte[numBytes];
        }
    }

    public class dataField_BIT_32bit : dataField
    {
        /// <summary>
        /// 32-bit status word read as unsigned, so a word with only bit 31 set reads as 2147483648
        /// rather than a negative number.
        /// </summary>
        public dataField_BIT_32bit()
        {
            numBytes = 4;
            resolution = 1;
            minRange = 1;
            maxRange = 1;
            units = unitsEnum.unitless;
            dataType = dataFieldTypeEnum.type_u4;
            fieldValue = new byte[numBytes];
        }
    }

    public class dataField_gpsItow : dataField
    {
        /// <summary>
        /// Unscaled unsigned 16-bit milliseconds, 0..65535. setEngValue throws above that, while
        /// setRawValue(uint) keeps only the low 16 bits.
        /// </summary>
        public dataField_gpsItow()
        {
            numBytes = 2;
            resolution = 1;
            minRange = 0;
            maxRange = 65535;
            units = unitsEnum.ms;
            dataType = dataFieldTypeEnum.type_u2;
            fieldValue = new byte[numBytes];
        }
    }

    public class dataField_time : dataField
    {
        /// <summary>
        /// Unscaled unsigned 32-bit millisecond count. Stored values run 0..4294967295 ms, about
        /// 49.7 days, before the raw value can no longer hold them.
        /// </summary>
        public dataField_time()
        {
            numBytes = 4;
            resolution = 1;
            minRange = 0;
            maxRange = 4294967296;
            units = unitsEnum.ms;
            dataType = dataFieldTypeEnum.type_u4;
            fieldValue = new byte[numBytes];
        }
    }
}
