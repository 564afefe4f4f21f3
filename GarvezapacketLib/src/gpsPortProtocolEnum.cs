namespace Garveza.packetLib
{
	public enum GPSPortProtocolEnum
	{
		GPSProtocol_Invalid = -2, // no external GPS port (internal GPS)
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
