/*
 * Defines the request packet that asks for a given packet type, the calibration request packet,
 * and the calibration acknowledgement built from a received packet. Both requests carry two data
 * bytes. The shared calibratePacket base reads and writes the calibration code in those two bytes
 * through endianByteConvert.
 */
using System;

namespace Garveza.packetLib
{
	public class garvezaPacket_getPacket : navPacket
	{
		public garvezaPacket_getPacket()
			: base()
		{
			this.id   = (ushort)garvezaPacketEnum.GARVEZA_PACKET_GET_PACKET;
			this.dataBytes = 2;
		}	

        /// <summary>
        /// Setting this is what fills the two payload bytes; reading it decodes them back into the
        /// enum.
        /// </summary>
        public garvezaPacketEnum requestedPacketType
        {
			get { return (garvezaPacketEnum)endianByteConvert.BigEndToUInt16(data, 0);  }
            set { endianByteConvert.ToBigEndianByteArray((ushort)value, data, 0); }
        }
	}

    public class calibratePacket : navPacket
    {
        public calibrationRequestEnum calibrationRequest
        {
            get { return (calibrationRequestEnum)endianByteConvert.BigEndToUInt16(data, 0); }
            set { endianByteConvert.ToBigEndianByteArray((ushort)value, data, 0); }
        }
    }

    public class garvezaPacket_calibrate : calibratePacket
    {
        public garvezaPacket_calibrate()
            : base()
        {
            this.id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE;
            this.dataBytes = 2;
        }
    }

    public class garvezaPacket_calibrateAck : calibratePacket
    {
        public garvezaPacket_calibrateAck(packet basePacket)
            : base()
        {
            this.id = (ushort)garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE;
            this.preamble = basePacket.preamble;
            this.dataBytes = basePacket.dataBytes;

            // Only the bytes counted by the received dataBytes are copied, so this packet's data
            // must be at least that long.
            Array.Copy(basePacket.data, 0, data, 0, dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, crcBytes);

            computedCrc = basePacket.computedCrc;

        }
    }
}
