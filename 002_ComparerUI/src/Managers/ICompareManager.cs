/*
 * Declares the comparison arithmetic: a significance range built from two variances and
 * replication counts, a significance test between means, a deviation, and alpha access, which is
 * read as int but set as double.
 */
namespace ComparerUI.Managers
{
    public interface ICompareManager
    {
        double CalculateSignificanceRange(double baseVariance, double baseReplication, double compareVariance, double compareReplication);
        bool DeviateSignificant(double significanceRange, double baseMean, double compareMean);
        double CalculateDeviation(double baseMean, double compareMean);
        int GetAlpha();
        void SetAlpha(double alpha);
    }
}
