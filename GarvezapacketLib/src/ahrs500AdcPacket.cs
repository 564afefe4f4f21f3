/*
 * ADC packet with a fixed 28-byte data buffer. Bytes 18-19 carry airspeed big-endian at 1/16 per
 * count, so raw 256 reads as 16.0.
 */
using System;
using Garveza.crcLib;

namespace Garveza.packetLib
{
	public class ahrs500AdcPacket : packet
	{
		public double airspeed
		{
			get
			{
                // The pair is read as unsigned 0..65535, so the largest reading is 4095.9375.
                return (double)((data[18] << 8 | data[19]) * 2048 / Math.Pow(2.0, 15.0));
			}
			set
			{
                int value2 = (short)(value * (Math.Pow(2.0, 15.0) / 2048.0));
                data[18] = (byte)(value2 >> 8 & 255);
                data[19] = (byte)(value2 & 255);
			}
		}

		public override int dataBytes
		{
			get
			{
				return 28;
			}
			set
			{
				this.data = new byte[value];
			}
		}

		public ahrs500AdcPacket() : base(2, 0, 0, 2)
		{
			this.preamble = 43605;
			this.crcRoutineCall = new crcRoutineDelegate(crcRoutines.garveza_checksum);
			this.dataBytes = 28;
		}
	}
}
