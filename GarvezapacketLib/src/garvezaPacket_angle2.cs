/*
 * Wraps a 30-byte base packet as a typed packet with 14 fields. Unlike angle0, it carries no
 * magnetometer fields, uses YAW_TRUE in place of YAW, and has X, Y and Z rate temperatures. The
 * constructor follows the same steps as the other packet types: check length, build fields in
 * order, copy bytes, then decode.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_angle2 : navDataPacket
    {

        public const int expectedDataBytes = 30;

        public garvezaPacket_angle2(packet basePacket) : base()
        {
            int i = 0;

            // Throws on any length other than 30, leaving no partly built packet.
            if (basePacket.dataBytes != garvezaPacket_angle2.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 16690;

            numDataFields = 14;

            fields = new dataField[numDataFields];

            // Indices 0 to 13 are handed out in call order, so moving a line moves that field's
            // slot.
            createField(i++, dataFieldEnum.GARVEZA_ROLL);
            createField(i++, dataFieldEnum.GARVEZA_PITCH);
            createField(i++, dataFieldEnum.GARVEZA_YAW_TRUE);

            createField(i++, dataFieldEnum.GARVEZA_X_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Y_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Z_ANG_RATE);

            createField(i++, dataFieldEnum.GARVEZA_X_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Y_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Z_ACCEL);

            createField(i++, dataFieldEnum.GARVEZA_X_RATE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_Y_RATE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_Z_RATE_TEMP);

            createField(i++, dataFieldEnum.GARVEZA_TIME_ITOW);
            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS);

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            // Called only once fields and data are both set.
            setFieldDataFromDataArray();
        }

    }


}
