/*
 * Decodes a block of 36 raw words into 18 signed misalignment values and hands them out in three
 * groups of six. setMisalignData must run first; until a valid block arrives, misalignFloatData
 * stays all zero and the getters return zeros.
 */
using System;
using System.Linq;

namespace Garveza.packetLib
{
    public class misalign
    {
        public const int misalignNumValues = 18;
        public const int misalignNumWordsPerValue = 2;
        public const int misalignNumWords = (misalignNumValues * misalignNumWordsPerValue);
        public const int numValuesInMatrix = 6;

        public UInt16[] misalignRawData = new ushort[misalignNumWords];

        public int[] misalignData = new int[misalignNumValues];
        public float[] misalignFloatData = new float[misalignNumValues];

        //  read in the data from the product, the data is in the generic form
        //
        public void setMisalignData(UInt16[] rawInData)
        {
            // A null block or one of the wrong length is ignored without an error, and the
            // previous values stay.
            if ((rawInData == null) || (rawInData.Length != misalignNumWords))
            {
                return;
            }

            Array.Copy(rawInData, misalignRawData, misalignNumWords);

            for (int i = 0; i < misalignNumValues; i++)
            {
                // Each value is two words, low word first, divided by 2^27. The words 0x0000,
                // 0x0800 give 134217728, which becomes 1.0.
                misalignData[i] = (Int32)((misalignRawData[(misalignNumWordsPerValue * i) + 1] << 16) | misalignRawData[misalignNumWordsPerValue * i]);

                misalignFloatData[i] = misalignData[i] / (float)Math.Pow(2, 27);
            }
        }

        
        //  extract the vectors to the target physical frame
        public void getAlignedAccel(out float[] accelValues)
        {
            accelValues = new float[numValuesInMatrix];

            // Accel takes values 0 to 5, rate takes 6 to 11, and mag takes 12 to 17.
            Array.Copy(misalignFloatData, 0, accelValues, 0, numValuesInMatrix);
        }

        public void getAlignedRate(out float[] rateValues)
        {
            rateValues = new float[numValuesInMatrix];

            Array.Copy(misalignFloatData, numValuesInMatrix, rateValues, 0, numValuesInMatrix);

        }

        public void getAlignedMag(out float[] magValues)
        {
            magValues = new float[numValuesInMatrix];

            Array.Copy(misalignFloatData, (2 * numValuesInMatrix), magValues, 0, numValuesInMatrix);
        }
    }
}
