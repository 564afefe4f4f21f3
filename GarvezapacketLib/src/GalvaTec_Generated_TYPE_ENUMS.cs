/*
 * Declares int-backed enumerations for ECU settings, output rates and dividers, sensor and unit
 * identifiers, the step sequences for loading and reading factory data, packet type codes and
 * preamble values. Each member has an explicit value, so its number does not change if members are
 * reordered or added. The file holds only these type declarations and no methods or state.
 */
namespace Garveza.packetLib {
	public enum ecuBaudRateDetectionEnum : int
	{
		auto_detect_close = 0,
		auto_detect_open = 1
	}
	/// <summary>
	/// The stored values are small codes, not the rates themselves: baud_500 is 0 and baud_125 is
	/// 2, so casting the enum to int gives 0 to 2 rather than a kbit figure.
	/// </summary>
	public enum ecuBaudRateEnum : int
	{
		baud_500 = 0,
		baud_250 = 1,
		baud_125 = 2
	}
	/// <summary>
	/// Unlike the baud codes, each value here equals the rate in its name, so ODR_25Hz converts to
	/// the integer 25.
	/// </summary>
	public enum ecuODREnum : int
	{
		ODR_2Hz = 2,
		ODR_5Hz = 5,
		ODR_10Hz = 10,
		ODR_20Hz = 20,
		ODR_25Hz = 25,
		ODR_50Hz = 50,
		ODR_100Hz = 100
	}
	public enum leftRightEnum : int
	{
		left = 0,
		right = 1
	}
	/// <summary>
	/// Values run 0 through 6 in the order of the steps, with no gaps, from pre_start to end.
	/// </summary>
	public enum loadCaliDataStepEnum : int
	{
		pre_start = 0,
		unlockEeprom = 1,
		writeCaliTableIndex = 2,
		writeCaliTable = 3,
		writeMisalign = 4,
		lockEeprom = 5,
		end = 6
	}
	/// <summary>
	/// Consecutive values from pre_start at 0 to end at 7 keep the steps ordered, with clearEeprom
	/// sitting between unlock and the writes.
	/// </summary>
	public enum loadFactoryStepEnum : int
	{
		pre_start = 0,
		unlockEeprom = 1,
		clearEeprom = 2,
		writeSNandModel = 3,
		writeProductCfg = 4,
		writeConfigFields = 5,
		lockEeprom = 6,
		end = 7
	}
	/// <summary>
	/// Members run 0 to 10 with no gaps, giving eleven sensors.
	/// </summary>
	public enum navSensorEnum : int
	{
		xAccel = 0,
		yAccel = 1,
		zAccel = 2,
		xRateSensor = 3,
		yRateSensor = 4,
		zRateSensor = 5,
		xMag = 6,
		yMag = 7,
		zMag = 8,
		sPres = 9,
		dPres = 10
	}
	/// <summary>
	/// From divider_100Hz down to divider_2Hz, the value times the rate in the name equals 100, for
	/// example 4 × 25 = 100 for divider_25Hz. quiet is 0.
	/// </summary>
	public enum packetRateDividerEnum : int
	{
		quiet = 0,
		divider_100Hz = 1,
		divider_50Hz = 2,
		divider_25Hz = 4,
		divider_20Hz = 5,
		divider_10Hz = 10,
		divider_5Hz = 20,
		divider_2Hz = 50,
		divider_200Hz = 200,
		divider_500Hz = 500,
		divider_1000Hz = 1000,
		divider_2000Hz = 2000
	}
	public enum portUsageEnum : int
	{
		PORT_OFF = 0,
		CRM_PORT = 1,
		PRIMARY_UCB_PORT = 2,
		SECONDARY_UCB_PORT = 3
	}
	/// <summary>
	/// The eight steps between pre_start at 0 and end at 8 are numbered consecutively in read
	/// order.
	/// </summary>
	public enum readFactoryStepEnum : int
	{
		pre_start = 0,
		getID = 1,
		getProductCfgField = 2,
		getUnitDefaultCfgFields = 3,
		getCaliTableIndex = 4,
		getCaliTable = 5,
		getMisalign = 6,
		getStatusEnableFields = 7,
		end = 8
	}
	/// <summary>
	/// Members are declared out of numeric order; the explicit values, not the declaration order,
	/// decide each member's number.
	/// </summary>
	public enum rs422PacketEnum : int
	{
		Adc_comp_data = 48,
		GPS_pos = 56,
		GPS_auxNav = 57,
		GPS_output_status = 58,
		PRAIM_response = 61,
		swVersion = 248,
		hwVersion = 250,
		AHRS_current_data = 50,
		PRAIM_request = 60,
		GPS_input_status = 59
	}
	/// <summary>
	/// Sixteen members numbered 0 to 15 without gaps, ending with unitless.
	/// </summary>
	public enum unitsEnum : int
	{
		g = 0,
		gauss = 1,
		degrees_C = 2,
		deg = 3,
		deg_per_sec = 4,
		radians = 5,
		rad_per_sec = 6,
		ms = 7,
		meters = 8,
		meters_per_sec = 9,
		packets = 10,
		counts = 11,
		kPa = 12,
		meters_per_sec_2 = 13,
		inHg = 14,
		unitless = 15
	}
	public enum userBehaviorEnum : int
	{
		freelyIntegrate = 0,
		useMags = 1,
		useGps = 2,
		stationaryYawLock = 3,
		restartOnOverRange = 4,
		dynamicMotion = 5
	}
	public enum garvezaPacketEnum : int
	{
		/// <summary>
		/// Casting an int that matches no member still yields a value of this type; Enum.IsDefined
		/// tells whether a received number is listed.
		/// </summary>
		GARVEZA_PACKET_JUMP_IAP = 19017,
		GARVEZA_PACKET_JUMP_APP = 19009,
		GARVEZA_PACKET_READ_APP = 21057,
		GARVEZA_PACKET_WRITE_APP = 22337,
		GARVEZA_PACKET_READ_IAP = 21065,
		GARVEZA_PACKET_WRITE_IAP = 22345,
		GARVEZA_PACKET_PING = 20555,
		GARVEZA_PACKET_ECHO = 17224,
		GARVEZA_PACKET_GET_PACKET = 18256,
		GARVEZA_PACKET_WRITE_FIELDS = 22342,
		GARVEZA_PACKET_SET_FIELDS = 21318,
		GARVEZA_PACKET_READ_FIELDS = 21062,
		GARVEZA_PACKET_GET_FIELDS = 18246,
		GARVEZA_PACKET_READ_EEPROM = 21061,
		GARVEZA_PACKET_WRITE_EEPROM = 22341,
		GARVEZA_PACKET_UNLOCK_EEPROM = 21829,
		GARVEZA_PACKET_LOCK_EEPROM = 19525,
		GARVEZA_PACKET_CALIBRATE = 22339,
		GARVEZA_PACKET_SW_RESET = 21330,
		GARVEZA_PACKET_ALG_RESET = 16722,
		GARVEZA_PACKET_CALIBRATE_PARAMS1 = 17218,
		GARVEZA_PACKET_CALIBRATE_PARAMS = 17219,
		GARVEZA_PACKET_CALIBRATE_PARAMS3 = 17220,
		/// <summary>
		/// GARVEZA_ERROR and GARVEZA_PACKET_ERROR share a value, so ToString on either may return
		/// either name.
		/// </summary>
		GARVEZA_ERROR = 5397,
		GARVEZA_PACKET_ID = 18756,
		GARVEZA_PACKET_VERSION = 22098,
		GARVEZA_PACKET_VERSION_ALL = 22081,
		GARVEZA_PACKET_KERNEL_CPU = 19267,
		GARVEZA_PACKET_KERNEL_TASKS = 19284,
		GARVEZA_PACKET_KERNEL_SEMAPHORES = 19283,
		GARVEZA_PACKET_FACTORY_RAW0 = 17968,
		GARVEZA_PACKET_FACTORY_RAW1 = 17969,
		GARVEZA_PACKET_FACTORY_RAW2 = 17970,
		GARVEZA_PACKET_FACTORY_RAW3 = 17971,
		GARVEZA_PACKET_FACTORY_RAW4 = 17972,
		GARVEZA_PACKET_FACTORY_RAW5 = 17973,
		GARVEZA_PACKET_FACTORY_RAW6 = 17974,
		GARVEZA_PACKET_FACTORY_RAW7 = 17975,
		GARVEZA_PACKET_FACTORY_RAWM = 17997,
		GARVEZA_PACKET_SCALED_SENSOR0 = 21296,
		GARVEZA_PACKET_SCALED_SENSOR1 = 21297,
		GARVEZA_PACKET_SCALED_SENSOR2 = 21298,
		GARVEZA_PACKET_SCALED_SENSOR3 = 21299,
		GARVEZA_PACKET_SCALED_SENSORM = 21325,
		GARVEZA_PACKET_ANGLE0 = 16688,
		GARVEZA_PACKET_ANGLE1 = 16689,
		GARVEZA_PACKET_ANGLE2 = 16690,
		GARVEZA_PACKET_ANGLE3 = 16691,
		GARVEZA_PACKET_ANGLE4 = 16692,
		GARVEZA_PACKET_ANGLE5 = 16693,
		GARVEZA_PACKET_ANGLE6 = 16694,
		GARVEZA_PACKET_ANGLE7 = 16695,
		GARVEZA_PACKET_ANGLEU = 16725,
		GARVEZA_PACKET_NAV0 = 20016,
		GARVEZA_PACKET_NAV1 = 20017,
		GARVEZA_PACKET_USER1 = 21809,
		GARVEZA_PACKET_USER2 = 21810,
		GARVEZA_PACKET_USER3 = 21811,
		GARVEZA_PACKET_TEST0 = 21552,
		GARVEZA_PACKET_TEST1 = 21553,
		GARVEZA_PACKET_ERROR = 5397,
		GARVEZA_PACKET_Z1 = 31281,
		GARVEZA_PACKET_B1 = 16945,
		GARVEZA_PACKET_B2 = 16946
	}
	public enum garvezaPreamble : int
	{
		/// <summary>
		/// Three preambles (170, 234 and 255) fit in one byte, while the others exceed 255 and need
		/// at least 16 bits.
		/// </summary>
		GARVEZA_NAV_PREAMBLE = 21845,
		GARVEZA_ABIT_PREAMBLE = 255,
		ECLIPSE_RS422_PREAMBLE = 234,
		GARVEZA_AHRS_SINGLE_PREAMBLE = 170,
		GARVEZA_AHRS5x_PREAMBLE = 43605,
		GARVEZA_AHRS5x_ADC_PREAMBLE = 43603,
		GARVEZA_AHRS5x_GPS_PREAMBLE = 43604
	}
}
