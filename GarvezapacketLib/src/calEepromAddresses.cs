namespace Garveza.packetLib
{
	/// <summary>
	/// Byte addresses in calibration EEPROM. Each region ends where the next begins.
	/// </summary>
	public static class calEepromAddresses
	{
		// address range Constants - define the range of addresses to be downloaded starting at the
		// service address until the last valid address
		public const int eepromAddrMin = 0x000;
		public const int eepromKeyStartAddr = 0x0000;// for support AHRS510-F
		/// <summary>
		/// The serial number takes 2 bytes (0x100-0x101). The version string takes 64 bytes
		/// (0x102-0x141).
		/// </summary>
		public const int serialNumberStartAddr = 0x100;
		public const int versionStringStartAddr = 0x102;
		/// <summary>
		/// The table A index is 16 bytes (0x142-0x151), and the tables follow directly.
		/// </summary>
		public const int calTableAIndexStartAddr = 0x142;
		public const int calTablesAStartAddr = 0x152;
		/// <summary>
		/// 0x6F2 + misalignTableLenth 36 (0x24) = 0x716, which is the start of reserved1.
		/// </summary>
		public const int misalignStartAddr = 0x6F2;
		public const int reserved1StartAddr = 0x716;
		/// <summary>
		/// 0x71C is 1820, the same value as configFieldsEnum.productConfiguration.
		/// </summary>
		public const int productConfigurationStartAddr = 0x71C;
        public const int calTableBIndexStartAddr = 0x0800;
        /// <summary>
        /// 0x808 + calibrationTablesBLen 0x3A8 = 0xBB0. The last byte, 0xBAF, is
        /// eepromLockCRCAddrMaxAdahrs.
        /// </summary>
        public const int calTablesBStartAddr = 0x0808;
		


        /// <summary>
        /// The CRC covers addresses up to product configuration. The variants below extend this
        /// range for other layouts.
        /// </summary>
        public const uint eepromLockCRCAddrMax = 0x71C;
		public const uint eepromLockCRCAddrMaxAdahrs	= 0xBAF;
		//added to support AHC525 project
		public const uint eepromLockCRCAddrMaxAHC525 = 0xC03;
		
        // for support highspeed rs422
		public const uint eepromAddrMax = 0x0FFF;

		/// <summary>
		/// The most words one EEPROM access may move.
		/// </summary>
		public const byte eepromAcessWordNumMax = 126;
		
		/// <summary>
		/// 9 values x 4 bytes = 36.
		/// </summary>
		public const int misalignTableLenth = 9 * 4;
		public const uint calibrationTablesBLen = 0x3A8;//936; 
	}
}
