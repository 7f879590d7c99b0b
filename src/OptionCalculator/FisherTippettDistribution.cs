/*
 * Evaluates a Fisher-Tippett (Gumbel) distribution with location Mu and scale Beta. Function
 * returns either the density or the cumulative value, chosen by ActiveGraphType. Both go through
 * one chain of helpers: chi minus mu is divided by beta and negated, then exponentiated into zeta.
 * The density is zeta·e^(-zeta)/beta and the cumulative value is e^(-zeta). Callers either set Chi
 * and call Function() to fill FunctionResult, or call Function(chi) to get the value directly.
 */
using System;

namespace Lormevex.OptionCalculator
{
    public class FisherTippettDistribution : IDistribution, IFunction
    {
        internal double inverseRoot2Pi = 1 / System.Math.Sqrt(2 * System.Math.PI);
        internal double meanValue;
        internal double sigmaValue;
        internal double varianceValue;


        public double Chi
        {
            get { return chiValue; }
            set { chiValue = value; }
        }

        private DistributionFunctions activeGraphType;
        private double functionResult;
        private double chiValue;
        private double muValue;
        private double betaValue;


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
            double result = 0;
            // Any ActiveGraphType other than the two handled here leaves result at 0.
            switch (activeGraphType)
            {
                case DistributionFunctions.ProbabilityDistribution:
                    result = GetProbabilityDensity(chi);
                    break;
                case DistributionFunctions.CumulativeDistribution:
                    result = GetCumulativeDistribution(chi);
                    break;
                default:
                    break;
            }

            return result;
        }

        public void SetBeta(double betaFactor)
        {
        }

        /// <summary>
        /// Beta is a divisor in GetLnZeta and GetPDF, so a Beta of 0 gives infinite or NaN values
        /// rather than an exception.
        /// </summary>
        public FisherTippettDistribution(double mu, double beta)
        {
            muValue = mu;
            betaValue = beta;
        }

        public double Beta
        {
            get { return betaValue; }
            set { betaValue = value; }
        }

        public double Mu
        {
            get { return muValue; }
            set { muValue = value; }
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

        public double GetProbabilityDensity(double chi)
        {
            return GetPDF(chi, muValue, betaValue);
        }

        public double GetCumulativeDistribution(double chi)
        {
            return GetCDF(chi, muValue, betaValue);
        }

        public void CalculateParameters()
        {
            meanValue = 0;
            sigmaValue = 0;
            varianceValue = 0;
        }

        internal double GetPDF(double chi)
        {
            return GetPDF(chi, muValue, betaValue);
        }

        internal double GetPDF(double chi, double mu, double beta)
        {
            // Example with mu 0 and beta 1 at chi 0: zeta is e^0 = 1 and the numerator is 1·e^-1 ≈
            // 0.3679. Dividing by beta 1 leaves 0.3679, the peak of the curve.
            return GetPDFNumerator(chi, mu, beta) / beta;
        }

        internal double GetZeta(double chi, double mu, double beta)
        {
            // For finite input zeta is positive and falls as chi rises above mu. Its sign and
            // scaling all come from GetLnZeta.
            return System.Math.Pow(System.Math.E, GetLnZeta(chi, mu, beta));
        }

        internal double GetLnZeta(double chi, double mu, double beta)
        {
            return -1 * GetChiMinusMu(chi, mu) / beta;
        }

        internal double GetPDFNumerator(double chi, double mu, double beta)
        {
            var zeta = GetZeta(chi, mu, beta);
            var inverseZeta = -1 * zeta;
            return zeta * System.Math.Pow(System.Math.E, inverseZeta);
        }

        internal double GetChiMinusMu(double chi, double mu)
        {
            return chi - mu;
        }

        internal double GetCDF(double chi)
        {
            return GetCDF(chi, muValue, betaValue);
        }

        internal double GetCDF(double chi, double mu, double beta)
        {
            // Example at chi = mu: zeta is 1, so the result is e^-1 ≈ 0.3679. Far above mu, zeta
            // tends to 0 and the value tends to 1. Far below mu, the value tends to 0.
            return System.Math.Pow(System.Math.E, -1 * GetZeta(chi, mu, beta));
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
