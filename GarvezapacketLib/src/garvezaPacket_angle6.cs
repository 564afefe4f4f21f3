/*
 * Wraps a 10-byte base packet as a small typed packet with only four fields: roll, pitch, a timer
 * and BIT status. The constructor checks the length, builds the ordered fields, copies payload and
 * CRC data, and then decodes.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_angle6 : navDataPacket
    {
        public const int expectedDataBytes = 10;

        public garvezaPacket_angle6(packet basePacket) : base()
        {
            int i = 0;

            // Any other length throws before the object gets any state.
            if (basePacket.dataBytes != garvezaPacket_angle6.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 16694;

            numDataFields = 4;

            fields = new dataField[numDataFields];

            // Field indices 0 to 3 follow this call order.
            createField(i++, dataFieldEnum.GARVEZA_ROLL);
            createField(i++, dataFieldEnum.GARVEZA_PITCH);

            createField(i++, dataFieldEnum.GARVEZA_TIMER);
            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS);

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            // Runs after data holds the payload.
            setFieldDataFromDataArray();
        }

    }


}
