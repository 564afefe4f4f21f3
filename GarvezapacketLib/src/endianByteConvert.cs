/*
 * Converts numbers to and from big-endian byte order inside arrays owned by the caller. Writers
 * take BitConverter's bytes and store them in reverse order from startIdx. Readers copy the bytes
 * in reverse into a scratch array and let BitConverter decode them. Both directions give
 * big-endian order on little-endian hosts, where BitConverter emits the least significant byte
 * first. No method checks bounds, so the caller must leave room for the full width after startIdx.
 * ByteArrayToUShortArray builds on BigEndToUInt16 to split a whole byte string into 16-bit words.
 */
using System;
using System.Text;

namespace Garveza.packetLib
{
    public class endianByteConvert
    {
        //converts value to bg endian byte array
        public static void ToBigEndianByteArray(Int16 inValue, byte[] outArray, int startIdx)
        {
            byte[] bytes = new byte[2];
            bytes = BitConverter.GetBytes(inValue);
            // On a little-endian host 0x1234 gives the bytes {0x34, 0x12}, so outArray receives
            // 0x12 and then 0x34.
            outArray[startIdx] = bytes[1];
            outArray[startIdx + 1] = bytes[0];
        }

        public static void ToBigEndianByteArray(UInt16 inValue, byte[] outArray, int startIdx)
        {
            byte[] bytes = new byte[2];
            bytes = BitConverter.GetBytes(inValue);
            outArray[startIdx] = bytes[1];
            outArray[startIdx + 1] = bytes[0];
        }

        /// <summary>
        /// The four-byte writers use the same reversal: 0x01020304 is stored as 01 02 03 04 from
        /// startIdx on.
        /// </summary>
        public static void ToBigEndianByteArray(Int32 inValue, byte[] outArray, int startIdx)
        {
            byte[] bytes = new byte[4];
            bytes = BitConverter.GetBytes(inValue);
            outArray[startIdx] = bytes[3];
            outArray[startIdx + 1] = bytes[2];
            outArray[startIdx + 2] = bytes[1];
            outArray[startIdx + 3] = bytes[0];
        }

        public static void ToBigEndianByteArray(UInt32 inValue, byte[] outArray, int startIdx)
        {
            byte[] bytes = new byte[4];
            bytes = BitConverter.GetBytes(inValue);
            outArray[startIdx] = bytes[3];
            outArray[startIdx + 1] = bytes[2];
            outArray[startIdx + 2] = bytes[1];
            outArray[startIdx + 3] = bytes[0];
        }

        public static void ToBigEndianByteArray(float inValue, byte[] outArray, int startIdx)
        {
            byte[] bytes = new byte[4];
            bytes = BitConverter.GetBytes(inValue);
            outArray[startIdx] = bytes[3];
            outArray[startIdx + 1] = bytes[2];
            outArray[startIdx + 2] = bytes[1];
            outArray[startIdx + 3] = bytes[0];
        }

        public static void ToBigEndianByteArray(UInt64 inValue, byte[] outArray, int startIdx)
        {
            byte[] bytes = new byte[4];
            bytes = BitConverter.GetBytes(inValue);
            // Eight bytes are written, most significant first, so outArray needs room up to
            // startIdx+7.
            outArray[startIdx] = bytes[7];
            outArray[startIdx + 1] = bytes[6];
            outArray[startIdx + 2] = bytes[5];
            outArray[startIdx + 3] = bytes[4];
            outArray[startIdx + 4] = bytes[3];
            outArray[startIdx + 5] = bytes[2];
            outArray[startIdx + 6] = bytes[1];
            outArray[startIdx + 7] = bytes[0];
        }

        public static void ToBigEndianByteArray(double inValue, byte[] outArray, int startIdx)
        {
            byte[] bytes = new byte[4];
            bytes = BitConverter.GetBytes(inValue);
            // Writes the double's IEEE 754 bytes in big-endian order, which is the order
            // BigEndToDouble reads back.
            outArray[startIdx] = bytes[7];
            outArray[startIdx + 1] = bytes[6];
            outArray[startIdx + 2] = bytes[5];
            outArray[startIdx + 3] = bytes[4];
            outArray[startIdx + 4] = bytes[3];
            outArray[startIdx + 5] = bytes[2];
            outArray[startIdx + 6] = bytes[1];
            outArray[startIdx + 7] = bytes[0];
        }


        //converts big endian array to value
        public static UInt16 BigEndToUInt16(byte[] bigEndArray, int startIdx)
        {
            byte[] valueBytes = new byte[2];
            // The high byte comes first in the input, so it goes to the scratch array's upper
            // slot: input 0x12, 0x34 decodes to 0x1234.
            valueBytes[0] = bigEndArray[0 + 1 + startIdx];
            valueBytes[1] = bigEndArray[0 + startIdx];
            UInt16 value_ = BitConverter.ToUInt16(valueBytes, 0);
            return (value_);
        }

        public static Int16 BigEndToInt16(byte[] bigEndArray, int startIdx)
        {
            byte[] valueBytes = new byte[2];
            valueBytes[0] = bigEndArray[0 + 1 + startIdx];
            valueBytes[1] = bigEndArray[0 + startIdx];
            // The same bytes read as signed give a negative value when the first byte's top bit is
            // set; 0xFF, 0xFE gives -2.
            Int16 value_ = BitConverter.ToInt16(valueBytes, 0);
            return (value_);
        }
        public static UInt32 BigEndToUInt32(byte[] bigEndArray, int startIdx)
        {
            byte[] valueBytes = new byte[4];
            // Reads bigEndArray[startIdx] through [startIdx+3]; the bytes 01 02 03 04 decode to
            // 0x01020304.
            valueBytes[0] = bigEndArray[0 + 3 + startIdx];
            valueBytes[1] = bigEndArray[0 + 2 + startIdx];
            valueBytes[2] = bigEndArray[0 + 1 + startIdx];
            valueBytes[3] = bigEndArray[0 + startIdx];
            UInt32 value_ = BitConverter.ToUInt32(valueBytes, 0);
            return (value_);
        }

        public static Int32 BigEndToInt32(byte[] bigEndArray, int startIdx)
        {
            byte[] valueBytes = new byte[4];
            valueBytes[0] = bigEndArray[0 + 3 + startIdx];
            valueBytes[1] = bigEndArray[0 + 2 + startIdx];
            valueBytes[2] = bigEndArray[0 + 1 + startIdx];
            valueBytes[3] = bigEndArray[0 + startIdx];
            Int32 value_ = BitConverter.ToInt32(valueBytes, 0);
            return (value_);
        }

        /// <summary>
        /// Reads bytes startIdx through startIdx+7, so a value written by the double writer at the
        /// same index comes back unchanged.
        /// </summary>
        public static double BigEndToDouble(byte[] bigEndArray, int startIdx)
        {
            byte[] valueBytes = new byte[8];
            valueBytes[0] = bigEndArray[0 + 7 + startIdx];
            valueBytes[1] = bigEndArray[0 + 6 + startIdx];
            valueBytes[2] = bigEndArray[0 + 5 + startIdx];
            valueBytes[3] = bigEndArray[0 + 4 + startIdx];
            valueBytes[4] = bigEndArray[0 + 3 + startIdx];
            valueBytes[5] = bigEndArray[0 + 2 + startIdx];
            valueBytes[6] = bigEndArray[0 + 1 + startIdx];
            valueBytes[7] = bigEndArray[0 + startIdx];
            double value_ = BitConverter.ToDouble(valueBytes, 0);
            return (value_);
        }

        /// <summary>
        /// The signed 64-bit reader uses the same order; eight 0xFF bytes decode to -1.
        /// </summary>
        public static Int64 BigEndToInt64(byte[] bigEndArray, int startIdx)
        {
            byte[] valueBytes = new byte[8];
            valueBytes[0] = bigEndArray[0 + 7 + startIdx];
            valueBytes[1] = bigEndArray[0 + 6 + startIdx];
            valueBytes[2] = bigEndArray[0 + 5 + startIdx];
            valueBytes[3] = bigEndArray[0 + 4 + startIdx];
            valueBytes[4] = bigEndArray[0 + 3 + startIdx];
            valueBytes[5] = bigEndArray[0 + 2 + startIdx];
            valueBytes[6] = bigEndArray[0 + 1 + startIdx];
            valueBytes[7] = bigEndArray[0 + startIdx];
            Int64 value_ = BitConverter.ToInt64(valueBytes, 0);
            return (value_);
        }

        public static UInt64 BigEndToUInt64(byte[] bigEndArray, int startIdx)
        {
            byte[] valueBytes = new byte[8];
            valueBytes[0] = bigEndArray[0 + 7 + startIdx];
            valueBytes[1] = bigEndArray[0 + 6 + startIdx];
            valueBytes[2] = bigEndArray[0 + 5 + startIdx];
            valueBytes[3] = bigEndArray[0 + 4 + startIdx];
            valueBytes[4] = bigEndArray[0 + 3 + startIdx];
            valueBytes[5] = bigEndArray[0 + 2 + startIdx];
            valueBytes[6] = bigEndArray[0 + 1 + startIdx];
            valueBytes[7] = bigEndArray[0 + startIdx];
            UInt64 value_ = BitConverter.ToUInt64(valueBytes, 0);
            return (value_);
        }


        public static float BigEndToSingle(byte[] bigEndArray, int startIdx)
        {
            byte[] valueBytes = new byte[4];
            valueBytes[0] = bigEndArray[0 + 3 + startIdx];
            valueBytes[1] = bigEndArray[0 + 2 + startIdx];
            valueBytes[2] = bigEndArray[0 + 1 + startIdx];
            valueBytes[3] = bigEndArray[0 + startIdx];
            // Reads the four reversed bytes as an IEEE 754 single, which undoes the float writer.
            float value_ = BitConverter.ToSingle(valueBytes, 0);
            return (value_);
        }

        public static UInt16[] ByteArrayToUShortArray(byte[] inBytes)
        {
            int ii = 0;
            // There is one word for every two bytes, rounded up, so an odd length gets an extra
            // word.
            int iMaxSegments = (int)Math.Ceiling((double)inBytes.Length / 2.0);
            UInt16[] outUShortArray = new UInt16[iMaxSegments];
            Byte[] tempBytes = new byte[2];
            int iLsb;
            // iLsb is 1 when the length is odd. That lone leading byte becomes the first word,
            // with a zero high byte.
            Math.DivRem(inBytes.Length, 2, out iLsb);
            if (iLsb == 1)
            {
                outUShortArray[0] = inBytes[0];
            }
            // The remaining words read byte pairs shifted back by iLsb. {0x01, 0x02, 0x03} gives
            // two words, {0x0001, 0x0203}, and {0x12, 0x34, 0x56, 0x78} gives {0x1234, 0x5678}. An
            // empty input returns an empty array.
            for (ii = iLsb; ii < iMaxSegments; ii++)
            {
                outUShortArray[ii] = BigEndToUInt16(inBytes, ii * 2 - iLsb);
            }
            return outUShortArray;
        }

    }//end endianByteConvert
}
