/*
 * Holds a GPS unit's software version reply: an 8-byte version in bytes 0–7 and a 4-byte code CRC
 * in bytes 8–11. Each property copies its slice in or out of the inherited data buffer.
 * setLeftRightDest picks the sending side.
 */
using System;

namespace Garveza.packetLib
{
    public class gpsSwVersRespPacket : rs422Packet
    {
        public const int swVersLen = 8;
        public const int crcLen = 4;
        public const int swVersStartByte = 0;
        public const int crcStartByte = 8;

        public gpsSwVersRespPacket()
        {
			// 8 + 4 gives a 12-byte payload. The ADC reply with the same id carries 24 bytes.
			dataBytes = (swVersLen + crcLen);
            id = 0xF8;
        }

		public byte[] codeCrc
		{
			get
			{
				byte[] rVal = new byte[crcLen];
				Array.Copy(data, crcStartByte, rVal, 0, crcLen);
				return rVal;
			}
			// An array shorter than crcLen makes Array.Copy throw.
			set { Array.Copy(value, 0, data, crcStartByte, crcLen); } 
		}


        public byte[] swVersion
        {
            get
            {
                byte[] rVal = new byte[swVersLen];
                Array.Copy(data, swVersStartByte, rVal, 0, swVersLen);
                return rVal;
            }
            // An array shorter than 8 bytes makes Array.Copy throw; extra bytes are ignored.
            set { Array.Copy(value, 0, data, swVersStartByte, swVersLen); } 
        }

        /// <summary>
        /// Any value other than left selects the right-side codes 0x84 and 0x82.
        /// </summary>
        public void setLeftRightDest(leftRightEnum leftRight)
        {
            try
            {
                if (leftRight == leftRightEnum.left)
                {
                    source = RS422EquipmentEnum.gpsLeft;	// 0x83;
                    dest = RS422EquipmentEnum.ahrsLeft;		// 0x81;
                }
                else
                {
                    source = RS422EquipmentEnum.gpsRight;	// 0x84;
                    dest = RS422EquipmentEnum.ahrsRight;	// 0x82;
                }	
            }
            catch
            {
            }
        }

    }
}
