/*
 * Wraps a received three-label packet as ARINC labels. It checks that the data is 12 bytes, copies
 * the base packet's header, data and CRC fields, and splits the data into labels 124, 203 and 204.
 */
using System;


namespace Garveza.packetLib
{
    public class gpsInputStatusPacket : rs422EmbeddedArincPacket
    {
        public const int labelIdx_124 = 0;
        public const int labelIdx_203 = 1;
        public const int labelIdx_204 = 2;

        public gpsInputStatusPacket(rs422Packet basePacket)
            : base(3)
        {
            int i = 0;
            this.id = 0x3b;

            if (basePacket.dataBytes != this.dataBytes)
            {
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");

            }
            // Bit-reversed octal labels: 124 octal is 0x54, which reverses to 0x2A.
            labels[i++].labelId = 0x2A;
            labels[i++].labelId = 0xC1;
            labels[i++].labelId = 0x21;

            this.preamble = basePacket.preamble;
            this.source = basePacket.source;
            this.dest = basePacket.dest;
            Array.Copy(basePacket.data, 0, this.data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc;

            setLabelDataFromDataArray();
        }


    }
}
