/*
 * Decodes a fixed-length data packet whose fields are roll, pitch, Z angular rate, X acceleration
 * and GPS ITOW. The field list is built before the received bytes are copied.
 * setFieldDataFromDataArray runs last, after the payload is in place.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_b2 : navDataPacket
    {
        public garvezaPacket_b2(packet basePacket) : base()
        {
            int jj = 0;
            // Any length other than expectedDataBytes raises InvalidBasePacketException before
            // anything else is set.
            if (basePacket.dataBytes != expectedDataBytes)
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");
            id = 0x4232;
            numDataFields = 5;
            fields = new dataField[numDataFields];

            createField(jj++, dataFieldEnum.GARVEZA_ROLL);
            createField(jj++, dataFieldEnum.GARVEZA_PITCH);
            createField(jj++, dataFieldEnum.GARVEZA_Z_ANG_RATE);
            createField(jj++, dataFieldEnum.GARVEZA_X_ACCEL);
            createField(jj++, dataFieldEnum.GARVEZA_GPS_ITOW);

            this.dataBytes = basePacket.dataBytes;
            this.preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, this.data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, crcBytes);
            this.computedCrc = basePacket.computedCrc;

            setFieldDataFromDataArray();
        }
        /// <summary>
        /// 2 * 5 = 10; the constructor rejects any other length.
        /// </summary>
        public const int expectedDataBytes = 2 * 5;
    }
}
