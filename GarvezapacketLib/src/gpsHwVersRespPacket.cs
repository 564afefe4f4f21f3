/*
 * Holds a GPS unit's hardware serial reply: a 4-byte payload with the serial in bytes 0–3. The
 * caller picks the side with setLeftRightDest. It then fills the payload with setDefaultPacketData
 * or empties it with setNoSupportPacketData. The serial property copies in and out of the
 * inherited data buffer.
 */
using System;

namespace Garveza.packetLib
{
    public class gpsHwVersRespPacket : rs422Packet
    {
        public const int hwSerialNumLen = 4;
        public const int gpsHwVersStartByte = 0;

        public gpsHwVersRespPacket()
        {
            dataBytes = 4;
            // adcHwVersRespPacket uses the same id with an 8-byte payload and source codes
            // 0x85/0x86, so source or length separates the two.
            id = 0xFA;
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
                    source = RS422EquipmentEnum.gpsRight; // 0x84;
                    dest = RS422EquipmentEnum.ahrsRight;  // 0x82;
                }
            }
            catch
            {
            }
        }

        #region operation
        /// <summary>
        /// Only the length drops to 0; the serial bytes stay in data until setDefaultPacketData
        /// restores the length to 4.
        /// </summary>
        public void setNoSupportPacketData() 
        {
            // not define hareware version in gps， return data len 0.
            dataBytes = 0;
        }

        public void setDefaultPacketData()
        {
            dataBytes = 4;
            byte[] gpsHwSerialNumDefault = { 0x01, 0x03, 0x05, 0x07 };
            try
            {
                gpsSerialNum = gpsHwSerialNumDefault;
            }
            catch
            {
            }
        }
        #endregion


        public byte[] gpsSerialNum
        {
            get
            {
                byte[] rVal = new byte[hwSerialNumLen];
                Array.Copy(data, gpsHwVersStartByte, rVal, 0, hwSerialNumLen);
                return rVal;
            }
            set
            {
                // An array shorter than four bytes makes Array.Copy throw; extra bytes are
                // ignored.
                Array.Copy(value, 0, data, gpsHwVersStartByte, hwSerialNumLen);
            }
        }

    }
}
