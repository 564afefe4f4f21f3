using System;

namespace Garveza.packetLib
{
	/// <summary>
	/// GPS Hardware Version Request packet.
	/// </summary>
	public class gpsHwVersReqPacket : rs422SwVersionReqPacket
	{	
		/// <summary>
		/// Constructor.
		/// </summary>
		public gpsHwVersReqPacket()
		{
			// left is default...
			source = RS422EquipmentEnum.ahrsLeft;	// 0x81; gps right is the same
			// The left side is the default. Callers set dest to reach the right GPS.
			dest = RS422EquipmentEnum.gpsLeft;		// 0x83; not used for broadcast requests.
		}
	}
}
