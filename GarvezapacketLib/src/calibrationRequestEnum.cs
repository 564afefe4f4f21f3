/*
 * Request codes for leveling and magnetic alignment steps; the codes aren't consecutive.
 */
namespace Garveza.packetLib
{
	public enum calibrationRequestEnum
	{
		beginLeveling = 0x06,
		beginMagAlign = 0x09,
		endMagAlign = 0x0B,
		beginMagAlignAutoEnd = 0x0C,
		writeMagAlign = 0x0E
	}
}
