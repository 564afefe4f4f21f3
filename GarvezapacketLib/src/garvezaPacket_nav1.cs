/*
 * Wraps a 42-byte base packet as an 18-field navigation packet. It extends nav0's layout with
 * three acceleration axes and an X rate temperature, and it uses TIME_ITOW in place of GPS_ITOW.
 * The constructor rejects other lengths, builds the fields in order, copies the base packet's
 * payload, CRC bytes and computed CRC, and then runs the decoding step.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_nav1 : navDataPacket
    {
        public const int expectedDataBytes = 42;

        public garvezaPacket_nav1(packet basePacket) : base()
        {
            int i = 0;

            // Length is validated first, so a mismatch throws and no object is built.
            if (basePacket.dataBytes != garvezaPacket_nav1.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 20017;

            // Sizes fields for the 18 createField calls below.
            numDataFields = 18;

            fields = new dataField[numDataFields];

            // Each i++ gives the next slot, so this listing order is the index order 0 to 17.
            createField(i++, dataFieldEnum.GARVEZA_ROLL);
            createField(i++, dataFieldEnum.GARVEZA_PITCH);
            createField(i++, dataFieldEnum.GARVEZA_YAW_TRUE);

            createField(i++, dataFieldEnum.GARVEZA_X_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Y_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Z_ANG_RATE);

            createField(i++, dataFieldEnum.GARVEZA_X_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Y_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Z_ACCEL);

            createField(i++, dataFieldEnum.GARVEZA_N_VEL);
            createField(i++, dataFieldEnum.GARVEZA_E_VEL);
            createField(i++, dataFieldEnum.GARVEZA_D_VEL);

            createField(i++, dataFieldEnum.GARVEZA_LONGITUDE);
            createField(i++, dataFieldEnum.GARVEZA_LATITUDE);
            createField(i++, dataFieldEnum.GARVEZA_ALTITUDE);

            createField(i++, dataFieldEnum.GARVEZA_X_RATE_TEMP);

            createField(i++, dataFieldEnum.GARVEZA_TIME_ITOW);
            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS );

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            // Runs after data is filled from the base packet.
            setFieldDataFromDataArray();
        }

    }


}
