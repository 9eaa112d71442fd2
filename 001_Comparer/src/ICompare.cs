/*
 * Declares the deviation, significance-range, significance-test and alpha operations that Compare
 * implements.
 */
namespace Comparer
{
public interface ICompare
    {
        double CalculateSignificanceRange(double baseVariance, double baseReplication, double compareVariance, double compareReplication);
        bool DeviateSignificant(double significanceRange, double baseMean, double compareMean);
        double CalculateDeviation(double baseMean, double compareMean);
        void SetAlpha(double alpha);
        int GetAlpha();
    }
}
