/*
 * Builds a response with id 0x3d of two ARINC labels, 162 and 347, sent from gps to ahrs and
 * starting on the left route. setLeftRight moves the route and both SDIs to one side.
 */
namespace Garveza.packetLib
{
    public class gpsPraimRespPacket : rs422EmbeddedArincPacket
    {

        public const int labelIdx_162 = 0;
        public const int labelIdx_347 = 1;
        public gpsPraimRespPacket()
            : base(2)
        {
            int i = 0;
            this.id = 0x3d;
            this.source = RS422EquipmentEnum.gpsLeft;
            this.dest = RS422EquipmentEnum.ahrsLeft;
            // Decimal bit-reversed labels: 162 octal is 0x72, which reverses to 0x4E, or 78. 347
            // octal is 0xE7, which reverses to itself, 231.
            labels[i++].labelId = 78;
            labels[i++].labelId = 231;
        }
        /// <summary>
        /// Any value other than left picks the right side for both the route and the SDIs.
        /// </summary>
        public void setLeftRight(leftRightEnum leftRight)
        {
            int i;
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
