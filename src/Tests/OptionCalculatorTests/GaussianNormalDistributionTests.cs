/*
 * NUnit tests for the standard normal distribution, with mean 0 and variance 1. The expected
 * density values come from the closed form exp(-x²/2)/√(2π), and the cumulative values are checked
 * at the midpoint and for staying within [0, 1]. One instance is shared across the tests in the
 * fixture.
 */
using System;
using Lormevex.OptionCalculator;
using NUnit.Framework;

namespace Lormevex.Tests.OptionCalculatorTests
{
    [TestFixture]
    public class GaussianNormalDistributionTests : CustomTestMethods
    {
        NormalDistribution normalDistribution;

        /// <summary>
        /// The inherited CommonConstructor runs first. The distribution is created only if none
        /// exists, so later tests reuse the same instance.
        /// </summary>
        private void TestConstructor()
        {
            CommonConstructor();

            if (this.normalDistribution == null)
            {
                this.normalDistribution = new NormalDistribution(0.0, 1.0);
            }
        }

        [Test]
        public void TestFieldsGetInitialized()
        {
            TestConstructor();
            Assert.IsNotNull(this.normalDistribution.Mean);
            Assert.IsNotNull(this.normalDistribution.Variance);
        }

        [Test]
        public void TestProbabilityDistributionFunctionOfOne()
        {
            TestConstructor();
            Assert.IsNotNull(this.normalDistribution.GetProbabilityDensity(0.0));

            // At 0 the exponential term is 1, so the density is exactly 1/√(2π), about 0.39894.
            double solution = 1.0 / Math.Sqrt(2.0 * Math.PI);
            Assert.AreEqual(solution, this.normalDistribution.GetProbabilityDensity(0.0));
        }

        [Test]
        public void TestPhiEqualsInverseRoot2PiWhenVarianceEqualsOne()
        {
            TestConstructor();
            double phiSolution = 1.0 / Math.Sqrt(2.0 * Math.PI);
            Assert.AreEqual(phiSolution, this.normalDistribution.phiValue);
        }

        [Test]
        public void TestInverseSigmaNotZeroForStandardDistribution()
        {
            TestConstructor();
            Assert.AreNotEqual(0.0, this.normalDistribution.sigmaValue);
        }

        [Test]
        public void TestNormalDensityFunctionCalculatesOneCorrectly()
        {
            TestConstructor();

            // edge cases, test when x = 1, mean = 0, variance = 1
            Assert.Less(this.normalDistribution.NormalDensityFunction(1.0), 0.24197072451915);
            Assert.Greater(this.normalDistribution.NormalDensityFunction(1.0), 0.24197072451914);
        }

        [Test]
        public void TestClassCalculatesParametersCorrectly()
        {
            TestConstructor();
            // With variance 1, sigma and its inverse are both 1.
            Assert.AreEqual(1, this.normalDistribution.inverseSigma);

            double phi = 1.0 / Math.Sqrt(2.0 * Math.PI);
            Assert.AreEqual(phi, this.normalDistribution.phiValue);
        }

        [Test]
        public void TestCDFMidpointIsCorrect()
        {
            TestConstructor();
            // The first argument is the bound here, so these assert 0.499999 ≤ Φ(0) ≤ 0.500001.
            Assert.LessOrEqual(0.499999, this.normalDistribution.GetCumulativeDistribution(0.0));
            Assert.GreaterOrEqual(0.500001, this.normalDistribution.GetCumulativeDistribution(0.0));
        }

        [Test]
        public void TestCDFWithRandomValues()
        {
            TestConstructor();

            double random = RandomRealNumber();
            // Any real argument must give a cumulative value between 0 and 1 inclusive.
            Assert.GreaterOrEqual(1.0, this.normalDistribution.GetCumulativeDistribution(random));
            Assert.LessOrEqual(0.0, this.normalDistribution.GetCumulativeDistribution(random));
        }
    }
}
