namespace Garveza.packetLib
{
	public enum GPSPortBaudRateEnum
	{
		GPSBaud_Invalid = -2, // no external GPS port (internal GPS)
		/// <summary>
		/// The negative value is a sentinel for auto-detect. Real rates are indexed from 0.
		/// </summary>
		autoBaud = -1,
		baud_9600 = 0,
		baud_19200 = 1,
		baud_38400 = 2,
		baud_57600 = 3
	}
}
