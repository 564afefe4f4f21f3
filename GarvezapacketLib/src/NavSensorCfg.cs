/*
 * Turns one sensor's calibration tables into a linear calibration and formats the results for
 * display. The constructor gets the sensor's range from the product configuration and fits the
 * inertial table's volts against its engineering values. From that fit it derives sensitivity,
 * offset, scale factor, RMS error and bias, and it can add the mean of a thermal bias table. The
 * static formatters and the Formatted properties turn these numbers into text, pick units from the
 * three static tables by the sensor's enum value, and show "Invalid" for NaN. All derived values
 * are fixed at construction; the table setters only replace the stored tables and recompute
 * nothing.
 */
using System;

namespace Garveza.packetLib
{
    public class NavSensorCfg
    {
        /// <summary>
        /// Each table is indexed by the sensor's enum value cast to int, and entry i pairs across
        /// all three tables: output units here, units per volt for sensitivity, and volts per unit
        /// for scale factor. An index past the 11 entries throws inside a formatter, which then
        /// returns "Invalid".
        /// </summary>
        public static string[] engUnit_SensorOutput = {" g", " g", " g", " deg/s", " deg/s", " deg/s", " G", " G", "G", "kPa", "kPa" };
        public static string[] engUnit_SensorSensitivity = { " g/V", " g/V", " g/V", " deg/s/V", " deg/s/V", " deg/s/V", " G/V", " G/V", " G/V", "kPa/V", "kPa/V" };
        public static string[] engUnit_SensorScaleFactor = { " V/g", " V/g", " V/g", " V/deg/s", " V/deg/s", " V/deg/s", " V/G", " V/G", " V/G", "V/kPa", "V/kPa" };

        private navSensorEnum m_sensor;
        private float m_range;
        private float m_sensitivity;
        private float m_scaleFactor;
        private float m_bias;
        private float m_offset;
        private float m_rootMeanSquaredError;
        private float m_sfOffset;
        private float m_thermalBias;
        /// <summary>
        /// For rate sensors the constructor rewrites this table's engineering values in place from
        /// radians to degrees before fitting.
        /// </summary>
        private calTableInfo.InetialTableElementsStruct m_InertialTable;
        /// <summary>
        /// Set by the constructor only when the thermal table is in use; otherwise it keeps its
        /// default until the setter is called.
        /// </summary>
        private calTableInfo.TempTableElementsStruct m_TempTable;

        public string SensorName
        {
            get { return sensorEnumToSensorName(m_sensor); }
        }
        public navSensorEnum Sensor
        {
            get { return m_sensor; }
        }
        public string FormattedRange
        {
            get { return getFormattedRangeFromSensorTypeAndRange(m_sensor, m_range); }
        }
        public float Range
        {
            get { return m_range; }
        }
        public string FormattedBias
        {
            // Bias is a voltage: the fitted zero-output voltage plus the mean thermal bias, shown
            // with four decimals.
            get { return (float.IsNaN(m_bias) ? "Invalid" : m_bias.ToString("F4") + " V"); }
        }
        public float Bias { get { return m_bias; } }
        public string FormattedOffset
        {
            get { return getFormattedOffsetFromSensorTypeAndOffset(m_sensor, m_offset); }
        }
        public string ThermalBias
        {
            // The mean of the thermal table's bias volts, or 0 when the constructor skipped the
            // thermal table.
            get { return (float.IsNaN(m_thermalBias) ? "Invalid" : m_thermalBias.ToString("F4") + " V"); }
        }
        public string FormattedSensitivity
        {
            get { return getFormattedSensitivityFromSensorTypeAndSensitivity(m_sensor, m_sensitivity); }
        }
        public string FormattedScaleFactor
        {
            get { return getFormattedScaleFactorFromSensorTypeAndScaleFactor(m_sensor, m_scaleFactor); }
        }
        public float ScaleFactor
        {
            get { return m_scaleFactor; }
        }
        public string RootMeanSquaredError
        {
            // Stored already divided by sensitivity, so it is shown as a voltage rather than as an
            // error in engineering units.
            get { return (float.IsNaN(m_rootMeanSquaredError) ? "Invalid" : m_rootMeanSquaredError.ToString("F4") + " V"); }
        }
        public string SfOffset
        {
            // m_sfOffset holds -offset/sensitivity, the voltage where the fitted line reads zero,
            // without the thermal term.
            get { return (float.IsNaN(m_offset) ? "Invalid" : m_sfOffset.ToString("F4") + " V"); }
        }


        public calTableInfo.TempTableElementsStruct TempTable
        {
            get { return m_TempTable; }
            set { m_TempTable = value; }
        }

        public calTableInfo.InetialTableElementsStruct InertialTable
        {
            get { return m_InertialTable; }
            set { m_InertialTable = value; }
        }


        public NavSensorCfg(navSensorEnum sensor, calTableInfo.TempTableElementsStruct myTempTable,
                                calTableInfo.InetialTableElementsStruct myInertialTable,
                                bool useThermalLUT, productConfigFields myProduct, string modelversion)
        {
            m_sensor = sensor;
            // Range comes from the product configuration, not from the tables; an unlisted sensor
            // gets NaN, and FormattedRange then shows "Invalid".
            m_range = NavSensorCfg.getSensorRangeFromProductCfg(myProduct, sensor, modelversion);

            // Without the thermal LUT, m_TempTable keeps its default value and meanBiasSlope below
            // stays 0, so bias comes from the fit alone.
            if (useThermalLUT)
            {
                m_TempTable = myTempTable;
            }
            m_InertialTable = myInertialTable;
            float[] coefs;
            float meanBiasSlope;

            // Rate values are multiplied by 180/π, turning radians into degrees so that the fit
            // yields deg/s per volt to match the unit tables; for example 1 rad/s becomes about
            // 57.2958 deg/s.
            if ((m_sensor == navSensorEnum.xRateSensor) ||
                (m_sensor == navSensorEnum.yRateSensor) ||
                (m_sensor == navSensorEnum.zRateSensor) 
               )
            {
                for (int i = 0; i < m_InertialTable.sensorEngVaule.Length; i++)
                {
                    m_InertialTable.sensorEngVaule[i] *= (float)(180.0 / System.Math.PI);
                }
            }

            float[] tVolts;

            tVolts = m_InertialTable.sensorVolts;

            float[] tSens = m_InertialTable.sensorEngVaule;

            // Volts are the x values and engineering values the y values; the three returned
            // coefficients are read below as slope, intercept and RMS error.
            coefs = LinearFit.LeastSquareFit(tVolts, tSens);

            m_sensitivity = coefs[0];
            m_offset = coefs[1];
            m_rootMeanSquaredError = coefs[2];
            // Worked example: a slope of 0.5 g/V gives a scale factor of 1/0.5 = 2 V/g, and an RMS
            // error of 0.01 g becomes 0.01/0.5 = 0.02 V on the next line.
            m_scaleFactor = 1 / m_sensitivity;
            m_rootMeanSquaredError = m_rootMeanSquaredError / m_sensitivity;

            meanBiasSlope = 0;
            // The thermal term is the plain mean of the bias volts. An empty table gives 0/0,
            // which is NaN in float arithmetic, and then both bias and thermal bias format as
            // "Invalid".
            if (useThermalLUT)
            {
                for (int i = 0; i < m_TempTable.sensorBiasVolts.Length; i++)
                {
                    meanBiasSlope += m_TempTable.sensorBiasVolts[i];
                }
                meanBiasSlope = meanBiasSlope / (float)(m_TempTable.sensorBiasVolts.Length);
            }
            // Solving sensitivity·v + offset = 0 gives the voltage at which the fitted line reads
            // zero; with a slope of 0.5 and an intercept of -1.25 g this is 1.25/0.5 = 2.5 V.
            float temp2 = -m_offset / m_sensitivity;
            
            // The total bias adds the thermal mean to that fit voltage; a 0.1 V mean on top of 2.5
            // V gives 2.6 V.
            m_bias = meanBiasSlope + temp2;
            m_thermalBias = meanBiasSlope;
            m_sfOffset = temp2;
        }
        /// <summary>
        /// Returns a display name for each of the eleven sensor kinds and an empty string for any
        /// other value.
        /// </summary>
        public static string sensorEnumToSensorName(navSensorEnum sensorType)
        {
            string name;
            switch (sensorType)
            {
                case navSensorEnum.xAccel:
                    name = "X Accel";
                    break;
                case navSensorEnum.yAccel:
                    name = "Y Accel";
                    break;
                case navSensorEnum.zAccel:
                    name = "Z Accel";
                    break;
                case navSensorEnum.xRateSensor:
                    name = "X Rate";
                    break;
                case navSensorEnum.yRateSensor:
                    name = "Y Rate";
                    break;
                case navSensorEnum.zRateSensor:
                    name = "Z Rate";
                    break;
                case navSensorEnum.xMag:
                    name = "X Mag";
                    break;
                case navSensorEnum.yMag:
                    name = "Y Mag";
                    break;
                case navSensorEnum.zMag:
                    name = "Z Mag";
                    break;
                case navSensorEnum.sPres:
                    name = "Static Pres";
                    break;
                case navSensorEnum.dPres:
                    name = "Dynamic Pres";
                    break;
                default:
                    name = "";
                    break;
            }

            return name;
        }
        /// <summary>
        /// Accelerometers, rate sensors and magnetometers each share one range per group, and these
        /// depend on the model version; the two pressure ranges ignore it. Any sensor value not
        /// listed leaves the result at NaN.
        /// </summary>
        public static float getSensorRangeFromProductCfg(productConfigFields tmpProductCfg, navSensorEnum sensorType, string modelVersion)
        {
            float range = float.NaN;

            switch (sensorType)
            {
                case navSensorEnum.xAccel:
                case navSensorEnum.yAccel:
                case navSensorEnum.zAccel:
                    range = fieldFunctions.sensorRange_accels(tmpProductCfg, modelVersion);
                    break;
                case navSensorEnum.xRateSensor:
                case navSensorEnum.yRateSensor:
                case navSensorEnum.zRateSensor:
                    range = fieldFunctions.sensorRange_rates(tmpProductCfg, modelVersion);
                    break;
                case navSensorEnum.xMag:
                case navSensorEnum.yMag:
                case navSensorEnum.zMag:
                    range = fieldFunctions.sensorRange_mags(tmpProductCfg, modelVersion);
                    break;
                case navSensorEnum.sPres:
                    range = fieldFunctions.sensorRange_staticPressure(tmpProductCfg);
                    break;
                case navSensorEnum.dPres:
                    range = fieldFunctions.sensorRange_dynamicPressure(tmpProductCfg);
                    break;
            }

            return range;
        }

        /// <summary>
        /// Range is shown with one decimal and the sensor-output unit; a NaN range or a bad unit
        /// index both yield "Invalid".
        /// </summary>
        public static string getFormattedRangeFromSensorTypeAndRange(navSensorEnum sensorType, float range)
        {
            string result;
            try
            {
                if (float.IsNaN(range))
                {
                    result = "Invalid";
                }
                else
                {
                    result = range.ToString("F1") + engUnit_SensorOutput[(int)sensorType];
                }
            }
            catch
            {
                result = "Invalid";
            }
            return result;

        }
        /// <summary>
        /// The offset is the fit's intercept, so it is in sensor-output units like the range, but
        /// shown with four decimals.
        /// </summary>
        public static string getFormattedOffsetFromSensorTypeAndOffset(navSensorEnum sensorType, float offset)
        {
            string result;
            try
            {
                if (float.IsNaN(offset))
                {
                    result = "Invalid";
                }
                else
                {
                    result = offset.ToString("F4") + engUnit_SensorOutput[(int)sensorType];
                }
            }
            catch
            {
                result = "Invalid";
            }
            return result;

        }
        /// <summary>
        /// Sensitivity is in engineering units per volt, for example 0.5000 g/V for a 0.5 slope.
        /// </summary>
        public static string getFormattedSensitivityFromSensorTypeAndSensitivity(navSensorEnum sensorType, float sensitivity)
        {
            string result;
            try
            {
                if (float.IsNaN(sensitivity))
                {
                    result = "Invalid";
                }
                else
                {
                    result = sensitivity.ToString("F4") + engUnit_SensorSensitivity[(int)sensorType];
                }
            }
            catch
            {
                result = "Invalid";
            }
            return result;

        }
        /// <summary>
        /// Scale factor is the inverse, in volts per engineering unit, for example 2.0000 V/g. A
        /// zero sensitivity makes it infinite rather than NaN, so it is printed instead of being
        /// marked "Invalid".
        /// </summary>
        public static string getFormattedScaleFactorFromSensorTypeAndScaleFactor(navSensorEnum sensorType, float scaleFactor)
        {
            string result;
            try
            {
                if (float.IsNaN(scaleFactor))
                {
                    result = "Invalid";
                }
                else
                {
                    result = scaleFactor.ToString("F4") + engUnit_SensorScaleFactor[(int)sensorType];
                }
            }
            catch
            {
                result = "Invalid";
            }
            return result;

        }
    }
}
