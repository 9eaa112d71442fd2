/*
 * Passes every call straight through to one Compare instance created with the manager, so
 * deviation, significance range, significance test and the alpha set through SetAlpha all go to
 * the same object.
 */
using Comparer;

namespace ComparerUI.Managers
{
    public class CompareManager : ICompareManager
    {
        private ICompare comparer = new Compare();

        public double CalculateDeviation(double baseMean, double compareMean)
        {
            return comparer.CalculateDeviation(baseMean, compareMean);
        }

        public double CalculateSignificanceRange(double baseVariance, double baseReplication, double compareVariance, double compareReplication)
        {
            return comparer.CalculateSignificanceRange(baseVariance, baseReplication, compareVariance, compareReplication);
        }

        public bool DeviateSignificant(double significanceRange, double baseMean, double compareMean)
        {
            return comparer.DeviateSignificant(significanceRange, baseMean, compareMean);
        }

        /// <summary>
        /// Returns the int reported by the underlying comparer, while SetAlpha accepts a double.
        /// </summary>
        public int GetAlpha()
        {
            return comparer.GetAlpha();
        }

        public void SetAlpha(double alpha)
        {
            comparer.SetAlpha(alpha);
        }
    }
}
