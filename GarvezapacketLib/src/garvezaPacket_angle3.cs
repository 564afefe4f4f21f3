/*
 * Wraps a 52-byte base packet as a typed packet with 22 fields. After attitude, rates and
 * accelerations, these add air-data values (airspeeds, several altitudes, altitude rate,
 * slip/skid, OAT, airspeed rate and baro correction). It ends with TIMER and BIT_STATUS_TOP rather
 * than an ITOW time and BIT_STATUS. The constructor validates the length, builds the ordered field
 * list, copies payload and CRC data from the base packet, and then decodes.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_angle3 : navDataPacket
    {

        public const int expectedDataBytes = 52;

        public garvezaPacket_angle3(packet basePacket) : base()
        {
            int i = 0;

            // A wrong length throws InvalidBasePacketException before anything is assigned.
            if (basePacket.dataBytes != garvezaPacket_angle3.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 16691;

            // Must stay equal to the number of createField calls below, 22, since it sizes fields.
            numDataFields = 22;

            fields = new dataField[numDataFields];

            // The sequence of calls, not the enum values, decides each field's index in fields.
            createField(i++, dataFieldEnum.GARVEZA_ROLL);
            createField(i++, dataFieldEnum.GARVEZA_PITCH);
            createField(i++, dataFieldEnum.GARVEZA_YAW);

            createField(i++, dataFieldEnum.GARVEZA_X_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Y_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Z_ANG_RATE);

            createField(i++, dataFieldEnum.GARVEZA_DOWN_RATE);

            createField(i++, dataFieldEnum.GARVEZA_X_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Y_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Z_ACCEL);

            createField(i++, dataFieldEnum.GARVEZA_AIRSPEED_TRUE);
            createField(i++, dataFieldEnum.GARVEZA_AIRSPEED_CALIBRATED);
            createField(i++, dataFieldEnum.GARVEZA_ALTITUDE_CORRECTED);
            createField(i++, dataFieldEnum.GARVEZA_ALTITUDE_PRESSURE);
            createField(i++, dataFieldEnum.GARVEZA_ALTITUDE_DENSITY);
            createField(i++, dataFieldEnum.GARVEZA_ALTITUDE_RATE);
            
            createField(i++, dataFieldEnum.GARVEZA_SLIP_SKID);
            createField(i++, dataFieldEnum.GARVEZA_OAT);
            createField(i++, dataFieldEnum.GARVEZA_AIRSPEED_RATE);
            createField(i++, dataFieldEnum.GARVEZA_BARO_CORR);
            
            createField(i++, dataFieldEnum.GARVEZA_TIMER);
            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS_TOP);

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            // Array.Copy throws if the base packet's data or this packet's data array is shorter
            // than dataBytes.
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            // Decoding comes last because it depends on both the field list and the copied
            // payload.
            setFieldDataFromDataArray();
        }

    }


}
