/*
 * RS-422 framing on top of packet: a one-byte 0xEA preamble, dest and source bytes, a one-byte
 * length, a one-byte id, the data, and a two-byte CRC from crcRoutines.calc_CRC_table. The length
 * byte holds the data length plus one, and the dataBytes override hides that extra one from
 * callers. The CRC covers every byte ahead of it, in the order preamble, dest, source, length, id,
 * data. buildPacketArray writes the bytes in that same order. Source and dest are kept as raw
 * bytes and cast to RS422EquipmentEnum when read.
 */
using System;
using Garveza.crcLib;


namespace Garveza.packetLib
{
    public class rs422Packet : packet
    {
        public byte sourceByte, destByte;
        /// <summary>
        /// Field widths: preamble 1, id 1, length 1, CRC 2.
        /// </summary>
        public rs422Packet() : base(1, 1, 1, 2)
        {
            preamble = 0xEA;
            crcRoutineCall = new crcRoutineDelegate(crcRoutines.calc_CRC_table);
        }
        public override int dataBytes
        {
            get
            {
                int result = 0;
                int i;
                for (i = 0; i < lenBytes; i++)
                {
                    result |= (lenArray[i] << ((lenBytes - 1 - i) * 8));
                }
                // A length byte of 21 reads as 20 data bytes, and a length byte of 0 reads as -1.
                return result-1;
            }
            set
            {
                int i;
                // An empty packet still sends a length byte of 1. With one length byte, only the
                // low 8 bits of value + 1 are kept, so 255 data bytes would give a length byte of
                // 0.
                int lenFieldValue = value + 1;
                data = new byte[value];

                for (i = 0; i < lenBytes; i++)
                {
                    lenArray[i] = (byte)((lenFieldValue >> ((lenBytes - 1 - i) * 8)) & 0xff);

                }
            }
        }
        public RS422EquipmentEnum source
        {
            get
            {
                try
                {

                    return (RS422EquipmentEnum)sourceByte;
                }
                catch
                {
                    throw new ArgumentException("invalid equipment source");
                }
            }
            set
            {
                // Only the low 8 bits of the enum value are stored.
                sourceByte = (byte)value;

            }
        }
        public RS422EquipmentEnum dest
        {
            get
            {
                try
                {
                    return (RS422EquipmentEnum)destByte;
                }
                catch
                {
                    throw new ArgumentException("invalid equipment dest");
                }

            }
            set
            {
                destByte = (byte)value;
            }
        }
        public override void calcCrc()
        {
            int tempOffset = 0;
            // Two extra bytes cover dest and source; 20 data bytes give 1+1+1+1+1+20 = 25 covered
            // bytes.
            int lenNoCrc = preambleBytes + 1 + 1 + lenBytes + idBytes + dataBytes;
            byte[] destI = new byte[] { destByte };
            byte[] sourceI = new byte[] { sourceByte };
            byte[] calcArray = new byte[lenNoCrc];
                // With no CRC routine, computedCrc keeps its previous value.
                if (crcRoutineCall != null)
                {
                    Array.Copy(preambleArray, 0, calcArray, tempOffset, preambleBytes);
                    tempOffset += preambleBytes;
                    Array.Copy(destI, 0, calcArray, tempOffset, 1);
                    tempOffset += 1;
                    Array.Copy(sourceI, 0, calcArray, tempOffset, 1);
                    tempOffset += 1;
                    Array.Copy(lenArray, 0, calcArray, tempOffset, lenBytes);
                    tempOffset += lenBytes;
                    Array.Copy(idArray, 0, calcArray, tempOffset, idBytes);
                    tempOffset += idBytes;
                    Array.Copy(data, 0, calcArray, tempOffset, dataBytes);
                    computedCrc = crcRoutineCall(calcArray, lenNoCrc);
                }
            

        }

        protected override byte[] buildPacketArray()
        {
            int i, j = 0;
            // The frame size is the covered bytes plus the 2-byte CRC: 27 bytes for 20 data bytes,
            // or 7 for a packet with no data.
            byte[] tempArray = new byte[preambleBytes + 1 + 1 + lenBytes + idBytes + dataBytes + crcBytes];


            for (i = 0; i < preambleBytes; i++)
            {
                tempArray[j++] = preambleArray[i];

            }

            // Dest comes before source, the same order calcCrc uses; changing one order without
            // the other breaks CRC checks.
            tempArray[j++] = destByte;
            tempArray[j++] = sourceByte;

            for (i = 0; i < lenBytes; i++)
            {
                tempArray[j++] = lenArray[i];

            }
            // Unlike in packet, the length byte comes before the id.
            for (i = 0; i < idBytes; i++)
            {
                tempArray[j++] = idArray[i];

            }
            for (i = 0; i < dataBytes; i++)
            {
                tempArray[j++] = data[i];
            }
            for (i = 0; i < crcBytes; i++)
            {
                tempArray[j++] = (byte)((computedCrc >> ((crcBytes - i - 1) * 8)) & 0xff);
            }
            return tempArray;
        }
        /// <summary>
        /// Builds a plain rs422Packet, so a derived packet's label objects are not carried over.
        /// dataBytes is set before the data copy because it allocates outPacket.data.
        /// </summary>
        public override packet Copy()
        {
            rs422Packet outPacket = new rs422Packet();
            outPacket.crcRoutineCall = this.crcRoutineCall;
            outPacket.id = this.id;
            outPacket.dataBytes = this.dataBytes;
            outPacket.preamble = this.preamble;
            outPacket.sourceByte = this.sourceByte;
            outPacket.destByte = this.destByte;
            Array.Copy(data, 0, outPacket.data, 0, this.dataBytes);
            Array.Copy(crc, 0, outPacket.crc, 0, crcBytes);
            outPacket.computedCrc = this.computedCrc;
            return outPacket;
        }
    }
}
