/*
 * Wraps a 16-byte base packet as a seven-field typed packet. It holds roll, pitch, three
 * acceleration axes, a timer and BIT status. The constructor runs the same sequence as the other
 * packet types: validate the length, build the fields in order, copy bytes, decode.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_angle7 : navDataPacket
    {

        public const int expectedDataBytes = 16;

        public garvezaPacket_angle7(packet basePacket) : base()
        {
            int i = 0;

            // A length other than 16 throws here, with nothing assigned yet.
            if (basePacket.dataBytes != garvezaPacket_angle7.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 16695;

            numDataFields = 7;

            fields = new dataField[numDataFields];

            // The order of these calls sets the field indices 0 to 6.
            createField(i++, dataFieldEnum.GARVEZA_ROLL);
            createField(i++, dataFieldEnum.GARVEZA_PITCH);

            createField(i++, dataFieldEnum.GARVEZA_X_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Y_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Z_ACCEL);

            createField(i++, dataFieldEnum.GARVEZA_TIMER);
            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS);

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            // Called after data and fields are both populated.
            setFieldDataFromDataArray();
        }

    }


}
