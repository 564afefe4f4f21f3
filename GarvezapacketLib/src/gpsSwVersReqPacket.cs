using System;

namespace Garveza.packetLib
{
	/// <summary>
	/// GPS Software Version Request packet.
	/// </summary>
	public class gpsSwVersReqPacket : rs422SwVersionReqPacket
	{		
		/// <summary>
		/// Constructor.
		/// </summary>
		public gpsSwVersReqPacket()
		{
			// The same addresses are used whichever GPS side answers.
			source = RS422EquipmentEnum.ahrsLeft;	// 0x81; gps right is the same
			dest = RS422EquipmentEnum.gpsLeft;		// 0x83; not used for broadcast requests.
		}
	}
}
