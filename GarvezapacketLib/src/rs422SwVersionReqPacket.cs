/*
 * Builds an RS-422 request with id 0xF8 and no data bytes.
 */
namespace Garveza.packetLib
{
    public class rs422SwVersionReqPacket : rs422Packet
    {
        public rs422SwVersionReqPacket()
        {
            this.dataBytes = 0x00;
            this.id = 0xF8;
        }
    }
}
