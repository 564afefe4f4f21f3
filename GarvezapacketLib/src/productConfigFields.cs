/*
 * Packs product options into one 16-bit word. Mags, GPS, algorithm, external aiding and ADAHRS are
 * single-bit flags, and bits 4-7 hold a four-bit architecture code. Each property rewrites only
 * its own bits, so the flag overload of setProductConfigWord sets all six fields and leaves the
 * rest of the word as it was. The ushort overload and getProductConfigWord move the raw word in
 * and out unchanged.
 */
namespace Garveza.packetLib
{
	public class productConfigFields
	{
		/// <summary>
		/// Codes must fit the four-bit field: DMUMULTI uses 15, and 10-14 have no name.
		/// </summary>
		public enum architectureEnum
		{
			standard,
			international,
			VG325,
			VG327,
			KFD840,
			KFD840_2,
			AHC525,
			VG350,
			DMU380,
			DMU810,
			DMUMULTI = 15
		}

		private ushort fieldValues;

		/// <summary>
		/// The masks are uint while the word is ushort, so each setter narrows with &amp; 0xFFFF
		/// before casting; bits 8-14 belong to no mask.
		/// </summary>
		private uint magMask = 0x1;
		private uint gpsMask = 0x2;
		private uint algMask = 0x4;
		private uint extAidMask = 0x8;
		private uint archMask = 0xf0;
		private uint adahrsMask = 0x8000;
		private const int archShift = 4;

		public bool hasMags
		{
			get
			{
                if ((this.fieldValues & magMask) == 0u)
                {
                    return false;
                }
				return true;
			}
			set
			{
                if (value)
                {
                    this.fieldValues |= (ushort)(magMask & 0xFFFF);
                }
                else
                {
                    // ~magMask is 0xFFFFFFFE; keeping the low 16 bits clears only bit 0.
                    this.fieldValues &= (ushort)(~magMask & 0xFFFF);
                }
			}
		}

		public bool hasGps
		{
			get
			{
                if ((this.fieldValues & gpsMask) == 0u)
                {
                    return false;
                }
				return true;
			}
			set
			{
                if (value)
                {
                    this.fieldValues |= (ushort)(gpsMask & 0xFFFF);
                }
                else
                {
                    this.fieldValues &= (ushort)(~gpsMask & 0xFFFF);
                }
			}
		}

		public bool algorithm
		{
			get
			{
                if ((this.fieldValues & algMask) == 0u)
                {
                    return false;
                }
				return true;
			}
			set
			{
                if (value)
                {
                    this.fieldValues |= (ushort)(algMask & 0xFFFF);
                }
                else
                {
                    this.fieldValues &= (ushort)(~algMask & 0xFFFF);
                }
			}
		}

		public bool extAiding
		{
			get
			{
                if ((this.fieldValues & extAidMask) == 0u)
                {
                    return false;
                }
				return true;
			}
			set
			{
                if (value)
                {
                    this.fieldValues |= (ushort)(extAidMask & 0xFFFF);
                }
                else
                {
                    this.fieldValues &= (ushort)(~extAidMask & 0xFFFF);
                }
			}
		}

		/// <summary>
		/// Bit 15, the top bit of the word, separate from the architecture nibble.
		/// </summary>
		public bool isAdahrs
		{
			get
			{
                if ((this.fieldValues & adahrsMask) == 0u)
                {
                    return false;
                }
				return true;
			}
			set
			{
                if (value)
                {
                    this.fieldValues |= (ushort)(adahrsMask & 0xFFFF);
                }
                else
                {
                    this.fieldValues &= (ushort)(~adahrsMask & 0xFFFF);
                }
			}
		}

		/// <summary>
		/// Labels each named code with its number; DMUMULTI and any unnamed code give "unknown
		/// arch".
		/// </summary>
		public static string architectureEnumToString(productConfigFields.architectureEnum tempArch)
		{
			string result = "";
			switch (tempArch)
			{
			case productConfigFields.architectureEnum.standard:
				result = "standard(0)";
				break;
			case productConfigFields.architectureEnum.international:
				result = "international(1)";
				break;
			case productConfigFields.architectureEnum.VG325:
				result = "VG325(2)";
				break;
			case productConfigFields.architectureEnum.VG327:
				result = "VG327(3)";
				break;
			case productConfigFields.architectureEnum.KFD840:
				result = "KFD840(4)";
				break;
			case productConfigFields.architectureEnum.KFD840_2:
				result = "KFD840_2(5)";
				break;
			case productConfigFields.architectureEnum.AHC525:
				result = "AHC525(6)";
				break;
			case productConfigFields.architectureEnum.VG350:
				result = "VG350(7)";
				break;
			case productConfigFields.architectureEnum.DMU380:
				result = "DMU380(8)";
				break;
			case productConfigFields.architectureEnum.DMU810:
				result = "DMU810(9)";
				break;
			default:
				result = "unknown arch";
				break;
			}
			return result;
		}

		public productConfigFields.architectureEnum architecture
		{
			get
			{
				// Bits 4-7 shifted down: a word of 0x0012 gives 1, international.
				return (productConfigFields.architectureEnum)((this.fieldValues & this.archMask) >> 4);
			}
			set
			{
				// Clears the old code first so bits of the previous value cannot merge in. A value
				// above 15 loses its high bits, so 16 stores 0, standard.
				this.fieldValues &= (ushort)(~(int)this.archMask & 0xFFFF);
				this.fieldValues |= (ushort)((int)value << 4 & (int)this.archMask);
			}
		}

		/// <summary>
		/// Assigns the fields in order; because each accessor touches only its own bits, bits 8-14
		/// of the old word are kept.
		/// </summary>
		public void setProductConfigWord(bool mags, bool gps, bool alg, bool extAid, productConfigFields.architectureEnum arch, bool adahrs)
		{
			this.hasMags = mags;
			this.hasGps = gps;
			this.algorithm = alg;
			this.extAiding = extAid;
            this.architecture = arch;
			this.isAdahrs = adahrs;
		}

		public ushort getProductConfigWord()
		{
			return this.fieldValues;
		}

		/// <summary>
		/// Replaces the whole word, including bits that no accessor reads.
		/// </summary>
		public void setProductConfigWord(ushort inFieldValues)
		{
			this.fieldValues = inFieldValues;
		}
	}
}
