/*
 * Supplies normal-distribution values for the Black-Scholes pricing. The constructor turns the
 * variance into sigma, 1/sigma, 1/sigma² and the density's leading factor, and
 * GetProbabilityDensity uses these for a curve with the given mean and variance. Function, by
 * contrast, returns the standard normal density or cumulative value, chosen by ActiveGraphType,
 * whatever mean and variance were given. The cumulative value is a fifth-degree polynomial in t
 * applied to the standard density. An exception during that calculation is logged only when a
 * MainApplication has been supplied.
 */
using System;

namespace Lormevex.OptionCalculator
{
    /// Statistical Calculations (on the Normal Distribution) for calculating the Black-Scholes formulae
    public class NormalDistribution : IDistribution, IFunction
    {
        private MainApplication mainApplication;
        private const double b1 = 0.31938153;
        private const double b2 = -0.356563782;
        private const double b3 = 1.781477937;
        private const double b4 = -1.821255978;
        private const double b5 = 1.330274429;
        private const double psi = 0.2316419;

        internal double inverseRoot2Pi = 1 / System.Math.Sqrt(2 * System.Math.PI);
        internal double meanValue;
        internal double sigmaValue;
        internal double varianceValue;
        internal double inverseSigma;
        internal double inverseSigmaSquared;
        internal double phiValue;
        
        public double Chi
        {
            get { return chiValue; }
            set { chiValue = value; }
        }

        private DistributionFunctions activeGraphType;
        private double functionResult;
        private double chiValue;
        private double betaValue;

        public double Beta
        {
            get { return betaValue; }
            set { betaValue = value; }
        }
        public double FunctionResult
        {
            get { return functionResult; }

        }
        /// <summary>
        /// Reads Chi, which is 0 until set, and keeps the outcome in FunctionResult.
        /// </summary>
        public void Function()
        {
            functionResult = Function(chiValue);
        }

        public double Function(double chi)
        {
            // Every value other than CumulativeDistribution, including ProbabilityDistribution,
            // gives the standard density.
            switch (activeGraphType)
            {
                case DistributionFunctions.ProbabilityDistribution:
                    return NormalDensityFunction(chi);
                case DistributionFunctions.CumulativeDistribution:
                    return GetCumulativeDistribution(chi);
                default:
                    return NormalDensityFunction(chi);
            }
        }

        public void SetBeta(double betaFactor)
        {
            betaValue = betaFactor;
        }

        /// <summary>
        /// Built this way, with no MainApplication, exceptions caught in GetCumulativeDistribution
        /// are not logged. OptionPricingModel uses this constructor.
        /// </summary>
        public NormalDistribution(double mean, double variance)
        {
            meanValue = mean;
            varianceValue = variance;

            calculateParametersFromVariance(variance);
        }

        public NormalDistribution(double mean, double variance, MainApplication mainApplication)
        {
            this.mainApplication = mainApplication;
            meanValue = mean;
            varianceValue = variance;

            calculateParametersFromVariance(variance);
        }

        public MainApplication MainApplication
        {
            get { return mainApplication; }
            set { mainApplication = value; }
        }
        public double Mean
        {
            get { return meanValue; }
        }

        public double Variance
        {
            get { return sigmaValue * sigmaValue; }
        }

        public DistributionFunctions ActiveGraphType
        {
            get { return activeGraphType; }
            set { activeGraphType = value; }
        }
        /// <summary>
        /// A variance of 0 makes inverseSigma positive infinity and a negative variance makes it
        /// NaN, because Math.Sqrt and double division do not throw. For variance 1, sigma,
        /// inverseSigma and inverseSigmaSquared are all 1, and phiValue is about 0.3989.
        /// </summary>
        private void calculateParametersFromVariance(double variance)
        {
            sigmaValue = System.Math.Sqrt(variance);
            inverseSigma = 1 / sigmaValue;
            inverseSigmaSquared = inverseSigma * inverseSigma;
            phiValue = inverseSigma * inverseRoot2Pi;
        }
        public double GetProbabilityDensity(double tau)
        {
            // Example with mean 0 and variance 1 at tau 1: the squared distance is 1 and the
            // exponent is -0.5, so the result is 0.3989·e^-0.5 ≈ 0.2420.
            return phiValue * System.Math.Exp(-0.5 * GetTauMinusMuSquared(tau) * inverseSigmaSquared);
        }

        public double GetTauMinusMuSquared(double tau)
        {

            return ((tau - meanValue) * (tau - meanValue));

        }

        public double NormalDensityFunction(double chi)
        {
            // This is the standard normal density and ignores meanValue and sigmaValue. At chi 0
            // it is 1/√(2π) ≈ 0.3989.
            return inverseRoot2Pi * System.Math.Exp(-1 * System.Math.Pow(chi, 2) / 2);
        }

        public double CumulativeDistributionFunction(double chi)
        {
            return GetCumulativeDistribution(chi);
        }
        public double GetCumulativeDistribution(double chi)
        {
            double result = 0;
            try
            {
                double t;
                // For chi ≥ 0, t lies in (0, 1], and the polynomial times the density gives the
                // upper tail, which is subtracted from 1. Example at chi 0: t is 1, b1 to b5 sum
                // to about 1.2533, and times 0.3989 that is about 0.5, so the result is about 0.5.
                if (chi >= 0)
                {
                    t = 1 / (1 + psi * chi);
                    result = 1 - NormalDensityFunction(chi) * (b1 * t + b2 * System.Math.Pow(t, 2) + b3 * System.Math.Pow(t, 3) + b4 * System.Math.Pow(t, 4) + b5 * System.Math.Pow(t, 5));
                    return result;
                }
                else
                {
                    // For negative chi, 1 - psi·chi equals 1 + psi·|chi|, and the density is
                    // symmetric. So this returns the upper tail at |chi| directly, which equals
                    // the lower tail at chi.
                    double t1 = 1 / (1 - psi * chi);
                    result = NormalDensityFunction(chi) * (b1 * t1 + b2 * System.Math.Pow(t1, 2) + b3 * System.Math.Pow(t1, 3) + b4 * System.Math.Pow(t1, 4) + b5 * System.Math.Pow(t1, 5));
                    return result;
                }
            }
            catch (Exception ex)
            {
                // A caught exception is logged as a warning only when mainApplication is set. The
                // method then returns result unchanged, which is 0 here.
                if (mainApplication != null)
                {
                    mainApplication.MainEventLog.WriteEntry(ex.ToString(), System.Diagnostics.EventLogEntryType.Warning);
                }
            }

            return result;

        }
        #region Distribution Properties
        public double GetMean()
        {
            return 0;
        }


        public double GetMedian()
        {
            return 0;

        }

        public double GetMode()
        {
            return 0;

        }

        public double GetVariance()
        {
            return 0;

        }

        public double GetSkewness()
        {
            return 0;

        }

        public double GetKurtosis()
        {
            return 0;

        }

        public double GetEntropy()
        {
            return 0;

        }

        public double GetMoment()
        {
            return 0;

        }

        public double GetCharacteristic()
        {
            return 0;
        }
        #endregion
    }
}
