/*
 * Checks the option Greeks from BlackScholesAlgorithm by bracketing each result between two close
 * bounds. Every test calls Constructor first, which builds a standard normal distribution (mean 0,
 * deviation 1) and one algorithm using it. These instances are then reused by later calls in the
 * fixture. Two input sets recur: A is stock 5, strike 8, 3 years, rate 0.05, volatility 0.02. B is
 * stock 7, strike 10, 7 years, rate 0.05, volatility 0.3. In A the call sits far out of the money,
 * so its Greeks are near zero.
 */
using NUnit.Framework;

namespace Lormevex.Tests.OptionCalculatorTests
{
    [TestFixture]
    public class GreeksTests
    {
        private OptionCalculator.BlackScholesAlgorithm blackScholes;
        private OptionCalculator.NormalDistribution normalDistribution;

        /// <summary>
        /// Each test calls this itself rather than relying on an NUnit setup attribute. The null
        /// checks make repeat calls keep the instances already built.
        /// </summary>
        public void Constructor()
        {
            if (normalDistribution == null)
            {
                normalDistribution = new OptionCalculator.NormalDistribution(0.0, 1.0);
            }
            if (blackScholes == null)
            {
                blackScholes = new OptionCalculator.BlackScholesAlgorithm(normalDistribution);
            }
        }

        [Test]
        public void TestDeltaCall()
        {
            Constructor();
            double deltaCallA = blackScholes.GetDeltaCall(stock: 5.0, strike: 8.0, time: 3.0, rate: 0.05, volatility: 0.02);
            // NUnit's Assert.Greater(x, y) passes when x > y, and Assert.Less(x, y) when x < y.
            // With the bound first, this pair requires 0 < delta < 1e-12.
            Assert.Greater(1.0e-12, deltaCallA);
            Assert.Less(0.0, deltaCallA);
            double deltaCallB = blackScholes.GetDeltaCall(stock: 7.0, strike: 10.0, time: 7.0, rate: 0.05, volatility: 0.3);
            // Holds delta within 1e-15 of 0.651159557666834.
            Assert.Greater(0.651159557666835, deltaCallB);
            Assert.Less(0.651159557666833, deltaCallB);
        }

        [Test]
        public void TestDeltaPut()
        {
            Constructor();
            double deltaPutA = blackScholes.GetDeltaPut(stock: 5.0, strike: 8.0, time: 3.0, rate: 0.05, volatility: 0.02);
            // Within 1e-12 of -1, which matches put delta = call delta - 1 when the call delta is
            // near 0. Case B likewise gives 0.651159557666834 - 1 = -0.348840442333166.
            Assert.Greater(-0.999999999999, deltaPutA);
            Assert.Less(-1.000000000001, deltaPutA);
            double deltaPutB = blackScholes.GetDeltaPut(stock: 7.0, strike: 10.0, time: 7.0, rate: 0.05, volatility: 0.3);
            Assert.Less(-0.348840442333166, deltaPutB);
            Assert.Greater(-0.348840442333164, deltaPutB);
        }

        [Test]
        public void TestGammaNumerator()
        {
            Constructor();
            double gammaNumeratorA = blackScholes.GetGammaNumerator(stock: 5.0, strike: 8.0, time: 3.0, rate: 0.05, volatility: 0.02);
            Assert.Greater(1e-13, gammaNumeratorA);
            Assert.Less(0.0, gammaNumeratorA);
            double gammaNumeratorB = blackScholes.GetGammaNumerator(stock: 7, strike: 10, time: 7, rate: 0.05, volatility: 0.3);
            // About 0.369950, the normal density at d1 for case B.
            Assert.Greater(0.369950368234396, gammaNumeratorB);
            Assert.Less(0.369950368234394, gammaNumeratorB);
        }

        [Test]
        public void TestGammaDenominator()
        {
            Constructor();
            // The argument order is time, stock, volatility. The expected values equal stock ×
            // volatility × √time: 5 × 0.02 × √3 ≈ 0.173205 and 7 × 0.3 × √7 ≈ 5.556078.
            double gammaDenominatorA = blackScholes.GetGammaDenominator(3.0, 5.0, 0.02);
            Assert.Greater(0.173205080756889, gammaDenominatorA);
            Assert.Less(0.173205080756887, gammaDenominatorA);

            double gammaDenominatorB = blackScholes.GetGammaDenominator(7.0, 7.0, 0.3);
            Assert.Less(5.55607775323564, gammaDenominatorB);
            Assert.Greater(5.556077753235643, gammaDenominatorB);
        }

        [Test]
        public void TestGammaPut()
        {
            Constructor();
            // Loads the case A inputs into the algorithm's properties. The call below still passes
            // them explicitly.
            AssignVariablesToAlgorithm();
            double gammaPutA = blackScholes.GetGammaPut(5.0, 8.0, 3.0, 0.05, 0.02);
            Assert.Less(0.0, gammaPutA);
            Assert.Greater(1.0e-17, gammaPutA);
            double gammaPutB = blackScholes.GetGammaPut(7, 10, 7, 0.05, 0.3);
            // Numerator over denominator for case B: 0.369950 / 5.556078 ≈ 0.066585. Put and call
            // gamma share this value.
            Assert.Less(0.06658480760441, gammaPutB);
            Assert.Greater(0.0665848076044300, gammaPutB);
        }

        [Test]
        public void TestGammaCall()
        {
            Constructor();
            double gammaCallA = blackScholes.GetGammaCall(5.0, 8.0, 3.0, 0.05, 0.02);
            Assert.Less(0.0, gammaCallA);
            Assert.Greater(1e-18, gammaCallA);
            double gammaCallB = blackScholes.GetGammaCall(7, 10, 7, 0.05, 0.3);
            Assert.Less(0.06658480760441, gammaCallB);
            Assert.Greater(0.0665848076044300, gammaCallB);
        }

        [Test]
        public void TestVegaCall()
        {
            Constructor();
            double vegaCallA = blackScholes.GetVegaCall(5.0, 8.0, 3.0, 0.05, 0.02);
            Assert.Less(0.0, vegaCallA);
            Assert.Greater(1e-11, vegaCallA);
            double vegaCallB = blackScholes.GetVegaCall(7, 10, 7, 0.05, 0.3);
            // Case B vega ≈ 7 × 0.369950 × √7 ≈ 6.851577, the same for put and call.
            Assert.Less(6.851576702494851, vegaCallB);
            Assert.Greater(6.851576702494853, vegaCallB);
        }

        [Test]
        public void TestVegaPut()
        {
            Constructor();
            double vegaPutA = blackScholes.GetVegaPut(5.0, 8.0, 3.0, 0.05, 0.02);
            Assert.Less(0.0, vegaPutA);
            Assert.Greater(1e-11, vegaPutA);
            double vegaPutB = blackScholes.GetVegaPut(7, 10, 7, 0.05, 0.3);
            Assert.Less(6.851576702494851, vegaPutB);
            Assert.Greater(6.851576702494853, vegaPutB);
        }

        [Test]
        public void TestThetaCall()
        {
            Constructor();
            double thetaCallA = blackScholes.GetThetaCall(5.0, 8.0, 3.0, 0.05, 0.02);
            // Requires -1e-17 < theta < 0.
            Assert.Less(-1e-17, thetaCallA);
            Assert.Greater(0.0, thetaCallA);
            double thetaCallB = blackScholes.GetThetaCall(7, 10, 7, 0.05, 0.3);
            Assert.Greater(-0.120726709664496, thetaCallB);
            Assert.Less(-0.120726709664498, thetaCallB);
        }

        [Test]
        public void TestThetaPut()
        {
            Constructor();
            double thetaPutA = blackScholes.GetThetaPut(5.0, 8.0, 3.0, 0.05, 0.02);
            // Case A put theta is near r × strike × e^(-r × time) = 0.05 × 8 × e^(-0.15) ≈
            // 0.344283. The density term is negligible here.
            Assert.Greater(0.344283190570024, thetaPutA);
            Assert.Less(0.344283190570022, thetaPutA);
            double thetaPutB = blackScholes.GetThetaPut(7, 10, 7, 0.05, 0.3);
            Assert.Greater(0.231617335194862, thetaPutB);
            Assert.Less(0.231617335194860, thetaPutB);
        }

        [Test]
        public void TestRhoCall()
        {
            Constructor();
            double rhoCallA = blackScholes.GetRhoCall(5.0, 8.0, 3.0, 0.05, 0.02);
            Assert.Less(0.0, rhoCallA);
            Assert.Greater(1e-18, rhoCallA);
            double rhoCallB = blackScholes.GetRhoCall(7, 10, 7, 0.05, 0.3);
            Assert.Less(16.9017393530294, rhoCallB);
            Assert.Greater(16.9017393530296, rhoCallB);
        }

        [Test]
        public void TestRhoPut()
        {
            Constructor();
            double rhoPutA = blackScholes.GetRhoPut(5.0, 8.0, 3.0, 0.05, 0.02);
            // Case A put rho is near -strike × time × e^(-r × time) = -24 × e^(-0.15) ≈
            // -20.656991.
            Assert.Less(-20.65699143420139, rhoPutA);
            Assert.Greater(-20.65699143420137, rhoPutA);
            double rhoPutB = blackScholes.GetRhoPut(7, 10, 7, 0.05, 0.3);
            Assert.Less(-32.4264269272805, rhoPutB);
            Assert.Greater(-32.4264269272804, rhoPutB);
        }

        /// <summary>
        /// Clear runs first so that no earlier state remains before the case A values are set. Only
        /// TestGammaPut calls this.
        /// </summary>
        private void AssignVariablesToAlgorithm()
        {
            blackScholes.Clear();
            blackScholes.StockPrice = 5.0;
            blackScholes.StrikePrice = 8.0;
            blackScholes.Volatility = 0.02;
            blackScholes.YearsToExpiry = 3.0;
            blackScholes.RiskFreeRate = 0.05;
        }
    }
}
