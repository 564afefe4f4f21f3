/*
 * Defines a packet type with a 0x5555 preamble whose CRC is computed over its ID, length and data
 * bytes in that order, using the routine assigned in the constructor.
 */
using System;

namespace Garveza.packetLib
{
    public class navPacket : packet
    {
        /// <summary>
        /// Static, so DmuModel is one value shared by every navPacket instance.
        /// </summary>
        private static string model = string.Empty;

        public navPacket() : base(2, 2, 1, 2)
        {
            preamble = 0x5555;
            crcRoutineCall = crcLib.crcRoutines.calcCRC;
        }

        public static string DmuModel
        {
            get { return model; }
            set { model = value; }
        }

        public override void calcCrc()
        {
            Byte[] data2CalcCrcOn;
            int calcLengthInBytes;
            calcLengthInBytes = idBytes + lenBytes + dataBytes;

            // With no CRC routine assigned, computedCrc is left as it was.
            if (crcRoutineCall == null)
                return;

            data2CalcCrcOn = new byte[calcLengthInBytes];

            Array.Copy(this.idArray, 0, data2CalcCrcOn, 0, idBytes);
            Array.Copy(this.lenArray, 0, data2CalcCrcOn, idBytes, lenBytes);
            Array.Copy(this.data, 0, data2CalcCrcOn, idBytes + lenBytes, dataBytes);

            computedCrc = crcRoutineCall(data2CalcCrcOn, calcLengthInBytes);
        }
    }
}
