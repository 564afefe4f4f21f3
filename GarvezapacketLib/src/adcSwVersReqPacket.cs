using System;

namespace Garveza.packetLib
{
	/// <summary>
	/// ADC Software Version Request packet.
	/// </summary>
	public class adcSwVersReqPacket : rs422SwVersionReqPacket
	{	
		/// <summary>
		/// Constructor.
		/// </summary>
		public adcSwVersReqPacket()
		{
			// left is default...
			source = RS422EquipmentEnum.ahrsLeft;	// 0x81;
			// The request goes out from the left AHRS. Callers change source or dest for the right
			// side.
			dest = RS422EquipmentEnum.adcLeft;		// 0x85;
		}



	}
}
