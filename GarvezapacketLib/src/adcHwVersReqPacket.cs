using System;

namespace Garveza.packetLib
{
	/// <summary>
	/// ADC Hardware Version Request packet.
	/// </summary>
	public class adcHwVersReqPacket : rs422SwVersionReqPacket
	{	
		/// <summary>
		/// Constructor.
		/// </summary>
		public adcHwVersReqPacket()
		{
			// left is default...
			source = RS422EquipmentEnum.ahrsLeft;	// 0x81;
			// The addresses start on the left side. Callers must override them for the right side.
			dest = RS422EquipmentEnum.adcLeft;		// 0x85;
		}



	}
}
