namespace Garveza.packetLib
{
	/// <summary>
	/// Calibration data type - if BIAS the reference temperature is 40.  If Scale Factor
	/// The reference temperature is 25.
	/// </summary>
    public enum calDataType
    {
        /// <summary>
        /// Bias uses a 40-degree reference and scale factor uses 25.
        /// </summary>
        Sensor_Bias,
        Sensor_ScaleFactor
    }
}
