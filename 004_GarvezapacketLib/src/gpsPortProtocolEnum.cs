namespace Garveza.packetLib
{
	public enum GPSPortProtocolEnum
	{
		/// <summary>
		/// The negative value means auto-detect. Protocol codes start at 0.
		/// </summary>
		autoDetect = -1,
		ublox = 0,
		NovatelBinary = 1,
		NovatelAscii = 2,
		NMEA = 3
	}
}
