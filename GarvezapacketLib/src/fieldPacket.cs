using System;

namespace Garveza.packetLib
{
    /// <summary>
    /// fieldPacket PACKET_store field packets
    /// children should not override base class dataBytes
    /// </summary>
    public class fieldPacket : navPacket
    {

        public fieldPacket()
            : base()
        {
        }

        /// <summary>
        /// Stores number of parameters in field packets
        /// </summary>
        public byte numFields
        {
            get
            {
                return data[0];
            }
            set
            {
                data[0] = value;
            }
        }

        /// <summary>
        /// State a specified field type in field tx packet data
        /// </summary>
        /// <param name="idx">index of field</param>
        /// <param name="fieldType">field id to query</param>
        public void setFieldType(int idx, UInt16 fieldType)
        {
            // Field idx lives at bytes 1+2*idx and 2+2*idx, so field 3 uses bytes 7-8; data must
            // be large enough for idx.
            endianByteConvert.ToBigEndianByteArray(fieldType, data, 1 + idx * 2);
        }

        public void setFieldType(int idx, configFieldsEnum fieldType)
        {
            endianByteConvert.ToBigEndianByteArray((UInt16)fieldType, data, 1 + idx * 2);
        }

        /// <summary>
        /// Get field id asociates with rx packet data at specified index
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public configFieldsEnum getFieldType(int idx)
        {
            // The raw value is cast unchecked, so an id outside configFieldsEnum comes back as an
            // unnamed enum value.
            return (configFieldsEnum)(endianByteConvert.BigEndToUInt16(data, 1 + idx * 2));
        }
    }

    /// <summary>
    /// fieldTxPacket similar to fieldPacket except dataBytes defined at runtime
    /// Use this class for get fields or read fields
    /// </summary>
    public class fieldTxPacket : fieldPacket
    {
        /// <summary>
        /// constructor specifies field dataBytes
        /// </summary>
        /// <param name="nFields"></param>
        public fieldTxPacket(byte nFields)
            : base()
        {
            // One count byte plus two bytes per field id: 5 fields give 11 bytes.
            dataBytes = 1 + nFields * 2;    //rf1 + n*uint16
            numFields = nFields;
        }
    }

    /// <summary>
    /// Like fieldPacket except establishes constructor for received base packet
    /// Use this class for set fields response and write fields response
    /// </summary>
    public class fieldRxPacket : fieldPacket
    {
        /// <summary>
        /// Length and bytes are taken from the received packet; id is set by each subclass after
        /// this runs.
        /// </summary>
        public fieldRxPacket(packet basePacket)
            : base()
        {
            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, this.data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

    /// <summary>
    /// id=GET_PARAMETERS, tx version
    /// </summary>
    public class garvezaPacket_getFields : fieldTxPacket
    {
        public garvezaPacket_getFields(byte nFields)
            : base(nFields)
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS;
        }
    }
    /// <summary>
    /// id=GET_EE_PARAMETERS, tx version
    /// </summary>
    public class garvezaPacket_readFields : fieldTxPacket
    {
        public garvezaPacket_readFields(byte nFields)
            : base(nFields)
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS;
        }
    }

    public class garvezaPacket_setFieldsResponse : fieldRxPacket
    {
        public garvezaPacket_setFieldsResponse(packet basePacket) : base(basePacket)
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;
        }
    }

    public class garvezaPacket_writeFieldsResponse : fieldRxPacket
    {
        public garvezaPacket_writeFieldsResponse(packet basePacket)
            : base(basePacket)
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS;
        }
    }

}
