/*
 * Builds an outgoing packet with id 0x3a of two ARINC labels, 124 and 352, sent from gps to ahrs.
 * It starts on the left route, and setLeftRight moves the route and the SDIs to one side.
 */
using Garveza.crcLib;
namespace Garveza.packetLib
{
    public class gpsOutputStatusPacket : rs422EmbeddedArincPacket
    {
        public const int labelIdx_124 = 0;
        public const int labelIdx_352 = 1;

        public gpsOutputStatusPacket()
            : base(2)
        {
            int i = 0;
            this.id = 0x3a;
            this.source = RS422EquipmentEnum.gpsLeft;
            this.dest = RS422EquipmentEnum.ahrsLeft;
            // 352 octal is 11101010, or 0xEA, which bit-reversed is 0x57. Two labels make 8 data
            // bytes and a length byte of 9.
            labels[i++].labelId = 0x2A;
            labels[i++].labelId = 0x57;

        }
        /// <summary>
        /// Anything other than left selects the right route and sets the right SDI on both labels.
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
