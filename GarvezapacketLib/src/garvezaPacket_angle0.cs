/*
 * Turns a generic base packet with a 30-byte payload into a typed packet. The constructor checks
 * the length, lays out an ordered list of 15 field descriptors, and copies the payload, CRC bytes
 * and computed CRC from the base packet. It then calls setFieldDataFromDataArray, once everything
 * it could read is in place.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_angle0 : navDataPacket
    {

        public const int expectedDataBytes = 30;

        public garvezaPacket_angle0(packet basePacket) : base()
        {
            int i = 0;

            // The length check runs before any state is set, so a mismatched packet throws
            // InvalidBasePacketException and no object is returned.
            if (basePacket.dataBytes != garvezaPacket_angle0.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 16688;

            numDataFields = 15;

            fields = new dataField[numDataFields];

            // Each call takes the next index through i++, so the order of these calls fixes where
            // each field sits in fields.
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
            createField(i++, dataFieldEnum.GARVEZA_GPS_ITOW);
            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS);

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            // Array.Copy throws if either array holds fewer than dataBytes elements.
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            setFieldDataFromDataArray();
        }

    }


}
