/*
 * Builds echo packets. The request carries only the echo id and a payload size. The response
 * rebuilds a navPacket from a received packet by taking its preamble, payload length, payload
 * bytes, CRC bytes and computed CRC.
 */
using System;

/// <summary>
/// echo back numBytes of any random data
/// </summary>
namespace Garveza.packetLib
{
    public class garvezaPacket_echo : navPacket
    {
        public garvezaPacket_echo(int numBytes)
            : base()
        {
            this.id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_ECHO;
            this.dataBytes = numBytes;
        }
    }

    public class garvezaPacket_echoResponse : navPacket
    {
        public garvezaPacket_echoResponse(packet basePacket)
            : base()
        {
            this.id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_ECHO;
            this.preamble = basePacket.preamble;
            this.dataBytes = basePacket.dataBytes;

            // This packet's data array must already hold at least dataBytes bytes, or Array.Copy
            // throws.
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);

            computedCrc = basePacket.computedCrc;

        }
    }
}
