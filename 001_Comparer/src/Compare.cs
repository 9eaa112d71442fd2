/*
 * Compares a base mean with a compare mean by percentage deviation, a normal-distribution
 * significance range built from alpha, and a test of whether the means differ beyond a range such
 * as the one CalculateSignificanceRange returns.
 */
using System;
using MathNet.Numerics.Distributions;

namespace Comparer
{
    public class Compare : ICompare
    {
        private Normal distribution = new Normal(0.0, 1.0);
        private double alphaValue = 0.05;

        public double AlphaValue { get => alphaValue; set => alphaValue = value; }

        public double CalculateDeviation(double baseMean, double compareMean)
        {
            // A zero base has no scale, so the sign of compareMean picks the infinity, with zero
            // counting as positive.
            if (baseMean == 0)
                return compareMean < 0 ? Double.NegativeInfinity : Double.PositiveInfinity;

            // Dividing by the magnitude keeps a rise positive: base -10 and compare -5 give 50.
            if (baseMean < 0)
                return ((compareMean - baseMean) / -baseMean) * 100;

            return ((compareMean - baseMean)  / baseMean) * 100;
            
        }

        public double CalculateSignificanceRange(double baseVariance, double baseReplication, double compareVariance, double compareReplication)
        {
            double z = CalculateZ();
            // Each input is squared before division: z 1.96, values 2 and 2, replications 4 and 4
            // give 1.96 * sqrt(2), rounded to 2.7719.
            double res = z * Math.Sqrt((Math.Pow(baseVariance, 2) / baseReplication) + (Math.Pow(compareVariance, 2) / compareReplication));

            return Math.Round(res, 4);
        }

        public bool DeviateSignificant(double significanceRange, double baseMean, double compareMean)
        {
            double res = baseMean - compareMean;
            // Only a difference beyond the range is significant, so equal means never are.
            return res > significanceRange || res < -significanceRange;
        }

        public int GetAlpha()
        {
            // Returns the confidence level as a whole percent: alpha 0.05 gives 95.
            return Convert.ToInt32(100 - (alphaValue * 100));
        }

        public void SetAlpha(double alpha)
        {
            alphaValue = alpha;
        }

        private double CalculateZ()
        {
            double norm = (1 - alphaValue) / 2;
            // With alpha 0.05, 0.475 is the area between the mean and z, so z is the inverse
            // cumulative distribution at 0.975, which is 1.96.
            double z = distribution.InverseCumulativeDistribution(0.5 + norm);
            return Math.Round(z, 4);
        }
    }
}
