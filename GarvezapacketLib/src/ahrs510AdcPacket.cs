/*
 * An 11-byte ADC packet. Airspeed sits big-endian in bytes 0-1 at 1/16 per count, and each
 * airspeed write also stores 5 in byte 10.
 */
using System;
using Garveza.crcLib;

namespace Garveza.packetLib
{
	public class ahrs510AdcPacket : packet
	{
		public double airspeed
		{
			get
			{
                return (double)((data[0] << 8 | data[1]) * 2048 / Math.Pow(2.0, 15.0));
			}
			set
			{
                // Multiplies by 16 and truncates: 16.0 becomes 256, stored as 0x01 0x00.
                int value2 = (short)(value * (Math.Pow(2.0, 15.0) / 2048.0));
                data[0] = (byte)(value2 >> 8 & 255);
                data[1] = (byte)(value2 & 255);
                data[10] = 5;
			}
		}

		public override int dataBytes
		{
			get
			{
				return 11;
			}
			set
			{
				this.data = new byte[value];
			}
		}

		public ahrs510AdcPacket() : base(2, 0, 0, 2)
		{
			this.preamble = 43603;
			this.crcRoutineCall = new crcRoutineDelegate(crcRoutines.garveza_checksum);
			this.dataBytes = 11;
		}
	}
}
