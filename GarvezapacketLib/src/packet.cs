/*
 * Generic framed packet: a preamble, id, length and CRC field of up to four bytes each, placed
 * around a data array. Each multi-byte field is stored big-endian in its own byte array and read
 * back as an int through a property. Setting dataBytes reallocates data, so the length must be set
 * before data is filled. buildPacket computes the CRC through the delegate and lays out preamble,
 * id, length, data and CRC in that order; checkCrc recomputes the CRC and compares it with the
 * received crc bytes. Derived classes change what the length means, what the CRC covers and the
 * byte layout through the virtual members.
 */
using System;
using Garveza.crcLib;

namespace Garveza.packetLib
{
    public class packet
    {
        /// <summary>
        /// The routine receives the bytes to cover and their count, and it returns the CRC, whose
        /// low crcBytes bytes are used.
        /// </summary>
        public delegate UInt32 crcRoutineDelegate(byte[] dataArray,int len);
        public byte preambleBytes, idBytes, crcBytes, lenBytes;
        public byte[] preambleArray;
        public byte[] idArray;
        public byte[] lenArray;
        public byte[] data;
        public byte[] crc;
        /// <summary>
        /// The last CRC computed from the current fields. crc holds the bytes as received and is
        /// not written by calcCrc.
        /// </summary>
        public UInt32 computedCrc;
        public crcRoutineDelegate crcRoutineCall;

        /// <summary>
        /// Each field width is capped at 4 bytes so that it fits an int; a width of 6, for example,
        /// becomes 4.
        /// </summary>
        public packet(byte preambleB, byte cmdB, byte lenB, byte crcB)
        {
            preambleBytes = (byte)((preambleB < (byte)4) ? preambleB : (byte)4);
            idBytes = (byte)((cmdB < (byte)4) ? cmdB : (byte)4);
            lenBytes = (byte)((lenB < (byte)4) ? lenB : (byte)4);
            crcBytes = (byte)((crcB < (byte)4) ? crcB : (byte)4);
            preambleArray = new byte[preambleBytes];
            idArray = new byte[idBytes];
            lenArray = new byte[lenBytes];
            crc = new byte[crcBytes];
            // This is a virtual call, so a derived override of dataBytes runs here, before the
            // derived constructor body.
            dataBytes = 0;
        }
        public int preamble
        {
            get
            {
                // Big-endian: the first byte is the most significant, so {0x12, 0x34} reads as
                // 0x1234.
                int result = 0;
                int i;
                for (i = 0; i < preambleBytes; i++)
                {
                    result |= (preambleArray[i] << ((preambleBytes - 1 - i) * 8));
                }
                return result;
            }
            set
            {
                int i = 0;
                for (i = 0; i < preambleBytes; i++)
                {
                    // Keeps only the low preambleBytes bytes of value, most significant first; any
                    // higher bits are dropped.
                    preambleArray[i] = (byte)((value >> ((preambleBytes - 1 - i) * 8)) & 0xff);

                }
            }
        }

        /// <summary>
        /// The length field's value is taken as the data length. The setter also replaces data with
        /// a new zeroed array of that size, discarding any earlier contents.
        /// </summary>
        public virtual int dataBytes
        {
            get
            {
                int result = 0;
                int i;
                for (i = 0; i < lenBytes; i++)
                {
                    result |= (lenArray[i] << ((lenBytes - 1 - i) * 8));
                }
                return result;
            }
            set
            {
                int i;
                data = new byte[value];

                for (i = 0; i < lenBytes; i++)
                {
                    lenArray[i] = (byte)((value >> ((lenBytes - 1 - i) * 8)) & 0xff);

                }
            }
        }
        public int id
        {
            get
            {
                int result = 0;
                int i;
                for (i = 0; i < idBytes; i++)
                {
                    result |= (idArray[i] << ((idBytes - 1 - i) * 8));
                }
                return result;
            }
            set
            {
                int i = 0;
                for (i = 0; i < idBytes; i++)
                {
                    idArray[i] = (byte)((value >> ((idBytes - 1 - i) * 8)) & 0xff);

                }
            }

        }
        public virtual void processId()
        {
        }


        /// <summary>
        /// Resizes data to the length currently held in lenArray, discarding any earlier data.
        /// </summary>
        public virtual void processLen()
        {
            data = new byte[dataBytes];
        }
        /// <summary>
        /// Copies at most dataBytes bytes. Array.Copy throws if inData holds fewer bytes than the
        /// smaller of numToCopy and dataBytes.
        /// </summary>
        public void setData(byte[] inData, int numToCopy)
        {
            int i;
            i = Math.Min(numToCopy, dataBytes);
            Array.Copy(inData, 0, data, 0, i);
        }
        protected virtual byte[] buildPacketArray()
        {
            int i, j = 0;
            byte[] tempArray = new byte[preambleBytes + idBytes + lenBytes + dataBytes + crcBytes];

            for (i = 0; i < preambleBytes; i++)
            {
                tempArray[j++] = preambleArray[i];

            }
            for (i = 0; i < idBytes; i++)
            {
                tempArray[j++] = idArray[i];

            }
            for (i = 0; i < lenBytes; i++)
            {
                tempArray[j++] = lenArray[i];

            }

            for (i = 0; i < dataBytes; i++)
            {
                tempArray[j++] = data[i];
            }
            for (i = 0; i < crcBytes; i++)
            {
                // The CRC is written from computedCrc, high byte first; a 2-byte CRC of 0x1234
                // goes out as 0x12 then 0x34.
                tempArray[j++] = (byte)((computedCrc >> ((crcBytes - i - 1) * 8)) & 0xff);
            }
            return tempArray;
        }
        /// <summary>
        /// Recomputes computedCrc, then compares it byte by byte with the received crc array. With
        /// no CRC routine set, the previous computedCrc is compared instead.
        /// </summary>
        public bool checkCrc()
        {
            int i;
            calcCrc();

            for (i = 0; i < crc.Length; i++)
            {
                if (crc[i] != ((byte)((computedCrc >> ((crcBytes - i - 1) * 8)) & 0xff)))
                {
                    return false;
                }

            }
            return true;


        }
        public virtual void calcCrc()
        {
            // Covers the id, length and data, but not the preamble.
            int lenNoCrc = idBytes + lenBytes + dataBytes;
            byte[] calcArray = new byte[lenNoCrc];

            if (crcRoutineCall != null)
            {
                Array.Copy(idArray, 0, calcArray, 0, idBytes);
                Array.Copy(lenArray, 0, calcArray, idBytes, lenBytes);
                Array.Copy(data, 0, calcArray, (idBytes + lenBytes), dataBytes);
                computedCrc = crcRoutineCall(calcArray, lenNoCrc);
            }


        }

        /// <summary>
        /// The CRC is refreshed before the frame is laid out, so when a routine is set the output
        /// matches the current fields.
        /// </summary>
        public byte[] buildPacket()
        {
            calcCrc();
            return buildPacketArray();
        }
        public virtual packet Copy()
        {
            
            packet outPacket = new packet(preambleBytes, idBytes, lenBytes, crcBytes);
            outPacket.crcRoutineCall = this.crcRoutineCall;
            outPacket.id = this.id;
            // The length is set before the data copy, because setting it allocates outPacket.data.
            outPacket.dataBytes = this.dataBytes;
            outPacket.preamble = this.preamble;
            Array.Copy(data, 0, outPacket.data, 0, this.dataBytes);
            Array.Copy(crc, 0, outPacket.crc, 0, crcBytes);
            outPacket.computedCrc = this.computedCrc;
            return outPacket;
        }
    }
}
