/*
 * Builds an outgoing packet with id 0x38 of seven ARINC labels sent from gps to ahrs, defaulting
 * to the left route. setLeftRight switches the route and every label's SDI to one side.
 */
namespace Garveza.packetLib
{
    public class gpsPosPacket : rs422EmbeddedArincPacket
    {
        /// <summary>
        /// Slot positions in labels: seven slots of four bytes give 28 data bytes, so label 140 in
        /// slot 6 occupies bytes 24..27.
        /// </summary>
        public const int labelIdx_110 = 0;
        public const int labelIdx_120 = 1;
        public const int labelIdx_111 = 2;
        public const int labelIdx_121 = 3;
        public const int labelIdx_76 = 4;
        public const int labelIdx_273 = 5;
        public const int labelIdx_140 = 6;
        public gpsPosPacket()
            : base(7)
        {
            int i = 0;
            this.id = 0x38;
            this.source = RS422EquipmentEnum.gpsLeft;
            this.dest = RS422EquipmentEnum.ahrsLeft;
            // Octal labels are written bit-reversed; for example 110 octal is 01001000, which
            // reverses to 00010010, giving 0x12.
            labels[i++].labelId = 0x12;
            labels[i++].labelId = 0x0A;
            labels[i++].labelId = 0x92;
            labels[i++].labelId = 0x8A;
            labels[i++].labelId = 0x7C;
            labels[i++].labelId = 0xDD;
            labels[i++].labelId = 0x06;

        }
        /// <summary>
        /// The SDIs change in the label objects only; call setDataArrayFromLabelData before
        /// building so that the data bytes follow.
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
