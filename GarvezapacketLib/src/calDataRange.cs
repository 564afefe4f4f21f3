/*
 * Static bias and scale-factor limits for each sensor type, held as shared Range instances;
 * changing a Min or Max field changes it for every user.
 */
namespace Garveza.packetLib
{
	public class calDataRange
	{

		public class AccelParaRange
		{
			public static Range biasRange = new Range(0f, 5f);

			public static Range scaleFactorRange = new Range(-5f, 5f);
		}

		public struct RateParaRange
		{
			public static Range biasRange = new Range(0f, 5f);

			public static Range scaleFactorRange = new Range(-0.1f, 0.1f);
		}

		public struct MagParaRange
		{
			public static Range biasRange = new Range(0f, 5f);

			public static Range scaleFactorRange = new Range(-10f, 10f);
		}

		public struct PresParaRange
		{
			public static Range biasRange = new Range(-5f, 10f);

			public static Range scaleFactorRange = new Range(-1f, 1f);
		}
	}
}
