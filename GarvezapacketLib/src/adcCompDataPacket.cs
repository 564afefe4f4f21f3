/*
 * Builds an outgoing packet with id 0x30 that carries 20 ARINC labels from the adc equipment to
 * the ahrs equipment, starting on the left-side route. Each labelId set in the constructor is the
 * octal label number from the matching index constant, with its eight bits reversed. setLeftRight
 * switches both the route and every label's SDI to one side.
 */
using Garveza.crcLib;

namespace Garveza.packetLib
{
    /// <summary>
    /// Has 20 labels. The label index constants run from 0 to the last index
    /// of 19.
    /// </summary>
    public class adcCompDataPacket : rs422EmbeddedArincPacket
    {
        /// <summary>
        /// These are slot positions in labels, not label numbers. The suffix is the octal label,
        /// and each slot takes four data bytes, so label 203 at slot 1 sits in data bytes 4..7.
        /// </summary>
        public const int labelIdx_200 = 0;
        public const int labelIdx_203 = 1;
        public const int labelIdx_204 = 2;
        public const int labelIdx_205 = 3;
        public const int labelIdx_206 = 4;
        public const int labelIdx_210 = 5;
        public const int labelIdx_211 = 6;
        public const int labelIdx_212 = 7;
        public const int labelIdx_213 = 8;
        public const int labelIdx_215 = 9;
        public const int labelIdx_221 = 10;
        public const int labelIdx_222 = 11;
        public const int labelIdx_223 = 12;
        public const int labelIdx_224 = 13;
        public const int labelIdx_231 = 14;
        public const int labelIdx_235 = 15;
        public const int labelIdx_242 = 16;
        public const int labelIdx_246 = 17;
        public const int labelIdx_271 = 18;
        public const int labelIdx_377 = 19;
        public adcCompDataPacket()
            : base(20)
        {
            int i = 0;
            this.id = 0x30;
            this.source = RS422EquipmentEnum.adcLeft;
            this.dest = RS422EquipmentEnum.ahrsLeft;
            // Worked example: label 200 octal is 10000000 in binary, which reverses to 00000001,
            // giving 0x01. Label 203 octal is 0x83, which reverses to 0xC1. The order of these
            // lines must match the index constants above.
            labels[i++].labelId = 0x01;
            labels[i++].labelId = 0xC1;
            labels[i++].labelId = 0x021;
            labels[i++].labelId = 0xA1;
            labels[i++].labelId = 0x061;
            // Label 210.
            labels[i++].labelId = 0x11;
            labels[i++].labelId = 0x091;
            labels[i++].labelId = 0x051;
            labels[i++].labelId = 0xD1;
            labels[i++].labelId = 0xB1;
            labels[i++].labelId = 0x89;
            labels[i++].labelId = 0x49;
            labels[i++].labelId = 0xC9;
            labels[i++].labelId = 0x29;
            labels[i++].labelId = 0x99;
            labels[i++].labelId = 0xB9;
            labels[i++].labelId = 0x45;
            labels[i++].labelId = 0x65;
            labels[i++].labelId = 0x9D;
            labels[i++].labelId = 0xFF;
        }
        /// <summary>
        /// Sets the route and the SDI of every label together; anything other than left selects the
        /// right side. The SDI changes reach the data bytes only once setDataArrayFromLabelData is
        /// called. Any exception is discarded.
        /// </summary>
        public void setLeftRight(leftRightEnum leftRight)
        {
            int i = 0;
            try
            {
                if (leftRight == leftRightEnum.left)
                {
                    source = RS422EquipmentEnum.adcLeft;
                    dest = RS422EquipmentEnum.ahrsLeft;
                    for (i = 0; i < numLabels; i++)
                    {
                        labels[i].sdi = arincLabel.sdiEnum.sdiLeft;
                    }
                }
                else
                {
                    source = RS422EquipmentEnum.adcRight;
                    dest = RS422EquipmentEnum.ahrsRight;
                    for (i = 0; i < numLabels; i++)
                    {
                        labels[i].sdi = arincLabel.sdiEnum.sdiRight;
                    }
                }

            }
            catch
            {
            }
        }

    }
}
