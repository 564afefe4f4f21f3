/*
 * Builds EEPROM read, write and calibration request packets and wraps received responses in
 * matching types. Every payload starts with a big-endian 16-bit start address in bytes 0–1 and a
 * word count in byte 2. Write and calibration packets then carry the words, two bytes each, from
 * byte 3. Request constructors set the id, the count and dataBytes, and leave startAddress for the
 * caller to set. Response constructors copy the length, preamble, payload, CRC and computed CRC
 * from an already received packet.
 */
using System;

namespace Garveza.packetLib
{
    /// <summary>
    /// Base for all eeprom packets
    /// </summary>
    public class eepromPacket : navPacket
    {
        //default constructor
        //dataBytes set to minimum value (without eeprom values)
        public eepromPacket()
            : base()
        {
            // Three bytes cover only the address and the count, which is the whole payload of a
            // read request.
            dataBytes = 3;
        }

        /// <summary>
        /// first word in eeprom to read or write
        /// </summary>
        public ushort startAddress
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
        /// number of words to read or write
        /// </summary>
        public byte numWords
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

    } //end class eepromPacket

    /// <summary>
    /// dataBytes defined in child classes
    /// </summary>
    public class eepromDataPacket : eepromPacket
    {
        /// <summary>
        /// method to copy values of eeprom words into packet data
        /// </summary>
        /// <param name="numWordsToSet"></param>
        /// <param name="wordValues"></param>
        public void setEepromData(int numWordsToSet, ushort[] wordValues, bool bBigEndConvert=true)
        {
            // Word ii goes to bytes 3+2*ii and 4+2*ii. With big-endian conversion 0x1234 is stored
            // as 0x12, 0x34; otherwise it is stored low byte first, as 0x34, 0x12. getEepromData
            // must be given the same flag to get the word back.
            for(int ii=0; ii < numWordsToSet; ii++)
            {
                if (bBigEndConvert)
                {
                    endianByteConvert.ToBigEndianByteArray(wordValues[ii], data, 3 + ii * 2);
                }
                else
                {
                    data[3 + ii * 2] = (byte)(wordValues[ii] & 0xff);
                    data[4 + ii * 2] = (byte)((wordValues[ii] & 0xff00) >> 8);
                }
            }
        }//end setEepromData

        public void getEepromData(int numWordsToGet, ushort[] wordValues, bool bBigEndConvert = true)
        {
            for (int ii = 0; ii < numWordsToGet; ii++)
            {
                if (bBigEndConvert)
                {
                    wordValues[ii] = endianByteConvert.BigEndToUInt16(data, 3 + ii * 2);
                }
                else
                {
                    // Rebuilds the low-byte-first form: 0x34 + 0x12 * 256 gives 0x1234.
                    wordValues[ii] = (ushort)(data[3 + ii * 2] + data[4 + ii * 2] * 256);
                }
            }
        }

    }//end class eepromDataPacket

    public class garvezaPacket_ReadEeprom : eepromPacket
    {
        public garvezaPacket_ReadEeprom(byte nWords): base()
        {
            numWords = nWords;
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM;
        }
    }

    public class garvezaPacket_WriteEeprom : eepromDataPacket
    {
        public garvezaPacket_WriteEeprom(byte nWords): base()
        {
            // The payload length is the header plus two bytes per word, so 4 words give 4*2+3 = 11
            // bytes.
            dataBytes = nWords * 2 + 3;
            numWords = nWords;
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_WRITE_EEPROM;
        }
    }

    public class garvezaPacket_ReadEepromResponse : eepromDataPacket
    {
        public garvezaPacket_ReadEepromResponse(packet basePacket): base()
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM;
            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            // Copies only dataBytes bytes, so the received length decides how many words
            // getEepromData can meaningfully read back.
            Array.Copy(basePacket.data, 0, this.data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

    public class garvezaPacket_WriteEepromResponse : eepromPacket
    {
        public garvezaPacket_WriteEepromResponse(packet basePacket): base()
        {
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_WRITE_EEPROM;
            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, this.data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

    public class garvezaPacket_WriteCalibration : eepromDataPacket
    {
        public garvezaPacket_WriteCalibration(byte nWords)
            : base()
        {
            // Uses the same layout as an EEPROM write and differs only in the packet id.
            dataBytes = nWords * 2 + 3;
            numWords = nWords;
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE;
        }
    }
    public class garvezaPacket_WriteCalibrationResponse : eepromPacket
    {
        public garvezaPacket_WriteCalibrationResponse(packet basePacket) : base()
        {
            // This response derives from eepromPacket, so it offers the address and count
            // accessors but not the word accessors.
            id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE;
            dataBytes = basePacket.dataBytes;
            preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, this.data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

}
