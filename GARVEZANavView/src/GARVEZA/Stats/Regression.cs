/*
 * Fits a straight line y = slope·x + offset to paired samples by least squares and returns the
 * mean squared residual through out parameters. A single static method does it in three passes
 * over the arrays: sums, centred products, then residuals.
 */
using System;

namespace GARVEZA.Stats
{
    public class Regression
    {
        public static bool SimpleLinearFit(float[] x, float[] y, out float slope, out float offset, out float mse)
        {
            float sumOfX = 0;
            float sumOfY = 0;
            float temp = 0;
            float samples = 0;
            float sumOfDeltaXSquared = 0;
            float tempArrayElement;
            float slopeSigma;
            float offsetSigma;
            float chiSquared;
            float runningSumOfMeanSquareError = 0;
            float runningSumOfRootAbsError = 0;

            slope = 0;
            offset = 0;
            mse = 0;


            // Mismatched lengths are the only path that returns false; slope and offset become NaN
            // and mse stays 0.
            if (x.Length != y.Length)
            {
                slope = float.NaN;
                offset = float.NaN;
                return false;
            }

            samples = x.Length;

            for (int i = 0; i < samples; i++)
            {
                sumOfX += x[i];
                sumOfY += y[i];
            }

            temp = sumOfX / samples;

            // Centring x on its mean gives slope = sum((x−mean)·y) / sum((x−mean)²); e.g.
            // x={0,1,2}, y={1,3,5} gives (−1 + 0 + 5)/2 = 2.
            for (int i = 0; i < samples; i++)
            {
                tempArrayElement = (x[i] - temp);
                sumOfDeltaXSquared += tempArrayElement * tempArrayElement;
                slope += tempArrayElement * y[i];
            }

            // If the arrays are empty or all x are equal, the divisor is 0, so slope becomes NaN
            // or infinite while the method still returns true.
            slope /= sumOfDeltaXSquared;
            // Offset is the mean of y minus slope times the mean of x; the example above gives (9
            // − 3·2)/3 = 1.
            offset = (sumOfY - sumOfX * slope) / samples;

            offsetSigma = (float)Math.Sqrt(Math.Abs((1 + sumOfX * sumOfX) / (samples * sumOfDeltaXSquared) / samples));
            slopeSigma = (float)Math.Sqrt(Math.Abs(1 / sumOfDeltaXSquared));

            for (int i = 0; i < samples; i++)
            {
                runningSumOfRootAbsError += (float)Math.Sqrt(Math.Abs(y[i] - offset - slope * x[i]));
                runningSumOfMeanSquareError += (float)Math.Pow(y[i] - offset - slope * x[i], 2);
            }
            // A line through every point makes each residual 0, so mse is 0.
            mse = runningSumOfMeanSquareError / (float)samples;
            chiSquared = (float)Math.Sqrt(Math.Abs(runningSumOfRootAbsError / samples - 2));
            offsetSigma *= chiSquared;
            slopeSigma *= chiSquared;


            return true;
        }
    }
}
