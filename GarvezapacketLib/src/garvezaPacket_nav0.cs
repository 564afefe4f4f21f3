/*
 * Wraps a 32-byte base packet as a 14-field navigation packet. It holds attitude with YAW_TRUE,
 * angular rates, and north, east and down velocities. These are followed by longitude, latitude,
 * altitude, GPS ITOW and BIT status. The constructor validates the length, builds the ordered
 * fields, copies payload and CRC data, and then decodes.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_nav0 : navDataPacket
    {
        public const int expectedDataBytes = 32;

        public garvezaPacket_nav0(packet basePacket) : base()
        {
            int i = 0;

            // Throws on any length but 32 before anything is assigned.
            if (basePacket.dataBytes != garvezaPacket_nav0.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 20016;

            numDataFields = 14;

            fields = new dataField[numDataFields];

            // Indices 0 to 13 follow the call order, so position fields sit after the velocities.
            createField(i++, dataFieldEnum.GARVEZA_ROLL);
            createField(i++, dataFieldEnum.GARVEZA_PITCH);
            createField(i++, dataFieldEnum.GARVEZA_YAW_TRUE);

            createField(i++, dataFieldEnum.GARVEZA_X_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Y_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Z_ANG_RATE);

            createField(i++, dataFieldEnum.GARVEZA_N_VEL);
            createField(i++, dataFieldEnum.GARVEZA_E_VEL);
            createField(i++, dataFieldEnum.GARVEZA_D_VEL);

            createField(i++, dataFieldEnum.GARVEZA_LONGITUDE);
            createField(i++, dataFieldEnum.GARVEZA_LATITUDE);
            createField(i++, dataFieldEnum.GARVEZA_ALTITUDE);

            createField(i++, dataFieldEnum.GARVEZA_GPS_ITOW);
            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS);

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            // Decoding needs the fields and the copied data, so it runs last.
            setFieldDataFromDataArray();
        }

    }


}
