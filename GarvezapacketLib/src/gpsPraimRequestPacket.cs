/*
 * Builds a request with id 0x3c of five ARINC labels going the other way, from ahrsLeft to
 * gpsLeft, with no side switch of its own.
 */
using Garveza.crcLib;

namespace Garveza.packetLib
{
    public class gpsPraimRequestPacket : rs422EmbeddedArincPacket
    {

        public const int labelIdx_167 = 0;
        public const int labelIdx_214 = 1;
        public const int labelIdx_216 = 2;
        public const int labelIdx_146 = 3;
        public const int labelIdx_170 = 4;

        public gpsPraimRequestPacket()
            : base(5)
        {
            int i = 0;
            this.id = 0x3c;
            this.source = RS422EquipmentEnum.ahrsLeft;
            this.dest = RS422EquipmentEnum.gpsLeft;
            // These label ids are decimal: 238 is 0xEE, the bit-reversed form of 167 octal (0x77).
            labels[i++].labelId = 238;
            labels[i++].labelId = 49;
            labels[i++].labelId = 113;
            labels[i++].labelId = 102;
            labels[i++].labelId = 30;
        }
    }
}
