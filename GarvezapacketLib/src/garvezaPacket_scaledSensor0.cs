/*
 * Wraps a 30-byte base packet as a 15-field sensor packet. It lists accelerations first, then
 * angular rates, magnetometer axes, per-axis rate temperatures, board temperature, GPS ITOW and
 * BIT status. The constructor checks the length, builds these fields in order, copies payload and
 * CRC data from the base packet, and then decodes.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_scaledSensor0 : navDataPacket
    {
        public const int expectedDataBytes = 30;

        public garvezaPacket_scaledSensor0(packet basePacket) : base()
        {
            int i = 0;

            // Any other length throws InvalidBasePacketException before state is set.
            if (basePacket.dataBytes != garvezaPacket_scaledSensor0.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 21296;

            numDataFields = 15;

            fields = new dataField[numDataFields];

            // Here accelerations come before angular rates, the reverse of the angle packets, and
            // the call order fixes the indices.
            createField(i++, dataFieldEnum.GARVEZA_X_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Y_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Z_ACCEL);

            createField(i++, dataFieldEnum.GARVEZA_X_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Y_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Z_ANG_RATE);

            createField(i++, dataFieldEnum.GARVEZA_X_MAG);
            createField(i++, dataFieldEnum.GARVEZA_Y_MAG);
            createField(i++, dataFieldEnum.GARVEZA_Z_MAG);

            createField(i++, dataFieldEnum.GARVEZA_X_RATE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_Y_RATE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_Z_RATE_TEMP);

            createField(i++, dataFieldEnum.GARVEZA_BOARD_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_GPS_ITOW);
            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS);

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            // Called last so the 15 fields and the payload are both in place.
            setFieldDataFromDataArray();
        }

    }


}
