/*
 * Builds ping packets. The request has the ping id and no payload. The response copies the
 * preamble, payload length, payload, CRC bytes and computed CRC from a received packet into a new
 * navPacket.
 */
using System;

/// <summary>
///used to ping packet
/// </summary>
namespace Garveza.packetLib
{
    public class garvezaPacket_ping : navPacket
    {
        public garvezaPacket_ping()
            : base()
        {
            this.id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_PING;
            this.dataBytes = 0;
        }
    }

    public class garvezaPacket_pingResponse : navPacket
    {
        public garvezaPacket_pingResponse(packet basePacket)
            : base()
        {
            this.id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_PING;
            this.preamble = basePacket.preamble;
            this.dataBytes = basePacket.dataBytes;

            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);

            computedCrc = basePacket.computedCrc;

        }
    }
}
