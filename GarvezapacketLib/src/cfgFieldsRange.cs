/*
 * Holds the minimum and maximum float bounds for configuration values, plus one int size constant.
 * The values covered are filter clock, magnetic bias, soft-iron ratio and angle, offsets,
 * turn-switch threshold and baro correction. All are compile-time consts, so other assemblies that
 * read them hold a copied value and must be rebuilt after a change.
 */
namespace Garveza.packetLib
{
    public static class cfgFieldsRange
    {
    	public const float filterClockMin                   = 2.0F;
        public const float filterClockMax                   = 40.0F;
        public const float xyMagBiasMin                     = -1.0F;
        public const float xyMagBiasMax                     = 0.99997F;
        public const float softIronRatioMin                 =  0.0F;
        public const float softIronRatioMax                 = 1.99997F;
        public const float softIronAngleMin                 = -180.0F;
        public const float softIronAngleMax                 = 180.0F;
        public const float rollOffsetMin                    = -180.0F;
        public const float rollOffsetMax                    = 180.0F;
        public const float hdgTrackOffsetMin                = -180.0F;
        public const float hdgTrackOffsetMax                = 180.0F;
        /// <summary>
        /// The division is folded at compile time, giving 0.4F.
        /// </summary>
        public const float turnSwitchThresholdMin           = 40.0F/100.0F;
        public const float turnSwitchThresholdMax           = 360.0F;
        public const float baroCorrMin                      = 25.0F;
        public const float baroCorrMax                      = 35.0F;
		/// <summary>
		/// This is the only int constant here and it is not part of a Min/Max pair.
		/// </summary>
		public const int invalidPacketSize					= 1000;
    }
}
