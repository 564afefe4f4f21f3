/*
 * Holds the 24-byte software version reply an ADC sends: an 8-byte version and a 4-byte code CRC
 * for the ADC, then the same pair for the AOA unit. The start constants place these back to back
 * at 0, 8, 12 and 20. Each start is the previous start plus its length, and 20 + 4 = 24 gives
 * dataBytes. Each property copies its slice in or out of the inherited data buffer.
 * setLeftRightDest picks the sending side.
 */
using System;

namespace Garveza.packetLib
{
    public class adcSwVersRespPacket : rs422Packet
    {
        public const int swVersLen = 8;
        public const int crcLen = 4;
        public const int adcSwVersStartByte = 0;
        public const int adcCrcStartByte = 8;
        public const int aoaSwVersStartByte = 12;
        public const int aoaCrcStartByte = 20;

        public adcSwVersRespPacket()
        {
            dataBytes = 24;
            // gpsSwVersRespPacket uses the same id 0xF8 with 12 bytes, so the length or source is
            // what separates them.
            id = 0xF8;
        }

        public byte[] adcCodeCrc
        {
            get
            {
                byte[] rVal = new byte[crcLen];
                Array.Copy(data, adcCrcStartByte, rVal, 0, crcLen);
                return rVal;
            }
            // An array shorter than crcLen makes Array.Copy throw. Any bytes past the first four
            // are ignored.
            set { Array.Copy(value, 0, data, adcCrcStartByte, crcLen); } 
        }


        public byte[] adcSwVersion
        {
            get
            {
                byte[] rVal = new byte[swVersLen];
                Array.Copy(data, adcSwVersStartByte, rVal, 0, swVersLen);
                return rVal;
            }
            // Covers bytes 0–7; a value shorter than 8 bytes throws instead of padding.
            set { Array.Copy(value, 0, data, adcSwVersStartByte, swVersLen); } 
        }


        // AOA Hardware 

        public byte[] aoaCodeCrc
        {
            get
            {
                byte[] rVal = new byte[crcLen];
                Array.Copy(data, aoaCrcStartByte, rVal, 0, crcLen);
                return rVal;
            }
            set { Array.Copy(value, 0, data, aoaCrcStartByte, crcLen); }
        }


        public byte[] aoaSwVersion
        {
            get
            {
                byte[] rVal = new byte[swVersLen];
                Array.Copy(data, aoaSwVersStartByte, rVal, 0, swVersLen);
                return rVal;
            }
            set { Array.Copy(value, 0, data, aoaSwVersStartByte, swVersLen); }
        }

        /// <summary>
        /// Writes the four slices in order. An exception from any copy is caught and dropped, so
        /// slices written before it keep their new bytes and the later ones keep their old bytes.
        /// </summary>
        public void setDefaultData()
        {
            byte[] swVersDefault = { 0x61, 0x64, 0x63, 0x76, 0x65, 0x72, 0x73, 0x31 };
            byte[] crcDefault = { 0x01, 0x02, 0x03, 0x04 };
            byte[] aoaSwVersDefault = { 0x70, 0x69, 0x74, 0x6f, 0x74, 0x61, 0x6f, 0x61 };
            byte[] aoaCrcDefault = { 0x05, 0x06, 0x07, 0x08 };
            try
            {
                adcSwVersion = swVersDefault;
                adcCodeCrc = crcDefault;
                aoaSwVersion = aoaSwVersDefault;
                aoaCodeCrc = aoaCrcDefault;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any value other than left selects the right-side codes 0x86 and 0x82.
        /// </summary>
        public void setLeftRightDest(leftRightEnum leftRight)
        {
            try
            {
                if (leftRight == leftRightEnum.left)
                {
                    source = RS422EquipmentEnum.adcLeft;	// 0x85;
                    dest = RS422EquipmentEnum.ahrsLeft;		// 0x81;
                }
                else
                {
                    source = RS422EquipmentEnum.adcRight;	// 0x86;
                    dest = RS422EquipmentEnum.ahrsRight; // 0x82;
                }
            }
            catch
            {
            }
        }

    }
}
