/*
 * Wraps a received five-label packet with id 0x3b as ARINC labels. The constructor checks the base
 * packet's data length, copies its preamble, route, data, CRC bytes and computed CRC, and then
 * splits the data into the five labels four bytes at a time. The id is set here rather than copied
 * from the base packet.
 */
using System;
using Garveza.crcLib;

namespace Garveza.packetLib
{
    public class ahrsCurrentDataPacket : rs422EmbeddedArincPacket
    {
        public const int labelIdx_76 = 0;
        public const int labelIdx_0 = 1;
        public const int labelIdx_136 = 2;
        public const int labelIdx_235 = 3;
        public const int labelIdx_270 = 4;

        public ahrsCurrentDataPacket(rs422Packet basePacket)
            : base(5)
        {
            int i = 0;
            this.id = 0x3b;

            // Five labels need 20 data bytes, so the base packet must carry a length byte of 21;
            // any other size throws before anything is copied.
            if (basePacket.dataBytes != this.dataBytes)
            {
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

            }
            // Bit-reversed octal labels: 76 octal is 00111110, which reverses to 01111100, giving
            // 0x7C.
            labels[i++].labelId = 0x7C;
            labels[i++].labelId = 0x00;
            labels[i++].labelId = 0x7A;
            labels[i++].labelId = 0xB9;
            labels[i++].labelId = 0x1D;

            this.preamble = basePacket.preamble;
            this.source = basePacket.source;
            this.dest = basePacket.dest;
            Array.Copy(basePacket.data, 0, this.data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc;

            // This must follow the data copy, because the labels are filled from this.data.
            setLabelDataFromDataArray();
        }
        /// <summary>
        /// Changes only the route: left sends ahrsLeft to adcLeft, and anything else sends
        /// ahrsRight to adcRight. Label SDIs are left unchanged.
        /// </summary>
        public void setLeftRight(leftRightEnum leftRight)
        {
            try
            {
                if (leftRight == leftRightEnum.left)
                {
                    source = RS422EquipmentEnum.ahrsLeft;
                    dest = RS422EquipmentEnum.adcLeft;
                }
                else
                {
                    source = RS422EquipmentEnum.ahrsRight;
                    dest = RS422EquipmentEnum.adcRight;
                }

            }
            catch
            {
            }
        }
    }
}
