/*
 * Wraps a 24-byte base packet as a 12-field sensor packet. It holds accelerations, angular rates,
 * three rate temperatures, board temperature, a counter and BIT status. The constructor validates
 * the length, lays out the fields in order, copies payload and CRC data, and then decodes.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_scaledSensor1 : navDataPacket
    {

        public const int expectedDataBytes = 24;

        public garvezaPacket_scaledSensor1(packet basePacket) : base()
        {
            int i = 0;

            // A wrong length throws here, before id or fields are assigned.
            if (basePacket.dataBytes != garvezaPacket_scaledSensor1.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 21297;

            // The fields array is sized to match the 12 createField calls below.
            numDataFields = 12;

            fields = new dataField[numDataFields];

            createField(i++, dataFieldEnum.GARVEZA_X_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Y_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Z_ACCEL);

            createField(i++, dataFieldEnum.GARVEZA_X_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Y_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Z_ANG_RATE);

            createField(i++, dataFieldEnum.GARVEZA_X_RATE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_Y_RATE_TEMP);
            createField(i++, dataFieldEnum.GARVEZA_Z_RATE_TEMP);

            createField(i++, dataFieldEnum.GARVEZA_BOARD_TEMP);

            createField(i++, dataFieldEnum.GARVEZA_COUNTER);
            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS);

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            // Decoding follows the copies so that it reads this packet's bytes.
            setFieldDataFromDataArray();
        }


    }


}
