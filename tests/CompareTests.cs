/*
 * Checks the comparison library through ICompare. It covers the deviation of a compared mean from
 * a base mean in percent, the significance range built from two standard deviations and sample
 * sizes, the test of a difference against that range, and the alpha that sets the critical value.
 * Alpha is shared state: SetAlpha changes the range returned by later calls.
 */
using System;
using Comparer;
using Xunit;

namespace Tests
{
    public class CompareTests
    {
        // CompareManager holds the library through ICompare, as here.
        private readonly ICompare comparer = new Compare();

        [Fact]
        public void DeviationIsPercentOfBaseMagnitude()
        {
            // (60 - 50) / |50| * 100 = 20. With base -50 the magnitude is still 50, so -40 gives
            // 20 and -60 gives -20.
            Assert.Equal(20, comparer.CalculateDeviation(50, 60), 10);
            Assert.Equal(20, comparer.CalculateDeviation(-50, -40), 10);
            Assert.Equal(-20, comparer.CalculateDeviation(-50, -60), 10);
        }

        [Fact]
        public void DeviationFromZeroBaseIsInfinitySignedByCompareMean()
        {
            Assert.Equal(double.PositiveInfinity, comparer.CalculateDeviation(0, 5));
            Assert.Equal(double.NegativeInfinity, comparer.CalculateDeviation(0, -5));
            // Even 0 against 0 gives positive infinity, not NaN.
            Assert.Equal(double.PositiveInfinity, comparer.CalculateDeviation(0, 0));
        }

        [Fact]
        public void SignificanceRangeUsesTwoSidedCriticalValue()
        {
            // z = 1.96 at alpha 0.05: 1.96 * sqrt(2^2 / 10 + 2^2 / 10).
            Assert.Equal(Math.Round(1.96 * Math.Sqrt(0.8), 4), comparer.CalculateSignificanceRange(2, 10, 2, 10));
        }

        [Fact]
        public void DeviationIsSignificantOnlyBeyondTheRange()
        {
            Assert.True(comparer.DeviateSignificant(1, 10, 8));
            Assert.True(comparer.DeviateSignificant(1, 8, 10));
            Assert.False(comparer.DeviateSignificant(1, 10, 9.5));
            // Here |10 - 9| equals the range 1, which is not enough: only a larger difference
            // counts as significant.
            Assert.False(comparer.DeviateSignificant(1, 10, 9));
            Assert.False(comparer.DeviateSignificant(0, 0, 0));
        }

        [Fact]
        public void AlphaReadsAsConfidenceAndChangesTheNextRange()
        {
            // Alpha starts at 0.05 but is read back as the confidence 95, while SetAlpha takes the
            // fraction.
            Assert.Equal(95, comparer.GetAlpha());

            comparer.SetAlpha(0.01);

            Assert.Equal(99, comparer.GetAlpha());
            // z = 2.5758 at alpha 0.01.
            Assert.Equal(Math.Round(2.5758 * Math.Sqrt(0.8), 4), comparer.CalculateSignificanceRange(2, 10, 2, 10));
        }
    }
}
