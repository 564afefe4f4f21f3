/*
 * Packets that carry pairs of field ids and values. Byte 0 holds the pair count, and pair i sits
 * at bytes 1+4i to 4+4i, id first and value second, both big-endian 16-bit. Transmit types size
 * dataBytes from the count. Receive types copy a received packet and read the pairs back with the
 * getters. The concrete subclasses only set the packet id.
 */
using System;

namespace Garveza.packetLib
{
    /// <summary>
    /// Superclass for set fields and write fields packets
    /// </summary>
    public abstract class fieldAndDataPacket : navPacket
    {
        public fieldAndDataPacket()
            : base()
        {
        }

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
        /// The cast never fails: an id with no configFieldsEnum member comes back as an unnamed
        /// enum value, so use getFieldTypeRaw to see the raw number.
        /// </summary>
        public configFieldsEnum getFieldType(int idx)
        {
            return (configFieldsEnum)(endianByteConvert.BigEndToUInt16(data, 1 + idx * 4));
        }

        public UInt16 getFieldTypeRaw(int idx)
        {
            return (endianByteConvert.BigEndToUInt16(data, 1 + idx * 4));
        }

        /// <summary>
        /// Reads the value half of pair idx; idx 2 reads bytes 11 and 12.
        /// </summary>
        public UInt16 getFieldValue(int idx)
        {
            return (endianByteConvert.BigEndToUInt16(data, 3 + idx * 4));
        }

        public void setFieldValue(int idx, UInt16 fieldType, UInt16 fieldValue)
        {
            // The data array must reach byte 3+4*idx+1; if it does not, the call returns without
            // writing anything. The check is against the array length, not dataBytes, so dataBytes
            // must be sized separately, as the transmit constructor does.
            if (data.Length < (3 + idx * 4 + 2))
            {
                return;
            }
            endianByteConvert.ToBigEndianByteArray(fieldType, data, 1 + idx * 4);
            endianByteConvert.ToBigEndianByteArray(fieldValue, data, 3 + idx * 4);
        }

        public void setFieldValue(int idx, configFieldsEnum fieldType, UInt16 fieldValue)
        {
            if (data.Length < (3 + idx * 4 + 2))
            {
                return;
            }
            endianByteConvert.ToBigEndianByteArray((UInt16)fieldType, data, 1 + idx * 4);
            endianByteConvert.ToBigEndianByteArray(fieldValue, data, 3 + idx * 4);
        }

        /// <summary>
        /// The enum overloads only convert their argument to UInt16 before storing it in the value
        /// half.
        /// </summary>
        public void setFieldValue(int idx, configFieldsEnum fieldType, packetRateDividerEnum divider)
        {
            if (data.Length < (3 + idx * 4 + 2))
            {
                return;
            }
            endianByteConvert.ToBigEndianByteArray((UInt16)fieldType, data, 1 + idx * 4);
            endianByteConvert.ToBigEndianByteArray((UInt16)divider, data, 3 + idx * 4);
        }

        public void setFieldValue(int idx, configFieldsEnum fieldType, baudRateEnum baud)
        {
            if (data.Length < (3 + idx * 4 + 2))
            {
                return;
            }
            endianByteConvert.ToBigEndianByteArray((UInt16)fieldType, data, 1 + idx * 4);
            endianByteConvert.ToBigEndianByteArray((UInt16)baud, data, 3 + idx * 4);
        }

        public void setFieldValue(int idx, configFieldsEnum fieldType, garvezaPacketEnum packetType)
        {
            if (data.Length < (3 + idx * 4 + 2))
            {
                return;
            }
            endianByteConvert.ToBigEndianByteArray((UInt16)fieldType, data, 1 + idx * 4);
            endianByteConvert.ToBigEndianByteArray((UInt16)packetType, data, 3 + idx * 4);
        }

    }

    /// <summary>
    /// Tx version
    /// </summary>
    public class fieldAndDataTxPacket : fieldAndDataPacket
    {
        public fieldAndDataTxPacket(byte nFields)
            : base()
        {
            // The payload is one count byte plus four bytes per pair, so 3 fields give 1 + 3*4 =
            // 13 bytes.
            dataBytes = 1 + nFields * 4;
            numFields = nFields;
        }
    }

    /// <summary>
    /// Rx version
    /// </summary>
    public class fieldAndDataRxPacket : fieldAndDataPacket
    {
        public fieldAndDataRxPacket(packet basePacket)
            : base()
        {
            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            // Copies exactly dataBytes bytes, so numFields and the pairs come from the received
            // payload and not from this constructor.
            Array.Copy(basePacket.data, 0, this.data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

    /// <summary>
    /// id=SET_PARAMETERS tx version
    /// </summary>
    public class garvezaPacket_setFields : fieldAndDataTxPacket
    {
        public garvezaPacket_setFields(byte nFields)
            : base(nFields)
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;
        }
    }

    /// <summary>
    /// Tx write fields, id=SET_EE_PARAMETERS
    /// </summary>
    public class garvezaPacket_writeFields : fieldAndDataTxPacket
    {
        public garvezaPacket_writeFields(byte nFields)
            : base(nFields)
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS;
        }
    }

    /// <summary>
    /// base id=GET_PARAMS rx version
    /// </summary>
    public class garvezaPacket_getFieldsResponse : fieldAndDataRxPacket
    {
        public garvezaPacket_getFieldsResponse(packet basePacket)
            : base(basePacket)
        {
            // The id is set here, after the base constructor has copied the payload, because that
            // copy does not set it.
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS;
        }
    }

    /// <summary>
    /// base id=READ_PARAMS rx version
    /// </summary>
    public class garvezaPacket_readFieldsResponse : fieldAndDataRxPacket
    {
        public garvezaPacket_readFieldsResponse(packet basePacket)
            : base(basePacket)
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS;
        }
    }

}
