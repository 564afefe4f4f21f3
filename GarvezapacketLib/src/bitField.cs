namespace Garveza.packetLib
{
	/// <summary>
	/// Values in these enums are bit positions inside status words, not masks.
	/// </summary>
	public static class bitField
	{
		public enum masterBitStatusEnum
		{
			/// <summary>
			/// Bits 0-3 are fail flags and bits 8-12 are status flags. Bits 4-7 are unused.
			/// </summary>
			masterFail = 0,		// overall status
			hwError = 1,
			comError = 2,
			swError = 3,

			masterStatus = 8,	// overall status
			hwStatus = 9,
			comStatus = 10,
			swStatus = 11,
			sensorStatus = 12
		}

		public enum masterBitStatusTopEnum
		{
			/// <summary>
			/// The same layout as masterBitStatusEnum, but bits 1-6 carry specific failure causes.
			/// </summary>
			masterFailTop = 0,		// overall status
			algorithmInit = 1,
			attidataFail = 2,
			headingFail = 3,
			airdataFail = 4,
			magAlignInvalid = 5,
			oatFail = 6,

			masterStatus = 8,	// overall status
			hardwareStatus = 9,
			comStatus = 10,
			softwareStatus = 11,
			sensorStatus = 12
		}

		public enum oldBitEnum
		{
// BYTE 1
			hwError = (1),			// Hardware Error FAIL
			eepromError = (2),		// failure in eeporm CRC
			serialCommError = (3),	// serial communications failure
			swError = (4),			// Software Error FAIL
// BYTE 2
			sensorOverRange = (8),
			noLock1PPS = (9),
			noLockGPS = (10),
			turnSwitch = (11),
			magAlign = (12),
// BYTE 3
			algIntegrityLSB = (14),
			algIntegrityMSB = (15)
		}

		public enum hwBitEnum
		{
			powerError = 0,		// 3.3, 5V, current
			envError = 1,		// temperature
			sensorError = 2		// sensors railed (possibly due to power error)
		}

		public enum swBitEnum
		{
			algError = 0,		// algorithm error (crash or AHRS error)
			dataError = 1		// software state error, nan errors
		}

		public enum swAlgBitEnum
		{
			init = 0,		// algorithm initializing
			overRange = 1,
			missedNavStep = 2
		}

		public enum swDataBitEnum
		{
			calCrcError = 0,
			magAlignOutOfBounds = 1
		}

		public enum comBitEnum
		{
			serialAError = 0,		// serial A errors (overflows)
			serialBError = 1		// serial B errors (overflows)
		}

		public enum comSerialBitEnum
		{
			txOverflow = 0,
			rxOverflow = 1,
			framingError = 2,
			breakDetect = 3,
			parityError = 4
		}


		public enum hwPowerBitEnum
		{
			inPower = 0,
			inCurrent = 1,
			inVoltage = 2,
			fiveVolt = 3,
			threeVolt = 4,
			twoVolt = 5,
			twoFiveRef = 6,
			sixVolt = 7,
			gndRef = 8,
			fourVolt = 9
		}

		public enum hwEnvBitEnum
		{
			pcbTemp = 0
		}

		public enum hwInternalCommEnum
		{
			sensorDataErr = 0,
			adcErr = 1,
			ioupNoComm = 2,
			ioupNoLoad = 3
		}

		public enum hwSensorBitEnum
		{										// i.e., currents
			// Own sensor bits
			accel1Current = 0,
			rate1Current = 1,
			accel2Current = 2,
			rate2Current = 3,
			accel3Current = 4,					// accel 3 not installed
			rate3Current = 5,					// rate 3 not installed
			staticPresCurrent = 6,
			dynamicPresCurrent = 7
		}


			
		public enum swStatusEnum
		{
			algInit = 0,		// internal indicator
			highGain = 1,
			attitudeOnlyAlg = 2,
			turnSwitch = 3,
			/// <summary>
			/// Bit 4 is unused.
			/// </summary>
			noMagHeadingRef = 5,
			noGpsTrackRef = 6
		}
		public enum comStatusEnum
		{
			noExternalGPS = 0,
			noExternalMag = 1,
			noExternalAirData = 2
		}
		public enum hwStatusEnum
		{
			unlocked1PPS = 0,
			unlockedInternalGPS = 1,
			noDGPS = 2,
			unlockedEeprom = 3,
			/// <summary>
			/// Bit 4 is unused.
			/// </summary>
			oatFail = 5,
			externalMagFail = 6,
			internalAirData = 7
		}
        public enum sensorStatusEnum
        {
            /// <summary>
            /// Bits 1 and 3 are unused.
            /// </summary>
            overRange = 0,
            magAlignInvalid = 2,
            magSnMatchFail = 4,
            noAirDataAiding = 5
        }
	}
}
