/*
 * Wraps a 62-byte base packet as the largest of the angle types, with 27 fields. After attitude,
 * rates and accelerations come static and dynamic pressure, pressure altitude, calibrated airspeed
 * and magnetometer axes. These are followed by per-axis rate and accelerometer temperatures,
 * pressure sensor temperatures, OAT, a timer and BIT status. The constructor checks the length,
 * builds this ordered list, copies payload and CRC data from the base packet, and then decodes.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_angle5 : navDataPacket
    {

        public const int expectedDataBytes = 62;

        public garvezaPacket_angle5(packet basePacket, string dmuModel = "") : base()
        {
            int i = 0;

            // Throws for every length but 62, before any member is assigned.
            if (basePacket.dataBytes != garvezaPacket_angle5.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 16693;

            // Sizes fields to the 27 createField calls below; a mismatch would leave a slot empty
            // or too few slots.
            numDataFields = 27;

            fields = new dataField[numDataFields];

            // Each call claims the next index, so inserting a field shifts every field after it.
            createField(i++, dataFieldEnum.GARVEZA_ROLL);
            createField(i++, dataFieldEnum.GARVEZA_PITCH);
            createField(i++, dataFieldEnum.GARVEZA_YAW);

            createField(i++, dataFieldEnum.GARVEZA_X_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Y_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Z_ANG_RATE);

            createField(i++, dataFieldEnum.GARVEZA_X_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Y_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Z_ACCEL);

            createField(i++, dataFieldEnum.GARVEZA_STATIC_PRESSURE);
            createField(i++, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE);
            
            createField(i++, dataFieldEnum.GARVEZA_ALTITUDE_PRESSURE);
            
            createField(i++, dataFieldEnum.GARVEZA_AIRSPEED_CALIBRATED);
            createField(i++, dataFieldEnum.GARVEZA_X_MAG);
            createField(i++, dataFieldEnum.GARVEZA_Y_MAG);
            createField(i++, dataFieldEnum.GARVEZA_Z_MAG);

            createField(i++, dataFieldEnum.GARVEZA_X_RATE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_Y_RATE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_Z_RATE_TEMP);

            createField(i++, dataFieldEnum.GARVEZA_X_ACCEL_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_Y_ACCEL_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_Z_ACCEL_TEMP);

            createField(i++, dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP);

            createField(i++, dataFieldEnum.GARVEZA_OAT);
            createField(i++, dataFieldEnum.GARVEZA_TIMER);
            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS);

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            // dataBytes was set just above from the base packet, and because the length check
            // passed it is 62 here.
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            // Decoding comes last so that it sees all 27 fields and the copied payload.
            setFieldDataFromDataArray();
        }

    }


}
