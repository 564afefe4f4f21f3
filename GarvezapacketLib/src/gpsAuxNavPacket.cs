/*
 * Builds an outgoing packet with id 0x39 of 11 ARINC labels sent from gps to ahrs, starting on the
 * left route. setLeftRight switches the route and every label's SDI to one side.
 */
using Garveza.crcLib;

namespace Garveza.packetLib
{
    public class gpsAuxNavPacket : rs422EmbeddedArincPacket
    {
        /// <summary>
        /// Slot indexes into labels; each slot takes four data bytes, giving 44 data bytes and a
        /// length byte of 45 for the 11 labels.
        /// </summary>
        public const int labelIdx_166 = 0;
        public const int labelIdx_174 = 1;
        public const int labelIdx_165 = 2;
        public const int labelIdx_150 = 3;
        public const int labelIdx_260 = 4;
        public const int labelIdx_130 = 5;
        public const int labelIdx_237 = 6;
        public const int labelIdx_247 = 7;
        public const int labelIdx_133 = 8;
        public const int labelIdx_156 = 9;
        public const int labelIdx_136 = 10;

        public gpsAuxNavPacket()
            : base(11)
        {
            int i = 0;
            this.id = 0x39;
            this.source = RS422EquipmentEnum.gpsLeft;
            this.dest = RS422EquipmentEnum.ahrsLeft;
            // Label numbers are written bit-reversed: 166 octal is 01110110, which reverses to
            // 01101110, giving 0x6E. The order must follow the index constants.
            labels[i++].labelId = 0x6E;
            labels[i++].labelId = 0x3E;
            labels[i++].labelId = 0xAE;
            labels[i++].labelId = 0x16;
            labels[i++].labelId = 0x0D;
            labels[i++].labelId = 0x1A;
            labels[i++].labelId = 0xF9;
            labels[i++].labelId = 0xE5;
            labels[i++].labelId = 0xDA;
            labels[i++].labelId = 0x76;
            labels[i++].labelId = 0x7A;

        }

        /// <summary>
        /// Any leftRight value other than left selects the right side. The new SDIs reach the data
        /// bytes only after setDataArrayFromLabelData is called.
        /// </summary>
        public void setLeftRight(leftRightEnum leftRight)
        {
            int i = 0;
            try
            {
                if (leftRight == leftRightEnum.left)
                {
                    source = RS422EquipmentEnum.gpsLeft;
                    dest = RS422EquipmentEnum.ahrsLeft;
                    for (i = 0; i < numLabels; i++)
                    {
                        labels[i].sdi = arincLabel.sdiEnum.sdiLeft;
                    }
                }
                else
                {
                    source = RS422EquipmentEnum.gpsRight;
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
