/*
 * Rebuilds an already received packet as a user-defined navigation packet whose layout comes from
 * a caller's field list. The constructor first sets the id from the user packet number and creates
 * one field per list entry. It then copies length, preamble, payload, CRC and computed CRC from
 * the base packet, and only after that parses the payload into the fields.
 */
using System;
using System.Linq;

namespace Garveza.packetLib
{
    public class garvezaPacket_user : navDataPacket
    {
      public garvezaPacket_user(packet basePacket, int userPacketNumber, int numFields, dataFieldEnum[] fieldTypeList)
        {
            int ii;
            int minNumFields;

            minNumFields = Math.Min(numFields, fieldTypeList.Length);
			
            // Numbers other than 1, 2 and 3 leave id at whatever the base class set.
            switch (userPacketNumber)
            {
                case (1): id = 0x5531; break;
                case (2): id = 0x5532; break;
                case (3): id = 0x5533; break;
                default: break;
            }

            // fieldTypeList must hold at least numFields entries, or indexing it in the loop
            // throws.
            numDataFields = numFields;
            fields = new dataField[numDataFields];
            for (ii = 0; ii < numDataFields; ii++)
            {
                createField(ii, fieldTypeList[ii]);
            }

            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);
            computedCrc = basePacket.computedCrc;
            // This runs last because the fields must exist and data must be filled before parsing.
            setFieldDataFromDataArray();
        }
    }
}
