using System;
using NationalInstruments.Analysis.Math;

//This class does a least square fit to the input data and outputs
//an array of 3 elements
//slope, offset, rmsError

namespace Garveza.packetLib
{
    public class LinearFit
    {
        /// <summary>
        /// Returns {slope, offset, rms error}; mismatched or empty inputs, or any exception from
        /// the fit, give three NaN values instead of throwing.
        /// </summary>
        public static float[] LeastSquareFit(float[] x, float[] y)
        {
            // Sized before the length check, so null input throws here, outside the try block.
            double[] x1 = new double[x.Length];
            double[] y1 = new double[y.Length];
            try
            {
                if ((x.Length == y.Length) && (x.Length != 0))
                {
                    double MeasSlope;
                    double MeasOffset;
                    double MeasRmsError;
                    
                    //Copy input array to double type data array
                    for (int i = 0; i < x.Length; i++)
                    {
                        x1[i] = x[i];
                        y1[i] = y[i];
                    }

                    FitMethod fitMethod = FitMethod.LeastSquare;
                    CurveFit.LinearFit(
                           x1,
                           y1,
                           fitMethod,
                           out MeasSlope,
                           out MeasOffset,
                           out MeasRmsError);

                    //format rmsError
                    MeasRmsError = Math.Sqrt(MeasRmsError);

                    //Convert Slope, Offset and RmsError to float array type and return
                    float[] ret = new float[] { (float)MeasSlope, (float)MeasOffset, (float)MeasRmsError };
                    return (ret);
                }//end if
                else
                {
                    return (new float[3] { float.NaN, float.NaN, float.NaN });
                }
            }//end try
            catch
            {
                return (new float[3] { float.NaN, float.NaN, float.NaN });
            }
        } //end LeastSquareFit()

    }//end class
}
