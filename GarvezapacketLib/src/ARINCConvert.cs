/*
 * Packs ARINC 429 binary (BNR) words. A float is scaled to a signed count by its resolution, and
 * ARINC429_form_message then spreads the SSM, data, SDI and label fields across two 16-bit halves.
 * The constants give the SSM and SDI codes and the label 210 settings.
 */
using System;

namespace Garveza.packetLib
{
	public class ArincConvert
	{
		public const int BNR_SSM_FAILURE = 0;

		public const int BNR_SSM_NO_COMPUTED_DATA = 1;

		public const int BNR_SSM_FUNCTIONAL_TEST = 2;

		public const int BNR_SSM_NORMAL = 3;

		public const int BNR_SDI_ALL = 0;

		public const int BNR_SDI_LEFT = 1;

		public const int BNR_SDI_RIGHT = 2;

		public const int LEFT_RIGHT_DEFAULT = 0;

		public const int ARINC_LABEL210 = 17;

		public const float ARINC_LABEL210_RES = 0.0625f;

		public const int ARINC_LABEL210_SIG_BITS = 15;

		public static short ARINC429_float_to_BNR_data(float inValue, float resolution)
		{
			return (short)(inValue / resolution);
		}

		public static void ARINC429_form_message(ushort label, ushort sigBits, ushort ssm, ushort sdi, short dataMSB, short dataLSB, out ushort outM, out ushort outL)
		{
			int num = (int)(sigBits + 1);
			ushort num2 = 0;
			ushort num3 = 0;
			num2 |= (ushort)((((int)ssm & 3) << 13) & 65535);

			// Left-aligns the data at bit 15. With sigBits 15 there is no shift, so 1600 with SSM
			// 3 yields outM 0x60C8.
			int num4 =Math.Max(0,16 - num);
			ushort num5 = (ushort)((int)dataMSB << num4 & 65535);
			num2 |= (ushort)((int)num5 >> 3 & 8191);
			num3 |= (ushort)((int)num5 << 13 & 57344);
			num3 |= (ushort)((int)dataLSB << 10 & 7168);
			num3 |= (ushort)((((int)sdi & 3) << 8) & 768);
			num3 |= (ushort)((int)label & 255);
			outM = num2;
			outL = num3;
		}
	}
}
