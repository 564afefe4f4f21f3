namespace Garveza.packetLib
{
	/// <summary>
	/// enumeration of tables in the indices array (linear array, table size 12
	/// 16 i.e. alignment is loaded into slots
	/// </summary>
	public enum calTableAIndexEnum
	{
		/// <summary>
		/// Slot order in the table A index. The 15 real tables are 0-14.
		/// </summary>
		xAccelTempTable = 0,
		yAccelTempTable = 1,
		zAccelTempTable = 2,
		xRateTempTable = 3,
		yRateTempTable = 4,
		zRateTempTable = 5,
		xAccelInertialTable = 6,
		yAccelInertialTable = 7,
		zAccelInertialTable = 8,
		xRateInertialTable = 9,
		yRateInertialTable = 10,
		zRateInertialTable = 11,
		xMagTable = 12,
		yMagTable = 13,
		zMagTable = 14,
		/// <summary>
		/// Takes the next value, 15, and acts as the count of real tables.
		/// </summary>
		FakeStartTableIdx		
	}
}
