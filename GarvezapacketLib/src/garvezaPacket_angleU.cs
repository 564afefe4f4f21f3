/*
 * Wraps a 42-byte base packet as a 19-field typed packet. Alongside attitude, angular rates and
 * accelerations, it carries three tangent angular rates, three tangent accelerations, a compass
 * heading and a timer. It ends with BIT_STATUS_TOP and a payload CRC field. The constructor
 * rejects other lengths, builds the fields in index order, copies the base packet's payload, CRC
 * bytes and computed CRC, and then decodes.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_angleU : navDataPacket
    {

        // byte count of all the fields that comprise this packet type
        public const int expectedDataBytes = 42;

        public garvezaPacket_angleU(packet basePacket) : base()
        {

            int i = 0;

            // The check happens before any assignment, so a wrong-length packet yields only the
            // exception.
            if (basePacket.dataBytes != garvezaPacket_angleU.expectedDataBytes) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 16725;

            // Sizes fields to the 19 createField calls below.
            numDataFields = 19;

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

            createField(i++, dataFieldEnum.GARVEZA_X_TAN_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Y_TAN_ANG_RATE);
            createField(i++, dataFieldEnum.GARVEZA_Z_TAN_ANG_RATE);

            createField(i++, dataFieldEnum.GARVEZA_X_TAN_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Y_TAN_ACCEL);
            createField(i++, dataFieldEnum.GARVEZA_Z_TAN_ACCEL);

            createField(i++, dataFieldEnum.GARVEZA_COMP_HDG);

            createField(i++, dataFieldEnum.GARVEZA_TIMER);

            createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS_TOP);
            // This payload CRC is one of the decoded fields, apart from the crc bytes and
            // computedCrc copied below.
            createField(i++, dataFieldEnum.GARVEZA_PAYLOAD_CRC);

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            // Last step, because it reads whatever fields and data now hold.
            setFieldDataFromDataArray();
        }
    }


}
