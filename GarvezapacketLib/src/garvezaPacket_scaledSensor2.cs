/*
 * Wraps a base packet that may have either of two payload lengths. The length picks the field
 * layout. A 28-byte payload gets eight delta-velocity, delta-angle, counter and status fields. A
 * 38-byte payload gets ten fields: GPS week, timer, S2 accelerations and rates, temperature and
 * master status. The constructor picks the layout, copies the payload and CRC data, and then
 * decodes. MultiTypeIdx later reports which layout was used by checking the stored length.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_scaledSensor2 : navDataPacket
    {
        public const int expectedDataBytes = 28;
        public const int expectedDataBytes_High_Resolution = 38;

        public enum MultiTypeDef
        {
            Normal = 0,
            High_Resolution = 1
        }

        /// <summary>
        /// Derived from dataBytes alone. For example, 38 bytes gives 1 (High_Resolution) and 28
        /// gives 0. Any other value also gives 0, though the constructor refuses other lengths.
        /// </summary>
        public override int MultiTypeIdx
        {
            get {
                if (dataBytes == expectedDataBytes_High_Resolution)
                    return (int)MultiTypeDef.High_Resolution;
                return (int)MultiTypeDef.Normal;
            }
        }

        public garvezaPacket_scaledSensor2(packet basePacket) : base()
        {
            int i = 0;

            // Both allowed lengths pass; for example, 30 bytes fails both tests and throws before
            // any member is set.
            if (basePacket.dataBytes != garvezaPacket_scaledSensor2.expectedDataBytes && 
                basePacket.dataBytes != garvezaPacket_scaledSensor2.expectedDataBytes_High_Resolution) { throw new InvalidBasePacketException("Incorrect number of bytes in base packet"); }

            id = 21298;

            
            // Because only 28 or 38 can reach here, the else branch is the 38-byte layout.
            if (basePacket.dataBytes == expectedDataBytes)
            {
                numDataFields = 8;

                fields = new dataField[numDataFields];

                createField(i++, dataFieldEnum.GARVEZA_X_DELTA_VEL);
                createField(i++, dataFieldEnum.GARVEZA_Y_DELTA_VEL);
                createField(i++, dataFieldEnum.GARVEZA_Z_DELTA_VEL);

                createField(i++, dataFieldEnum.GARVEZA_X_DELTA_ANG);
                createField(i++, dataFieldEnum.GARVEZA_Y_DELTA_ANG);
                createField(i++, dataFieldEnum.GARVEZA_Z_DELTA_ANG);

                createField(i++, dataFieldEnum.GARVEZA_COUNTER);
                createField(i++, dataFieldEnum.GARVEZA_BIT_STATUS);
            }
            else
            {
                numDataFields = 10;

                fields = new dataField[numDataFields];

                createField(i++, dataFieldEnum.GARVEZA_GPS_WEEK);
                createField(i++, dataFieldEnum.GARVEZA_TIMER);
                
                createField(i++, dataFieldEnum.GARVEZA_X_ACCEL_S2);
                createField(i++, dataFieldEnum.GARVEZA_Y_ACCEL_S2);
                createField(i++, dataFieldEnum.GARVEZA_Z_ACCEL_S2);

                createField(i++, dataFieldEnum.GARVEZA_X_RATE_S2);
                createField(i++, dataFieldEnum.GARVEZA_Y_RATE_S2);
                createField(i++, dataFieldEnum.GARVEZA_Z_RATE_S2);

                createField(i++, dataFieldEnum.GARVEZA_TEMP_S2);

                createField(i++, dataFieldEnum.GARVEZA_MASTER_STATUS);
            }

            // dataBytes is set to 28 or 38 here, which is what MultiTypeIdx reads afterwards.
            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;

            setFieldDataFromDataArray();
        }

    }
}
