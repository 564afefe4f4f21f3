/*
 * Wraps one 32-bit ARINC 429 word held as four bytes. The label byte, SDI, SSM and parity bit each
 * have an accessor that reads or rewrites only its own bits in place. labelWord joins the bytes in
 * host byte order, so on a little-endian host labelData[0] is bits 0-7 and labelData[3] is bits
 * 24-31. parity counts ones through oneCount32 and sets the top bit to reach the requested total.
 */
using System;

namespace Garveza.packetLib
{
	public class arincLabel
	{
		public enum SSMBnrEnum
		{
			failure,
			noCompData,
			funcTest,
			normal
		}


        public enum labelEnum
        {
            label0 = 0,
            label102 = 66,
            label270 = 29,
            label124 = 42,
            label200 = 1,
            label203 = 193,
            label204 = 33,
            label205 = 161,
            label206 = 97,
            label210 = 17,
            label211 = 145,
            label212 = 81,
            label213 = 209,
            label215 = 177,
            label221 = 137,
            label222 = 73,
            label223 = 201,
            label224 = 41,
            label231 = 153,
            label235 = 185,
            label242 = 69,
            label246 = 101,
            label271 = 157,
            label377 = 255,
            label110 = 18,
            label120 = 10,
            label111 = 146,
            label121 = 138,
            label76 = 124,
            label273 = 221,
            label140 = 6,
            label166 = 110,
            label174 = 62,
            label165 = 174,
            label150 = 22,
            label260 = 13,
            label130 = 26,
            label237 = 249,
            label247 = 229,
            label133 = 218,
            label156 = 118,
            label136 = 122,
            label352 = 87,
            label162 = 78,
            label347 = 231,
            label167 = 238,
            label214 = 49,
            label216 = 113,
            label146 = 102,
            label170 = 30,
        }


		public const int BYTES_PER_LABEL = 4;

		public const float ARINC_LABEL210_RES = 0.0625f;

		public const int ARINC_LABEL210_SIG_BITS = 15;

		public enum sdiEnum
		{
			sdiLeft = 1,
			sdiRight
		}

		public enum parityEnum
		{
			even,
			odd
		}

		/// <summary>
		/// Four bytes, matching BYTES_PER_LABEL; the labelWord setter replaces this array rather
		/// than writing into it.
		/// </summary>
		public byte[] labelData = new byte[4];

        public uint labelWord
        {
            get
            {
                uint result = BitConverter.ToUInt32(this.labelData, 0);
                return result;
            }
            set
            {
                this.labelData = BitConverter.GetBytes(value);
            }
        }

		public byte labelId
		{
			get
			{
				return this.labelData[0];
			}
			set
			{
				this.labelData[0] = value;
			}
		}

		public arincLabel.SSMBnrEnum ssm
		{
			get
			{
                try
                {
                    // Bits 5 and 6 of byte 3, shifted down: normal comes back as 3.
                    return (arincLabel.SSMBnrEnum)((this.labelData[3] & 96) >> 5);
                }
                catch
                {
                    return arincLabel.SSMBnrEnum.failure;
                }
			}
			set
			{
				// Each case sets or clears bits 5 (0x20) and 6 (0x40) of byte 3 so the pair reads
				// back as the enum value. failure clears both with mask -97, noCompData leaves 01,
				// funcTest 10, and normal sets both.
				switch (value)
				{
				case arincLabel.SSMBnrEnum.failure:
					this.labelData[3] = (byte)((int)this.labelData[3] & -97);
					break;
				case arincLabel.SSMBnrEnum.noCompData:
                    this.labelData[3] = (byte)((int)this.labelData[3] | 32);
					this.labelData[3] = (byte)((int)this.labelData[3] & -65);
					break;
				case arincLabel.SSMBnrEnum.funcTest:
					this.labelData[3] = (byte)((int)this.labelData[3] & -33);
					this.labelData[3] = (byte)((int)this.labelData[3] | 64);
					break;
				case arincLabel.SSMBnrEnum.normal:
					this.labelData[3] = (byte)((int)this.labelData[3] | 96);
					break;
				}
			}
		}

		public arincLabel.sdiEnum sdi
		{
			get
			{
                try
                {
                    // Reads the low two bits of byte 1. Values 0 and 3 can come back even though
                    // sdiEnum names only 1 and 2.
                    return (arincLabel.sdiEnum)(this.labelData[1] & 3);
                }
                catch
                {
                    return arincLabel.sdiEnum.sdiLeft;
                }
			}
			set
			{
				// -4 clears bits 0 and 1 before the new value is ORed in, so the other bits of
				// byte 1 survive.
				this.labelData[1] = (byte)((int)this.labelData[1] & -4);
				this.labelData[1] = (byte)((int)this.labelData[1] | ((int)value & 3));
			}
		}

		public bool parityBit
		{
			get
			{
				// Bit 7 of byte 3, which is the top bit of labelWord on a little-endian host.
				if ((this.labelData[3] & 128) == 0)
				{
					return false;
				}
				return true;
			}
			set
			{
				if (value)
				{
					this.labelData[3] = (byte)((int)this.labelData[3] | 128);
					return;
				}
				this.labelData[3] = (byte)((int)this.labelData[3] & -129);
			}
		}

		public arincLabel.parityEnum parity
		{
			get
			{
                // Counts all 32 bits, the parity bit included.
                if (oneCount32(this.labelWord,32) % 2 == 1)
                {
                    return arincLabel.parityEnum.odd;
                }
                else
                {
                    return arincLabel.parityEnum.even;
                }
			}
			set
			{
                // Counts bits 0-30, then sets or clears bit 31 so the total matches. With five
                // ones below, odd leaves bit 31 clear and even sets it, for six.
                if (value == arincLabel.parityEnum.odd)
                {
                    if (oneCount32(this.labelWord,31) % 2 == 1)
                    {
                        this.labelData[3] = (byte)((int)this.labelData[3] & -129);
                    }
                    else
                    {
                        this.labelData[3] = (byte)((int)this.labelData[3] | 128);
                    }
                }
                else if (oneCount32(this.labelWord, 31) % 2 == 1)
                {
                    this.labelData[3] = (byte)((int)this.labelData[3] | 128);
                }
                else
                {
                    this.labelData[3] = (byte)((int)this.labelData[3] & -129);
                }
			}
		}

		/// <summary>
		/// Counts the set bits among the lowest numBits of value: 0b1011 with numBits 3 gives 2,
		/// and numBits 0 or less gives 0.
		/// </summary>
		public static int oneCount32(uint value, int numBits)
		{
			try
			{
				int result = 0;
				int num = 0;
				for (int i = 0; i < numBits; i++)
				{
					num = (int)((value >> i) & 1u);
					result += num;
				}
				return result;
			}
			catch
			{
				return -1;
			}
		}
	}
}
