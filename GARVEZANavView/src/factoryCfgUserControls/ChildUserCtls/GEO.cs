namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    /// <summary>
    /// Magnetic (hard and soft iron) constants shared by the mag bias controls.
    /// </summary>
    public static class GEO
    {
        /// <summary>
        /// Index of each term in a mag bias array (float[4]; the external mag arrays carry the
        /// roll and pitch offsets at 4 and 5). A zero bias is { 0, 0, 1, 0 }.
        /// </summary>
        public enum MAGBIAS
        {
            HSI_BIAS_X = 0,     // hard iron X bias
            HSI_BIAS_Y = 1,     // hard iron Y bias
            SOFT_IRON = 2,      // soft iron ratio, 1 = none
            ANGLE = 3           // soft iron angle in degrees, -180..180
        }
    }
}
