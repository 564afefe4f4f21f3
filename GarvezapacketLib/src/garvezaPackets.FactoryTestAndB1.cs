/*
 * Turns a generic packet into one of thirteen typed navDataPacket layouts. Each layout has a fixed
 * payload length, a fixed numeric id and an ordered list of data fields. Every constructor runs
 * the same sequence. It rejects a base packet whose dataBytes differs from expectedDataBytes, sets
 * id, and sizes fields to numDataFields. It then registers each field with createField at
 * consecutive indexes, copies the length, preamble, payload bytes, CRC bytes and computedCrc from
 * the base packet, and finally calls setFieldDataFromDataArray. The classes differ only in id,
 * payload length and the fields they list.
 */
using System;

namespace Garveza.packetLib {
    /// <summary>
    /// Factory raw layout of fourteen fields: three-axis accel, angular-rate and mag counts, three
    /// generic X/Y/Z temperature counts, board temperature counts and BIT status.
    /// </summary>
    public class garvezaPacket_factoryRaw0 : navDataPacket {
        /// <summary>
        /// Payload length a base packet must carry to be accepted. The constructor tests
        /// basePacket.dataBytes for exact equality, so 53 or 55 both throw.
        /// </summary>
        public const int expectedDataBytes = 54;

        /// <summary>
        /// Takes a packet whose payload length is already set. Only dataBytes is checked, never the
        /// base packet's own id, so nothing here confirms that the base packet was meant for this
        /// layout.
        /// </summary>
        public garvezaPacket_factoryRaw0(packet basePacket)
        {
            // Post-incremented on each createField call, so the first field gets index 0 and the
            // fourteenth gets 13, matching the fourteen slots of fields. One extra call would pass
            // 14, one past the last slot.
            int fieldIdx = 0;
            // Checked before any member is assigned, so a rejected packet leaves no fields or
            // bytes set. A null basePacket fails here with NullReferenceException rather than the
            // custom exception.
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

			// Fixed identifier for this layout. Raw0 through Raw7 use the consecutive values 17968
			// to 17975.
			id = 17968;
            // Must equal the number of createField calls below, because fields is allocated with
            // exactly this many slots.
            numDataFields = 14;
            fields = new dataField[numDataFields];
            // Call order defines field order in fields, so reordering these lines changes which
            // slot each quantity occupies.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_MAG_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_MAG_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_MAG_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_STATUS);

            // dataBytes is set first because the copy below uses it as its length. After the check
            // above it is always 54.
            dataBytes	 = basePacket.dataBytes;
			preamble	 = basePacket.preamble;
			// Copies into this instance's existing data and crc arrays rather than pointing at
			// basePacket's. Array.Copy throws ArgumentException if either destination is shorter
			// than dataBytes or crcBytes.
			Array.Copy(basePacket.data,0,data,0,dataBytes);
			Array.Copy(basePacket.crc,0,crc,0,crcBytes);
			// The base packet's computed CRC is carried over as is; this constructor does not
			// recompute it from the copied bytes.
			computedCrc  = basePacket.computedCrc;

			// Runs last, once both the field list and the payload bytes are in place. Called
			// earlier, it would run before this packet's bytes were copied into data.
			setFieldDataFromDataArray();
		}

    }

    /// <summary>
    /// Same size and field count as Raw0, but Raw0's mag counts and generic X/Y/Z temperatures are
    /// replaced by separate accelerometer and rate-sensor temperature counts.
    /// </summary>
    public class garvezaPacket_factoryRaw1 : navDataPacket
	{
		public const int expectedDataBytes = 54;

        public garvezaPacket_factoryRaw1(packet basePacket)
        {
            int fieldIdx = 0;
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

			// One above Raw0's id. Both layouts take 54 bytes, so the class the caller picks, not
			// the payload, decides which field list is applied.
			id = 17969;
            numDataFields = 14;
            fields = new dataField[numDataFields];
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS);
            // Indexes 6 to 11 hold per-sensor temperatures here, where Raw0 puts mag counts and
            // generic temperatures. A field must be read by this layout's index, not by Raw0's.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_STATUS);

            dataBytes	 = basePacket.dataBytes;
			preamble	 = basePacket.preamble;
			Array.Copy(basePacket.data,0,data,0,dataBytes);
			Array.Copy(basePacket.crc,0,crc,0,crcBytes);
			computedCrc  = basePacket.computedCrc;

			setFieldDataFromDataArray();
		}
	}

    /// <summary>
    /// Combines Raw0's mag counts with Raw1's separate accel and rate temperatures, giving
    /// seventeen fields in a 66-byte payload.
    /// </summary>
    public class garvezaPacket_factoryRaw2 : navDataPacket
	{
		public const int expectedDataBytes = 66;

        public garvezaPacket_factoryRaw2(packet basePacket)
        {
            int fieldIdx = 0;
            // Any length other than 66 throws, so Raw1's 54-byte payload is rejected here even
            // though Raw2 lists all of Raw1's fields.
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

			id = 17970;
            // Seventeen: Raw1's fourteen plus the three mag fields at indexes 6 to 8.
            numDataFields = 17;
            fields = new dataField[numDataFields];
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_MAG_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_MAG_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_MAG_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_STATUS);

            dataBytes	 = basePacket.dataBytes;
			preamble	 = basePacket.preamble;
			Array.Copy(basePacket.data,0,data,0,dataBytes);
			Array.Copy(basePacket.crc,0,crc,0,crcBytes);
			computedCrc  = basePacket.computedCrc;

			setFieldDataFromDataArray();
		}
	}
    /// <summary>
    /// Smallest factory raw layout, with no inertial fields: board temperature, input current and
    /// voltage, several bus and reference voltages, and BIT status.
    /// </summary>
    public class garvezaPacket_factoryRaw3 : navDataPacket
	{
		public const int expectedDataBytes = 38;

        public garvezaPacket_factoryRaw3(packet basePacket)
        {
            int fieldIdx = 0;
            // Only 38 bytes is accepted, so a 54-byte inertial packet is rejected here.
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

			id = 17971;
            // Ten calls follow, filling indexes 0 to 9.
            numDataFields = 10;
            fields = new dataField[numDataFields];
            // Board temperature comes first here, whereas the inertial layouts place it just
            // before BIT status.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_INPUT_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_INPUT_VOLT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_FIVE_VOLT_BUS_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_THREE_VOLT_BUS_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_TWO_VOLT_BUS_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_TWOFIVE_REF_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_SIX_VOLT_BUS_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_GROUND_REF_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_STATUS);

			dataBytes	 = basePacket.dataBytes;
			preamble	 = basePacket.preamble;
			Array.Copy(basePacket.data,0,data,0,dataBytes);
			Array.Copy(basePacket.crc,0,crc,0,crcBytes);
			computedCrc  = basePacket.computedCrc;

			setFieldDataFromDataArray();
		}
	}
    /// <summary>
    /// Uses the _EXT accelerometer counts instead of the standard ones and has no angular-rate
    /// fields. It pairs them with mag counts and their temperature channels.
    /// </summary>
    public class garvezaPacket_factoryRaw4 : navDataPacket
	{
		public const int expectedDataBytes = 54;

        public garvezaPacket_factoryRaw4(packet basePacket)
        {
            int fieldIdx = 0;
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

			id = 17972;
            numDataFields = 14;
            fields = new dataField[numDataFields];
            // Indexes 0 to 2 are the _EXT accelerometer fields. Indexes 6 to 8 hold their
            // temperatures and indexes 9 to 11 the mag temperatures.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_EXT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_EXT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_EXT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_MAG_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_MAG_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_MAG_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_EXT_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_EXT_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_EXT_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_MAG_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_MAG_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_MAG_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_STATUS);

			dataBytes	 = basePacket.dataBytes;
			preamble	 = basePacket.preamble;
			Array.Copy(basePacket.data,0,data,0,dataBytes);
			Array.Copy(basePacket.crc,0,crc,0,crcBytes);
			computedCrc  = basePacket.computedCrc;

			setFieldDataFromDataArray();
		}
	}
    /// <summary>
    /// Adds static and dynamic pressure counts, OAT counts and the two pressure temperatures to the
    /// accel and rate layout, for eighteen fields.
    /// </summary>
    public class garvezaPacket_factoryRaw5 : navDataPacket
	{
		/// <summary>
		/// Seventy bytes, the largest payload among Raw0 to Raw7 after Raw7.
		/// </summary>
		public const int expectedDataBytes = 70;

        public garvezaPacket_factoryRaw5(packet basePacket)
        {
            int fieldIdx = 0;
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

			id = 17973;
            // Eighteen createField calls follow, using indexes 0 to 17, with BIT status at 17.
            numDataFields = 18;
            fields = new dataField[numDataFields];
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS);
            // Pressure and OAT sit at indexes 6 to 8, the slots Raw0 and Raw2 use for mag counts.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATIC_PRESSURE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_OAT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_STATUS);

			dataBytes	 = basePacket.dataBytes;
			preamble	 = basePacket.preamble;
			Array.Copy(basePacket.data,0,data,0,dataBytes);
			Array.Copy(basePacket.crc,0,crc,0,crcBytes);
			computedCrc  = basePacket.computedCrc;

			setFieldDataFromDataArray();
		}
	}
    /// <summary>
    /// Power-monitoring layout: supply and reference voltages, then current counts for the
    /// accelerometers, rate sensors and pressure sensors, then BIT status.
    /// </summary>
    public class garvezaPacket_factoryRaw6 : navDataPacket
	{
		public const int expectedDataBytes = 66;

        public garvezaPacket_factoryRaw6(packet basePacket)
        {
            int fieldIdx = 0;
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

			id = 17974;
            // Seventeen fields in 66 bytes, the same size as Raw2, so each of these two
            // constructors accepts a base packet meant for the other.
            numDataFields = 17;
            fields = new dataField[numDataFields];
            // Unlike Raw3, which also reports bus voltages, this list has no board temperature and
            // starts directly with the voltage channels.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_TWO_VOLT_IOUP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_TWO_VOLT_DUP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_TWOFIVE_REF_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_THREE_VOLT_ANALOG_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_THREE_VOLT_DIGITAL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_FOUR_VOLT_BUS_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_FIVE_VOLT_BUS_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_SIX_VOLT_BUS_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_RATE_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_RATE_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_RATE_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATIC_PRESSURE_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_STATUS);

			dataBytes	 = basePacket.dataBytes;
			preamble	 = basePacket.preamble;
			Array.Copy(basePacket.data,0,data,0,dataBytes);
			Array.Copy(basePacket.crc,0,crc,0,crcBytes);
			computedCrc  = basePacket.computedCrc;

			setFieldDataFromDataArray();
		}
	}
    /// <summary>
    /// Union of Raw5 and Raw6: Raw5's seventeen sensor fields, then Raw6's sixteen voltage and
    /// current fields, then one BIT status.
    /// </summary>
    public class garvezaPacket_factoryRaw7 : navDataPacket
	{
        /// <summary>
        /// 134 bytes, the largest payload in this file.
        /// </summary>
        public const int expectedDataBytes = 134;

        public garvezaPacket_factoryRaw7(packet basePacket)
        {
            int fieldIdx = 0;
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

			id = 17975;
            // Worked count: 17 from Raw5 without its BIT status, plus 16 from Raw6 without its BIT
            // status, plus 1 BIT status, gives 34.
            numDataFields = 34;
            fields = new dataField[numDataFields];
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATIC_PRESSURE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_OAT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP_COUNTS);
            // From index 17 onward this repeats Raw6's order exactly, starting with TWO_VOLT_IOUP
            // at 17 and ending with the dynamic pressure current at 32.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_TWO_VOLT_IOUP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_TWO_VOLT_DUP_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_TWOFIVE_REF_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_THREE_VOLT_ANALOG_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_THREE_VOLT_DIGITAL_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_FOUR_VOLT_BUS_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_FIVE_VOLT_BUS_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_SIX_VOLT_BUS_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_RATE_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_RATE_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_RATE_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATIC_PRESSURE_CURRENT_COUNTS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_CURRENT_COUNTS);
            // Index 33, the last slot of the 34-element fields array.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_STATUS);

			dataBytes	 = basePacket.dataBytes;
			preamble	 = basePacket.preamble;
			// With dataBytes at 134, data must hold at least 134 elements for this copy to
			// succeed.
			Array.Copy(basePacket.data,0,data,0,dataBytes);
			Array.Copy(basePacket.crc,0,crc,0,crcBytes);
			computedCrc  = basePacket.computedCrc;

			setFieldDataFromDataArray();
		}
    }

    /// <summary>
    /// Four repeated groups of accel, angular rate and board temperature, suffixed 1 to 4, followed
    /// by a sensor subset value, a counter and BIT status.
    /// </summary>
    public class garvezaPacket_scaledSensorM : navDataPacket
	{
        /// <summary>
        /// 62 bytes for 31 fields. The check compares only the total length, never individual field
        /// widths.
        /// </summary>
        public const int expectedDataBytes = 62;

        public garvezaPacket_scaledSensorM(packet basePacket)
        {
            int fieldIdx = 0;
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

			id = 21325;
            numDataFields = 31;
            fields = new dataField[numDataFields];
            // Each group has seven fields, so group n starts at index 7 × (n − 1): group 1 at 0,
            // group 2 at 7, group 3 at 14 and group 4 at 21.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ANG_RATE1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ANG_RATE1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BOARD_TEMP1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ANG_RATE2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ANG_RATE2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BOARD_TEMP2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ANG_RATE3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ANG_RATE3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BOARD_TEMP3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL4);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL4);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL4);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ANG_RATE4);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ANG_RATE4);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE4);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BOARD_TEMP4);
            // After the four groups come subset at 28, counter at 29 and BIT status at 30.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_SENSOR_SUBSET);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_COUNTER);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_STATUS);

			dataBytes	 = basePacket.dataBytes;
			preamble	 = basePacket.preamble;
			Array.Copy(basePacket.data,0,data,0,dataBytes);
			Array.Copy(basePacket.crc,0,crc,0,crcBytes);
			computedCrc  = basePacket.computedCrc;

			setFieldDataFromDataArray();
		}
	}

    /// <summary>
    /// Count-level counterpart of scaledSensorM: the same four seven-field groups as counts, then
    /// sensor subset and sample index, with no BIT status field.
    /// </summary>
    public class garvezaPacket_factoryRawM : navDataPacket
	{
        /// <summary>
        /// 116 bytes for 30 fields, against scaledSensorM's 62 for 31, so neither constructor
        /// accepts the other's base packet.
        /// </summary>
        public const int expectedDataBytes = 116;

        public garvezaPacket_factoryRawM(packet basePacket)
        {
            int fieldIdx = 0;
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

			// Outside the 17968 to 17975 run used by Raw0 to Raw7.
			id = 17997;
            numDataFields = 30;
            fields = new dataField[numDataFields];
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS1);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS2);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS3);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS4);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS4);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS4);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS4);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS4);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS4);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS4);
            // Index 28 is the subset, as in scaledSensorM, but index 29 is a sample index rather
            // than a counter, and nothing follows it.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_SENSOR_SUBSET);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_SAMPLE_IDX);

			dataBytes	 = basePacket.dataBytes;
			preamble	 = basePacket.preamble;
			Array.Copy(basePacket.data,0,data,0,dataBytes);
			Array.Copy(basePacket.crc,0,crc,0,crcBytes);
			computedCrc  = basePacket.computedCrc;

			// Runs after the 116 payload bytes are copied in, as in every other constructor here.
			setFieldDataFromDataArray();
		}
	}

    /// <summary>
    /// Built-in-test layout with no measurement fields: an overall BIT status, then hardware,
    /// communication and software BIT words with their sub-words, then four status words.
    /// </summary>
    public class garvezaPacket_test0 : navDataPacket {
        /// <summary>
        /// 28 bytes for 14 fields.
        /// </summary>
        public const int expectedDataBytes = 28;

        public garvezaPacket_test0(packet basePacket)
        {
            int fieldIdx = 0;
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

			id = 21552;
            numDataFields = 14;
            fields = new dataField[numDataFields];
            // BIT status comes first here, unlike the measurement layouts, which end with it.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_STATUS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_HW);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_HW_POWER);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_HW_ENV);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_COM);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_COM_SERIAL_A);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_COM_SERIAL_B);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_SW);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_SW_ALG);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_SW_DATA);
            // The four status words occupy indexes 10 to 13.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATUS_HW);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATUS_COM);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATUS_SW);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATUS_SENSOR);              
            
            dataBytes	 = basePacket.dataBytes;
			preamble	 = basePacket.preamble;
			Array.Copy(basePacket.data,0,data,0,dataBytes);
			Array.Copy(basePacket.crc,0,crc,0,crcBytes);
			computedCrc  = basePacket.computedCrc;

			setFieldDataFromDataArray();
		}
    }

    /// <summary>
    /// Extends test0 with a hardware sensor BIT word and an internal communication BIT word, giving
    /// sixteen fields in 32 bytes.
    /// </summary>
    public class garvezaPacket_test1 : navDataPacket
    {
        public const int expectedDataBytes = 32;

        public garvezaPacket_test1(packet basePacket)
        {
            int fieldIdx = 0;
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

			// Next id after test0's 21552.
			id = 21553;
            numDataFields = 16;
            fields = new dataField[numDataFields];
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_STATUS);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_HW);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_HW_POWER);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_HW_ENV);
            // The two extra words sit at indexes 4 and 5, which shifts every later field by two
            // compared with test0. The status words move to indexes 12 to 15.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_HW_SENSOR);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_INTERNAL_COMM);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_COM);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_COM_SERIAL_A);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_COM_SERIAL_B);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_SW);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_SW_ALG);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_SW_DATA);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATUS_HW);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATUS_COM);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATUS_SW);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_STATUS_SENSOR);              
            
            dataBytes	 = basePacket.dataBytes;
			preamble	 = basePacket.preamble;
			Array.Copy(basePacket.data,0,data,0,dataBytes);
			Array.Copy(basePacket.crc,0,crc,0,crcBytes);
			computedCrc  = basePacket.computedCrc;

			setFieldDataFromDataArray();
		}
    }

    /// <summary>
    /// Compact layout: roll, pitch, true yaw, Z angular rate, X and Y acceleration, the TIME_ITOW
    /// field and BIT status.
    /// </summary>
    public class garvezaPacket_b1 : navDataPacket {
        /// <summary>
        /// 18 bytes, the smallest payload in this file.
        /// </summary>
        public const int expectedDataBytes = 18;

        public garvezaPacket_b1(packet basePacket)
        {
            int fieldIdx = 0;
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

			id = 16945;
            numDataFields = 8;
            fields = new dataField[numDataFields];
            // Of the inertial axes, only the Z angular rate and the X and Y accelerations are
            // listed here.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_ROLL);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_PITCH);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_YAW_TRUE);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Z_ANG_RATE);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_X_ACCEL);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_Y_ACCEL);
            // TIME_ITOW sits at index 6, just before BIT status at 7.
            createField(fieldIdx++, dataFieldEnum.GARVEZA_TIME_ITOW);
            createField(fieldIdx++, dataFieldEnum.GARVEZA_BIT_STATUS);

			dataBytes	 = basePacket.dataBytes;
			preamble	 = basePacket.preamble;
			// Copies exactly 18 payload bytes. Any data elements past index 17 keep whatever they
			// held before.
			Array.Copy(basePacket.data,0,data,0,dataBytes);
			Array.Copy(basePacket.crc,0,crc,0,crcBytes);
			computedCrc  = basePacket.computedCrc;

			setFieldDataFromDataArray();
		}
    }
}
