using System;

namespace Garveza.crcLib
{
    /// <summary>
    /// CRC routines of the packet framings. calcCRC is the CRC of every nav packet:
    /// CRC-16, polynomial 0x1021, initial value 0xFFFF, no reflection, no final xor.
    /// </summary>
    public static class crcRoutines
    {
        public static UInt32 calcCRC(byte[] dataArray, int len)
        {
            UInt32 crc = 0xFFFF;

            for (int i = 0; i < len; i++)
            {
                crc ^= (UInt32)dataArray[i] << 8;
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((crc & 0x8000) != 0)
                        crc = ((crc << 1) ^ 0x1021) & 0xFFFF;
                    else
                        crc = (crc << 1) & 0xFFFF;
                }
            }
            return crc;
        }

        /// <summary>
        /// CRC of the rs422 framing (the same CRC-16).
        /// </summary>
        public static UInt32 calc_CRC_table(byte[] dataArray, int len)
        {
            return calcCRC(dataArray, len);
        }

        /// <summary>
        /// CRC of the ahrs500/510 adc framing (the same CRC-16).
        /// </summary>
        public static UInt32 garveza_checksum(byte[] dataArray, int len)
        {
            return calcCRC(dataArray, len);
        }

        /// <summary>
        /// One-byte checksum of the abit framing: the sum of the bytes.
        /// </summary>
        public static UInt32 abit_checksum(byte[] dataArray, int len)
        {
            UInt32 sum = 0;

            for (int i = 0; i < len; i++)
                sum += dataArray[i];
            return sum & 0xFF;
        }
    }
}
