/*
 * Firmware upgrade packets in two address layouts. The 16-bit layout, used by the IAP packets,
 * puts the address in bytes 0–1, a byte count in byte 2 and data from byte 3. The 32-bit layout,
 * used by the App packets, puts the address in bytes 0–3, the count in byte 4 and data from byte
 * 5. The two views overlap, so each packet uses only one of them. Request constructors set
 * dataBytes and the count and leave the address to the caller; response constructors copy a
 * received packet.
 */
using System;

namespace Garveza.packetLib
{
    /// <summary>
    /// Base for fw packets
    /// </summary>
    public class fwupgradePacket : navPacket
    {
        public fwupgradePacket()
            : base()
        {
            // Three bytes make up the 16-bit header; the App packets raise this to 5.
            dataBytes = 3;
        }

        public UInt16 startAddress
        {
            get
            {
                return endianByteConvert.BigEndToUInt16(data, 0);

            }
            set
            {
                endianByteConvert.ToBigEndianByteArray(value, data, 0);
            }
        }

        /// <summary>
        /// Shares bytes 0 and 1 with startAddress and byte 2 with numBytes, so setting it
        /// overwrites both.
        /// </summary>
        public UInt32 startAddress32
        {
            get
            {
                // Reads bytes 0 to 3 as one big-endian 32-bit address.
                return endianByteConvert.BigEndToUInt32(data, 0);

            }
            set
            {
                endianByteConvert.ToBigEndianByteArray(value, data, 0);
            }
        }
        public byte numBytes
        {
            get
            {
                return data[2];

            }
            set
            {
                data[2] = value;
            }
        }

        /// <summary>
        /// Byte 4 lies just past the 32-bit address; in the 16-bit layout it is the second data
        /// byte.
        /// </summary>
        public byte numBytes32
        {
            get
            {
                return data[4];

            }
            set
            {
                data[4] = value;
            }
        }
    } //end class fwupgradePacket

    /// <summary>
    /// Base class used for packets with app or iap data
    /// </summary>
    public class fwDataPacket : fwupgradePacket
    {
        public fwDataPacket(): base()
        {}

        /// <summary>
        /// Copies numBytessToSet bytes into the payload after the 16-bit header. dataBytes must be
        /// large enough to cover them, as calralixPacket_WriteIAP sets it.
        /// </summary>
        public void setAppData(int numBytessToSet, byte[] byteValues)
        {
            for (int ii = 0; ii < numBytessToSet; ii++)
            {
                data[3 + ii] = byteValues[ii];
            }
        }

        /// <summary>
        /// Does the same copy, but after the five-byte 32-bit header.
        /// </summary>
        public void setAppData32(int numBytessToSet, byte[] byteValues)
        {
            for (int ii = 0; ii < numBytessToSet; ii++)
            {
                data[5 + ii] = byteValues[ii];
            }
        }

        /// <summary>
        /// Reads payload bytes back into byteValues, which must hold at least numBytessToRead
        /// entries.
        /// </summary>
        public void getAppData(int numBytessToRead, byte[] byteValues)
        {
            for (int ii = 0; ii < numBytessToRead; ii++)
            {
                 byteValues[ii] = data[3 + ii];
            }
        }

        public void getAppData32(int numBytessToRead, byte[] byteValues)
        {
            for (int ii = 0; ii < numBytessToRead; ii++)
            {
                byteValues[ii] = data[5 + ii];
            }
        }
    }

    public class calralixPacket_ReadApp : fwupgradePacket
    {
        public calralixPacket_ReadApp(byte nBytes): base()
        {
            // A 32-bit read request carries only the address and the count, which take five bytes.
            dataBytes = 5;
            this.numBytes32 = nBytes;
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_READ_APP;
        }
    }

    public class calralixPacket_ReadIAP : fwupgradePacket
    {
        public calralixPacket_ReadIAP(byte nBytes): base()
        {
            // Keeps the base three-byte length, the size of the 16-bit header.
            this.numBytes = nBytes;
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_READ_IAP;
        }
    }

    public class calralixPacket_WriteApp : fwDataPacket
    {
        public calralixPacket_WriteApp(byte nBytes): base()
        {
            // The length is the header plus the payload, so writing 64 bytes gives 64 + 5 = 69
            // data bytes. The count is a byte, so no more than 255 payload bytes can be declared.
            this.dataBytes = nBytes + 5;
            this.numBytes32 = nBytes;
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_WRITE_APP;
        }
    }

    public class calralixPacket_WriteIAP : fwDataPacket
    {
        public calralixPacket_WriteIAP(byte nBytes): base()
        {
            // With the 16-bit header, 64 bytes give 64 + 3 = 67.
            this.dataBytes = nBytes + 3;
            this.numBytes = nBytes;
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_WRITE_IAP;
        }
    }

    public class calralixPacket_ReadAppResponse : fwDataPacket
    {
        public calralixPacket_ReadAppResponse(packet basePacket): base()
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_READ_APP;
            this.dataBytes = basePacket.dataBytes;
            this.preamble = basePacket.preamble;
            // The copy keeps the received header, so getAppData32 reads the data from byte 5
            // onward.
            Array.Copy(basePacket.data, 0, this.data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

    public class calralixPacket_ReadIAPResponse : fwDataPacket
    {
        public calralixPacket_ReadIAPResponse(packet basePacket)
            : base()
        {
            // The read responses derive from fwDataPacket so that their payload can be read with
            // getAppData or getAppData32.
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_READ_IAP;
            this.dataBytes = basePacket.dataBytes;
            this.preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, this.data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

    public class calralixPacket_WriteAppResponse : fwDataPacket
    {
        public calralixPacket_WriteAppResponse(packet basePacket): base()
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_WRITE_APP;
            this.dataBytes = basePacket.dataBytes;
            this.preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, this.data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

    public class calralixPacket_WriteIAPResponse : fwDataPacket
    {
        public calralixPacket_WriteIAPResponse(packet basePacket)
            : base()
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_WRITE_IAP;
            this.dataBytes = basePacket.dataBytes;
            this.preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, this.data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

    public class calralixPacket_Jump2Iap : navPacket
    {
        public calralixPacket_Jump2Iap()
            : base()
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_JUMP_IAP;
            // A jump request carries no payload, only the id.
            dataBytes = 0;
        }
    }

    public class calralixPacket_Jump2IapResponse : navPacket
    {
        public calralixPacket_Jump2IapResponse(packet basePacket): base()
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_JUMP_IAP;
            preamble = basePacket.preamble;
            this.dataBytes = basePacket.dataBytes;
            // dataBytes comes from the received packet, so any payload that packet carried is
            // kept.
            Array.Copy(basePacket.data, 0, this.data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

    public class calralixPacket_Jump2App : navPacket
    {
        public calralixPacket_Jump2App()
            : base()
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_JUMP_APP;
            dataBytes = 0;
        }
    }

    public class calralixPacket_Jump2AppResponse : navPacket
    {
        public calralixPacket_Jump2AppResponse(packet basePacket) : base()
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_JUMP_APP;
            preamble = basePacket.preamble;
            this.dataBytes = basePacket.dataBytes;
            Array.Copy(basePacket.data, 0, this.data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

}
