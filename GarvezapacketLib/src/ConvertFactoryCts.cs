/*
 * Static conversions: two reinterpret a 32-bit pattern between int and float, and one rescales an
 * array of per-degree-per-second factors to per-radian.
 */
using System;
using System.Text;

namespace Garveza.packetLib
{
    public class ConvertFactoryCts
    {
        public static float uintToFloat(int inCounts)
        {
            float retFloat = 0.0f;
            // Bits are copied, not the value: 0x3F800000 yields 1.0f.
            retFloat = BitConverter.ToSingle(BitConverter.GetBytes(inCounts), 0);
            return retFloat;
        }

        public static int floatToInt(float inFloat)
        {
            int retCounts = 0;
            retCounts = BitConverter.ToInt32(BitConverter.GetBytes(inFloat), 0);
            return retCounts;
        }

        public static float[] VoltPerDegPerSecToVoltPerRadPerSec(float[] inVal)
        {
            float[] outVal = new float[inVal.Length];
            for (int i = 0; i < inVal.Length; i++)
			{
			    // Times 180/pi: 1.0 becomes about 57.2958.
			    outVal[i] = inVal[i] * 180/((float)Math.PI);
			}

            return outVal;            
        }
    }
}
