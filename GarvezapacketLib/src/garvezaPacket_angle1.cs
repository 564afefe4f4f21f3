/*
 * Builds a typed packet from a base packet whose payload must be exactly 32 bytes. It fills 15
 * field slots in a fixed order, copies payload, CRC and computed CRC across, and then runs the
 * field-decoding step. The field list matches angle0's except that TIME_ITOW stands where angle0
 * has GPS_ITOW, and the payload is two bytes longer.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_angle1 : navDataPacket
    {
        public const int expectedDataBytes = 32;

        public garvezaPacket_angle1(packet basePacket, string dmuModel = "") : base()
        {
            int i = 0;

            // Any other payload length is refused here, before id, fields or data are touched.
            if (basePacket.dataBytes != garvezaPacket_angle1.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 16689;

            // Sizes the fields array to hold the 15 createField calls below.
            numDataFields = 15;

            fields = new dataField[numDataFields];

            createField(i++, dataFieldEnum.GARVEZA_ROLL);
            createField(i++, dataFieldEnum.GARVEZA_PITCH);
            createField(i++, dataFieldEnum.GARVEZA_YAW);

            createField(i++, dataFieldEnum.GARVEZA_X_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Y_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Z_ANG_RATE);

            createField(i++, dataFieldEnum.GARVEZA_X_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Y_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Z_ACCEL);

            createField(i++, dataFieldEnum.GARVEZA_X_MAG);
            createField(i++, dataFieldEnum.GARVEZA_Y_MAG);
            createField(i++, dataFieldEnum.GARVEZA_Z_MAG);

            createField(i++, dataFieldEnum.GARVEZA_X_RATE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_TIME_ITOW);
            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS);

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            // Runs after the copies above, so it sees this packet's payload rather than an empty
            // buffer.
            setFieldDataFromDataArray();
        }


    }


}
