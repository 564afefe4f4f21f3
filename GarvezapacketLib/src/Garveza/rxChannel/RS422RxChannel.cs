/*
 * Reassembles rs422Packet frames from a serial byte stream, one byte at a time, with the base
 * class's state machine. The field order here is preamble, destination byte, source byte, length,
 * id, data and CRC. Bytes go straight into the single rsPacket instance, which the handlers
 * receive and later frames overwrite, so a handler must copy anything it keeps. The counters,
 * handler delegates and resetMsg come from rxChannel.
 */
using System;
using Garveza.packetLib;

namespace Garveza.rxChannel
{
	public class RS422RxChannel : rxChannel
	{
		private rs422Packet rsPacket;

		public RS422RxChannel()
		{
			this.state = rxState.search;
			this.cnt = 0;
			this.rsPacket = new rs422Packet();
		}

		public override void handleRxChars(object sender, byte[] byteArray, int len)
		{
			try
			{
				int num = 0;
				// Bounds the scan by both len and the array size. An empty array makes the next
				// read throw, and the catch turns that into a reset.
				int num2 = Math.Min(len, byteArray.Length);
				byte b = byteArray[num];
                if (this.rsPacket.preambleBytes == 0)
                {
                    return;
                }
				while (num < num2)
				{
					switch (this.state)
					{
					case rxChannel.rxState.search:
						// A mismatch after a partial preamble retests this byte as a new first
						// preamble byte.
						this.readChar = true;
						if (b == this.rsPacket.preambleArray[this.cnt])
						{
							this.cnt++;
							if (this.cnt == this.rsPacket.preambleBytes)
							{
								this.state = rxChannel.rxState.dest;
								this.cnt = 0;
							}
						}
						else if (this.cnt != 0)
						{
							this.cnt = 0;
							if (b == this.rsPacket.preambleArray[0])
							{
								this.cnt = 1;
							}
						}
						break;
					case rxChannel.rxState.dest:
						this.rsPacket.destByte = b;
						this.state = rxChannel.rxState.source;
						break;
					case rxChannel.rxState.source:
						this.rsPacket.sourceByte = b;
						this.state = rxChannel.rxState.len;
						break;
					case rxChannel.rxState.len:
						// With no length bytes the machine goes straight to data, skipping the id
						// field as well, and keeps the current byte for that state.
						if (this.rsPacket.lenBytes == 0)
						{
							this.state = rxChannel.rxState.data;
							this.cnt = 0;
							this.readChar = false;
						}
						else
						{
							this.rsPacket.lenArray[cnt] = b;
							this.cnt++;
							if (this.cnt == this.rsPacket.lenBytes)
							{
								this.rsPacket.processLen();
								this.state = rxChannel.rxState.id;
								this.cnt = 0;
							}
							this.readChar = true;
						}
						break;
					case rxChannel.rxState.id:
						if (this.rsPacket.idBytes == 0)
						{
							this.state = rxChannel.rxState.data;
							this.cnt = 0;
							this.readChar = false;
						}
						else
						{
							this.rsPacket.idArray[cnt] = b;
							this.cnt++;
							if (this.cnt == this.rsPacket.idBytes)
							{
								this.rsPacket.processId();
								this.state = rxChannel.rxState.data;
								this.cnt = 0;
							}
							this.readChar = true;
						}
						break;
					case rxChannel.rxState.data:
						if (this.rsPacket.dataBytes == 0)
						{
							this.state = rxChannel.rxState.crc;
							this.cnt = 0;
							this.readChar = false;
						}
						else
						{
							this.rsPacket.data[this.cnt] = b;
							this.cnt++;
							if (this.cnt == this.rsPacket.dataBytes)
							{
								this.state = rxChannel.rxState.crc;
								this.cnt = 0;
							}
							this.readChar = true;
						}
						break;
					case rxChannel.rxState.crc:
						if (this.rsPacket.crcBytes == 0)
						{
							// With no CRC the frame is delivered unchecked, and the byte in hand
							// is retested as the start of the next preamble.
							this.packetsReceived += 1L;
							this.rxHandler(this.rsPacket);
							this.resetMsg();
							this.readChar = false;
						}
						else
						{
							// At most two CRC bytes are stored. Reaching here with cnt at 2 drops
							// the frame and leaves the rest of this buffer unread.
							if (this.cnt >= 2)
							{
								this.resetMsg();
								return;
							}
							this.rsPacket.crc[cnt] = b;
							this.cnt++;
							if (this.cnt == this.rsPacket.crcBytes)
							{
								if (this.rsPacket.checkCrc())
								{
									this.packetsReceived += 1L;
									this.rxHandler(this.rsPacket);
								}
								else
								{
									this.crcErrors++;
									this.crcFailHandler(this.rsPacket);
								}
								this.resetMsg();
							}
							this.readChar = true;
						}
						break;
					default:
						this.resetMsg();
						break;
					}
					// Only a state that consumes its byte advances the index. Zero-size fields
					// leave readChar false, so the same byte is fed to the next state on the next
					// pass.
					if (this.readChar)
					{
						num++;
						if (num < num2)
						{
							b = byteArray[num];
						}
					}
				}
			}
			catch (Exception)
			{
				this.resetMsg();
			}
		}
	}
}
