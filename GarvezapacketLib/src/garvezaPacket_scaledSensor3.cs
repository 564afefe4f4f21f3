/*
 * Wraps a 54-byte base packet as a 26-field sensor packet. It holds accelerations and angular
 * rates, then static and dynamic pressure, pressure altitude and calibrated airspeed. After those
 * come external acceleration axes, magnetometer axes with their temperature, rate and board
 * temperatures, pressure sensor temperatures, OAT, a counter and BIT status. The constructor
 * checks the length, builds the fields in order, copies payload and CRC data from the base packet,
 * and then decodes.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_scaledSensor3 : navDataPacket
    {

        public const int expectedDataBytes = 54;

        public garvezaPacket_scaledSensor3(packet basePacket) : base()
        {
            int i = 0;

            // Throws for every length other than 54, before anything is assigned.
            if (basePacket.dataBytes != garvezaPacket_scaledSensor3.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 21299;

            // Sizes fields to the 26 createField calls below.
            numDataFields = 26;

            fields = new dataField[numDataFields];

            // i runs from 0 to 25 over these calls, so adding a line shifts every later index.
            createField(i++, dataFieldEnum.GARVEZA_X_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Y_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Z_ACCEL);

            createField(i++, dataFieldEnum.GARVEZA_X_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Y_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Z_ANG_RATE);

            createField(i++, dataFieldEnum.GARVEZA_STATIC_PRESSURE);
            createField(i++, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE);
            
            createField(i++, dataFieldEnum.GARVEZA_ALTITUDE_PRESSURE);

            createField(i++, dataFieldEnum.GARVEZA_AIRSPEED_CALIBRATED);

            createField(i++, dataFieldEnum.GARVEZA_X_ACCEL_EXT);
            createField(i++, dataFieldEnum.GARVEZA_Y_ACCEL_EXT);
            createField(i++, dataFieldEnum.GARVEZA_Z_ACCEL_EXT);

            createField(i++, dataFieldEnum.GARVEZA_X_MAG);
            createField(i++, dataFieldEnum.GARVEZA_Y_MAG);
            createField(i++, dataFieldEnum.GARVEZA_Z_MAG);
            createField(i++, dataFieldEnum.GARVEZA_MAG_TEMP);

            createField(i++, dataFieldEnum.GARVEZA_X_RATE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_Y_RATE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_Z_RATE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_BOARD_TEMP);

            createField(i++, dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP);

            createField(i++, dataFieldEnum.GARVEZA_OAT);

            createField(i++, dataFieldEnum.GARVEZA_COUNTER);
            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS);

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            // Runs last so the full field list and the copied payload are both available.
            setFieldDataFromDataArray();
        }

    }


}
