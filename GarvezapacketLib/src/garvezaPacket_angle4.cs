/*
 * Wraps a 38-byte base packet as an 18-field typed packet. It extends angle2's layout with X, Y
 * and Z magnetometer fields and a magnetometer temperature. The constructor rejects other lengths,
 * builds the fields in index order, copies the base packet's payload, CRC bytes and computed CRC,
 * and then runs the decoding step.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_angle4 : navDataPacket
    {

        public const int expectedDataBytes = 38;

        public garvezaPacket_angle4(packet basePacket, string dmuModel = "") : base()
        {
            int i = 0;

            // Validation comes first, so a packet of another length never gets an id or fields.
            if (basePacket.dataBytes != garvezaPacket_angle4.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 16692;

            // The fields array is sized for the 18 createField calls below.
            numDataFields = 18;

            fields = new dataField[numDataFields];

            // i goes from 0 to 17 across these calls, so the line order is the field order.
            createField(i++, dataFieldEnum.GARVEZA_ROLL);
            createField(i++, dataFieldEnum.GARVEZA_PITCH);
            createField(i++, dataFieldEnum.GARVEZA_YAW_TRUE);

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
            createField(i++, dataFieldEnum.GARVEZA_Y_RATE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_Z_RATE_TEMP);

            createField(i++, dataFieldEnum.GARVEZA_MAG_TEMP);

            createField(i++, dataFieldEnum.GARVEZA_TIME_ITOW);
            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS);

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            // Runs after data is filled, so it works on this packet's bytes.
            setFieldDataFromDataArray();
        }

    }


}
