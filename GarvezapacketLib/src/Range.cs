/*
 * An inclusive float interval with a clamp and a membership test: fixInRange maps -3 in 0..5 to 0,
 * and 7 to 5.
 */
using System;

namespace Garveza.packetLib
{
	public class Range
	{
		public float Min;

		public float Max;

		public Range()
		{
		}

		public Range(float min, float max)
		{
			this.Min = min;
			this.Max = max;
		}

		public static float fixInRange(float inPara, Range range)
		{
			// NaN fails every comparison, so fixInRange returns Min for it and isInRange returns
			// false.
			if (inPara <= range.Max && inPara >= range.Min)
			{
				return inPara;
			}
			if (inPara > range.Max)
			{
				return range.Max;
			}
			return range.Min;
		}

		public static bool isInRange(float inPara, Range range)
		{
			if (inPara <= range.Max && inPara >= range.Min)
			{
				return true;
			}
			return false;
		}
	}
}
