/*
 * A distribution is a function that also reports summary statistics, plus its cumulative and
 * density values at a point.
 */
namespace Lormevex.OptionCalculator
{
    public interface IDistribution : IFunction
    {
        double GetMean();
        double GetMode();
        double GetMedian();
        double GetVariance();
        double GetSkewness();
        double GetKurtosis();
        double GetEntropy();
        double GetMoment();
        double GetCharacteristic();
        double GetCumulativeDistribution(double chi);
        double GetProbabilityDensity(double chi);

        /// <summary>
        /// Records which curve, density or cumulative, is the active one.
        /// </summary>
        DistributionFunctions ActiveGraphType {get; set;}
    }

    public enum DistributionFunctions
    {
        ProbabilityDistribution = 0,
        CumulativeDistribution = 1
    }
}
