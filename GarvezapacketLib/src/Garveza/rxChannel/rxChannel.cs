/*
 * handleRxChars runs a state machine over incoming bytes. It finds the preamble, then fills the
 * id, length, data and CRC fields of rxPacket. On the last byte it calls rxHandler, or
 * crcFailHandler after a failed checkCrc. State and cnt persist between calls, so a frame may
 * arrive split over any number of buffers; handleOneChar feeds single bytes through the same path.
 * resetMsg zeroes the packet data right after the handler returns, so handlers must copy what they
 * keep. An unassigned handler throws, and the catch then discards the frame.
 */
using System;
using Garveza.packetLib;

namespace Garveza.rxChannel
{
	public class rxChannel
	{
		/// <summary>
		/// The declaration order differs from the order handleRxChars visits the states; each
		/// transition is coded explicitly.
		/// </summary>
		public enum rxState
		{
			search,
			dest,
			source,
			id,
			len,
			data,
			crc
		}

		public delegate void rxHandlerDelegate(packet receivedPacket);

		public delegate void crcFailDelegate(packet receivedPacket);

		public delegate void cmdHandlerDelegate(packet receivedPacket);

		/// <summary>
		/// packetsReceived counts only delivered frames and crcErrors only failed checks; clear
		/// zeroes both.
		/// </summary>
		public long packetsReceived;

		public int crcErrors;

		public rxChannel.rxState state;

		/// <summary>
		/// Position within the field being filled, or the number of preamble bytes matched so far
		/// while searching.
		/// </summary>
		public int cnt;

		public packet rxPacket;

		public rxChannel.rxHandlerDelegate rxHandler;

		public rxChannel.crcFailDelegate crcFailHandler;

		public rxChannel.cmdHandlerDelegate cmdHandler;

		/// <summary>
		/// False means the current byte was not consumed and must be handled again by the new
		/// state.
		/// </summary>
		protected bool readChar = true;

		public rxChannel()
		{
			this.state = rxChannel.rxState.search;
			this.cnt = 0;
			this.rxPacket = new packet(2, 2, 1, 2);
		}

		public void resetMsg()
		{
			try
			{
				this.cnt = 0;
				this.state = rxChannel.rxState.search;
				this.readChar = true;
				// Only the data buffer is zeroed; the id, length and CRC arrays keep the last
				// frame's bytes until overwritten.
				Array.Clear(this.rxPacket.data, 0, this.rxPacket.data.Length);
			}
			catch
			{
			}
		}

		public void clear()
		{
			this.packetsReceived = 0L;
			this.crcErrors = 0;
		}

		public void handleOneChar(object sender, byte c)
		{
			// Wraps one byte so single-character input shares the buffer path and its persistent
			// state.
			byte[] byteArray = new byte[]
			{
				c
			};
			this.handleRxChars(sender, byteArray, 1);
		}

		public virtual void handleRxChars(object sender, byte[] byteArray, int len)
		{
			try
			{
				int num = 0;
				int num2 = Math.Min(len, byteArray.Length);
				byte b = byteArray[num];
				// Without preamble bytes the channel cannot synchronise, so nothing is processed.
				if (this.rxPacket.preambleBytes == 0)
				{
					return;
				}
				while (num < num2)
				{
					switch (this.state)
					{
					case rxChannel.rxState.search:
						this.readChar = true;
						if (b == this.rxPacket.preambleArray[this.cnt])
						{
							this.cnt++;
							if (this.cnt == this.rxPacket.preambleBytes)
							{
								this.state = rxChannel.rxState.id;
								this.cnt = 0;
							}
						}
						else if (this.cnt != 0)
						{
							// After a partial match fails, the byte is retested as a new first
							// preamble byte. With preamble P Q and input P P Q, the second P fails
							// against Q and restarts the count at 1, then Q completes the match.
							this.cnt = 0;
							if (b == this.rxPacket.preambleArray[0])
							{
								this.cnt = 1;
							}
						}
						break;
					case rxChannel.rxState.id:
						if (this.rxPacket.idBytes == 0)
						{
							this.state = rxChannel.rxState.len;
							this.cnt = 0;
							this.readChar = false;
						}
                        else
                        {
                            this.rxPacket.idArray[cnt] = b;
                            this.cnt++;
                            if (this.cnt == this.rxPacket.idBytes)
                            {
                                this.rxPacket.processId();
                                this.state = rxChannel.rxState.len;
                                this.cnt = 0;
                            }
                            this.readChar = true;
                        }
						break;
                    case rxChannel.rxState.len:
	                    if (this.rxPacket.lenBytes == 0)
                        {
                            this.state = rxChannel.rxState.data;
                            this.cnt = 0;
                            this.readChar = false;
                        }
                        else
                        {
                            this.rxPacket.lenArray[cnt] = b;
                            this.cnt++;
                            if (this.cnt == this.rxPacket.lenBytes)
                            {
                                this.rxPacket.processLen();
                                this.state = rxChannel.rxState.data;
                                this.cnt = 0;
                            }
                            this.readChar = true;
                        }
                        break;
					case rxChannel.rxState.data:
						if (this.rxPacket.dataBytes == 0)
						{
							this.state = rxChannel.rxState.crc;
							this.cnt = 0;
							this.readChar = false;
						}
                        else
						{
							this.rxPacket.data[this.cnt] = b;
							this.cnt++;
                            if (this.cnt == this.rxPacket.dataBytes)
                            {
                                this.state = rxChannel.rxState.crc;
								this.cnt = 0;
							}
							this.readChar = true;
						}
						break;
					case rxChannel.rxState.crc:
						// With no CRC bytes the frame is delivered unchecked, and readChar false
						// lets the byte in hand start the next preamble search.
						if (this.rxPacket.crcBytes == 0)
						{
							this.packetsReceived += 1L;
							this.rxHandler(this.rxPacket);
							this.resetMsg();
							this.readChar = false;
						}
						else
						{
							// No more than two CRC bytes are ever stored. Reaching cnt 2 here
							// drops the frame and the rest of this buffer.
							if (this.cnt >= 2)
							{
								this.resetMsg();
								return;
							}
							this.rxPacket.crc[this.cnt] = b;
							this.cnt++;
							if (this.cnt == this.rxPacket.crcBytes)
							{
								if (this.rxPacket.checkCrc())
								{
									this.packetsReceived += 1L;
									this.rxHandler(this.rxPacket);
								}
								else
								{
									this.crcErrors++;
									this.crcFailHandler(this.rxPacket);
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
