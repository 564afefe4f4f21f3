/*
 * Numbers the configuration fields by explicit values. Members can be moved freely, but changing a
 * number changes which field it means. The numbers are mostly field indices from 0 to 98, with
 * gaps, and one member holds a far larger value.
 */
namespace Garveza.packetLib
{
	// configuration fields need to supported by the calCollector.  The CFG_ packets 
	// support reading and writing fields, and the STAT_PACKET return field values.
	public enum configFieldsEnum
	{	
		//				// bytes	range					notes
		calibrationCRC				= 0,			// 2
		packetRateDivider			= 1,			// 2		
		baudRate					= 2,
		contPacketType				= 3,
		analogFilterClock1			= 4,
		analogFilterClock2			= 5,
		analogFilterClock3			= 6,
		orientation					= 7,
		userBehaviorSwitches		= 8,			// 2
		xHardIronBias				= 9,
		yHardIronBias				= 10,
		softIronScaleRatio			= 11,
		headingTrackOffset			= 12,
		turnSwitchThresh			= 13,
		softIronAngle				= 14,
		/// <summary>
		/// No member takes 15; the list goes from 14 to 16.
		/// </summary>
		hwStatusEnable				= 16,
		comStatusEnable				= 17,
		swStatusEnable				= 18,
		sensorStatusEnable			= 19,
		gpsBaud						= 20,
		gpsProtocol					= 21,
		baroSetting					= 22,
		rollOffsetExtMag			= 23,
		pitchOffsetExtMag			= 24,
		/// <summary>
		/// The values stay in sequence even though the existing notes mark these as reordered in
		/// the source text.
		/// </summary>
		rollOffset					= 25,			// 2		(was out of order)
		pitchOffset					= 26,			// 2
		yawOffset					= 27,			// 2 + 2	(was out of order)
		xHardIronBiasExt			= 28,
		yHardIronBiasExt			= 29,
		softIronScaleRatioExt		= 30,
		softIronAngleExt			= 31,
		orientationExt				= 32,
		portOneUsage				= 33,
		portTwoUsage				= 34,
		portThreeUsage				= 35,
		portFourUsage				= 36,
		portOneBaudRate				= 37,
		portTwoBaudRate				= 38,
		portThreeBaudRate			= 39,
		portFourBaudRate			= 40,
		rollUpperAlarmLimit         = 41,
		rollLowerAlarmLimit         = 42,						    				
		pitchUpperAlarmLimit	    = 43,
		pitchLowerAlarmLimit        = 44,
		rollHysteresis              = 45,
		pitchHysteresis             = 46,
		alarmSelector               = 47,
		coneAngleLimit              = 48,
		coneAngleHysteresis         = 49,
        ecuAddress                  = 50,
        ecuBaudRate                 = 51,
        /// <summary>
        /// Values 52 through 57 have no member; 58 follows 51.
        /// </summary>
        ecuBaudRateDetectEnable     = 58,
        ecuTerminalResistorEnable   = 59,       
        ecuODR                      = 60,
		/// <summary>
		/// 61 is unassigned between 60 and 62.
		/// </summary>
		rateIntegrationTimeLimit	= 62,
		linAccelSwitchDelayLimit	= 63,
		coefOfReduceQ				= 64,		
		/// <summary>
		/// 1820 is 0x71C, the same number as productConfigurationStartAddr in calEepromAddresses.
		/// That puts it far outside the 0–98 span the other members use.
		/// </summary>
		productConfiguration			= 1820,		// eeprom address

		/// <summary>
		/// 65 is unassigned, and 66 follows 1820 here only in text order.
		/// </summary>
		sensorEnableSetting			= 66,

		outputSelectSettings		= 67,

		/// <summary>
		/// Values 68 through 83 are unassigned, so this block starts at 84 right after 67.
		/// </summary>
		accelNoisePersistencyPeriod			= 84,
		rateNoisePersistencyPeriod			= 85,
		accelInvalidDataPersistencyPeriod	= 86,
		accelInconsistentDataPersistencyPeriod = 87,
		rateInconsistentDataPersistencyPeriod	= 88,
		minimumAccelNoiseLevelThreshold = 89,
		minimumRateNoiseLevelThreshold	= 90,
		accelInvalidDataThreshold		= 91,
		accelInconsistentDataThreshold	= 92,
		rateInconsistentDataThreshold	= 93,
		accelNoiseCheckEnable			= 94,		
		rateNoiseCheckEnable			= 95,
		accelInvalidDataCheckEnable		= 96,
		accelInconsistentDataCheckEnable = 97,
		rateInconsistentDataCheckEnable  = 98
    }
}
