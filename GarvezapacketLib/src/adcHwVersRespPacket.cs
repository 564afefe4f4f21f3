/*
 * Holds the reply an ADC sends with hardware serial numbers, 8 payload bytes in all: bytes 0–3 for
 * the ADC itself and bytes 4–7 for the AOA unit. The caller picks the side with setLeftRightDest.
 * It then either fills the payload with setDefaultPacketData or reports no data with
 * setNoSupportPacketData. The serial properties copy into and out of the inherited data buffer, so
 * a caller's array never aliases the packet's bytes.
 */
using System;

namespace Garveza.packetLib
{
    public class adcHwVersRespPacket : rs422Packet
    {
        public const int hwSerialNumLen = 4;
        public const int adcHwVersStartByte = 0;
        public const int aoaHwVersStartByte = 4;

        public adcHwVersRespPacket()
        {
            dataBytes = 8;
            // gpsHwVersRespPacket uses the same id 0xFA with a 4-byte payload, so the id alone
            // does not tell the two replies apart.
            id = 0xFA;
        }

        /// <summary>
        /// Any value other than left, including an unnamed cast, selects the right-side source and
        /// destination pair.
        /// </summary>
        public void setLeftRightDest(leftRightEnum leftRight)
        {
            try
            {
                if (leftRight == leftRightEnum.left)
                {
                    source = RS422EquipmentEnum.adcLeft; // 0x85;
                    dest = RS422EquipmentEnum.ahrsLeft; // 0x81;
                }
                else
                {
                    source = RS422EquipmentEnum.adcRight; // 0x86;
                    dest = RS422EquipmentEnum.ahrsRight; // 0x82;
                }
            }
            catch
            {
            }
        }

        #region operation
        /// <summary>
        /// Only the length drops to 0. The bytes already in data stay as they are until
        /// setDefaultPacketData sets the length back to 8 and rewrites them.
        /// </summary>
        public void setNoSupportPacketData() 
        {
            // not define hareware version in ADC， return data len 0.
            dataBytes = 0;
        }

        public void setDefaultPacketData()
        {
            dataBytes = 8;
            byte[] hwSerialNumDefault = { 0x01, 0x02, 0x03, 0x04 };
            byte[] aoaHwSerialNumDefault = { 0x0a, 0x0b, 0x0c, 0x0d };
            try
            {
                adcSerialNum = hwSerialNumDefault;
                aoaSerialNum = aoaHwSerialNumDefault;
            }
            catch
            {
            }
        }
        #endregion

        public byte[] adcSerialNum
        {
            get
            {
                byte[] rVal = new byte[hwSerialNumLen];
                Array.Copy(data, 0, rVal, 0, hwSerialNumLen);
                return rVal;
            }
            set 
            { 
                // An array shorter than four bytes makes Array.Copy throw. For a longer one, only
                // its first four bytes are used.
                Array.Copy(value, 0, data, 0, hwSerialNumLen); 
            }
        }

        public byte[] aoaSerialNum
        {
            get
            {
                byte[] rVal = new byte[hwSerialNumLen];
                Array.Copy(data, aoaHwVersStartByte, rVal, 0, hwSerialNumLen);
                return rVal;
            }
            set
            {
                // Writes bytes 4–7, so it never overlaps the ADC serial at 0–3.
                Array.Copy(value, 0, data, aoaHwVersStartByte, hwSerialNumLen);
            }
        }
    }
}
