/*
 * Checks the pricing model on its own. It verifies that the model constructs, that it creates both
 * distributions and the Black-Scholes algorithm, and that setting ActiveDistributionType moves the
 * model's and the algorithm's distribution together. Each test builds a new OptionPricingModel
 * over a MainApplication that the fixture keeps between tests. The window is needed because the
 * model reads its event log when creating the algorithm.
 */
using NUnit.Framework;
using Lormevex;
using Lormevex.OptionCalculator;

namespace Lormevex.Tests.OptionCalculatorTests
{
    [TestFixture]
    public class OptionPricingModelTests
    {
        private MainApplication mainApplication;
        private OptionPricingModel pricingModel;

        private void CommonConstructor()
        {
            // A MainApplication left in the field by an earlier test is reused, since NUnit keeps
            // one fixture instance by default.
            if (mainApplication == null)
            {
                mainApplication = new MainApplication();
            }
        }

        private void DisposeObjects()
        {
            // Only clears the field, so the next CommonConstructor builds a new MainApplication.
            // The old window is not disposed here.
            mainApplication = null;
        }

        #region Constructor Tests
        [Test]
        public void TestInitWithParameters()
        {
            CommonConstructor();
            // Builds a second model beside the one the MainApplication made for itself. Each model
            // creates its own distributions, so the two share none.
            pricingModel = new OptionPricingModel(mainApplication);
            Assert.IsNotNull(pricingModel);
        }
        #endregion

        #region Distributions Tests
        [Test]
        public void TestDistributionsInitialized()
        {
            CommonConstructor();
            pricingModel = new OptionPricingModel(mainApplication);
            Assert.IsNotNull(pricingModel.FisherTippetDistribution);
            Assert.IsNotNull(pricingModel.NormalDistribution);
            Assert.IsNotNull(pricingModel.ActiveDistribution);
        }
        #endregion

        #region Black-Scholes Algorithm Tests
        [Test]
        public void TestPricingAlgorithmInitialized()
        {
            CommonConstructor();
            pricingModel = new OptionPricingModel(mainApplication);
            
            Assert.IsNotNull(pricingModel.BlackScholesAlgorithm);
        }

        [Test]
        public void TestAlgorithmHasDistribution()
        {
            // Starting from a fresh MainApplication keeps this check independent of what earlier
            // tests did to the shared one.
            DisposeObjects();
            CommonConstructor();
            pricingModel = new OptionPricingModel(mainApplication);
            
            Assert.IsNotNull(pricingModel.BlackScholesAlgorithm.StatisticalDistribution);
        }

        /// the model is initialized with a Normal distribution, which is passed on to the BlackScholesAlgorithm
        /// the ActiveDistribution is also initialized to the NormalDistribution
        /// At this point, all three should be equivalent
        /// When the user selects the FisherTippett (Extreme Value) distribution,
        /// that assignment happens in the ActiveDistributionType, which then also changes
        /// the BlackScholesAlgorithm to use the new distribution
        /// The model's NormalDistribution attribute is never replaced during this process
        [Test]
        public void TestAlgorithmDistributionBehavesCorrectly()
        {
            DisposeObjects();
            CommonConstructor();
            pricingModel = new OptionPricingModel(mainApplication);
            Assert.IsNotNull(pricingModel.BlackScholesAlgorithm.StatisticalDistribution);
            // IsInstanceOf checks only the type. The AreSame lines that follow check that the very
            // same object is shared.
            Assert.IsInstanceOf(pricingModel.NormalDistribution.GetType(), pricingModel.BlackScholesAlgorithm.StatisticalDistribution);
            Assert.AreSame(pricingModel.NormalDistribution, pricingModel.ActiveDistribution);
            Assert.AreSame(pricingModel.NormalDistribution, pricingModel.BlackScholesAlgorithm.StatisticalDistribution);
            // Going through ActiveDistributionType rather than ActiveDistribution is what also
            // updates the algorithm.
            pricingModel.ActiveDistributionType = OptionPricingModel.DistributionType.FisherTippet;
            Assert.IsNotNull(pricingModel.BlackScholesAlgorithm.StatisticalDistribution);
            Assert.IsInstanceOf(pricingModel.FisherTippetDistribution.GetType(), pricingModel.BlackScholesAlgorithm.StatisticalDistribution);
            Assert.AreSame(pricingModel.FisherTippetDistribution, pricingModel.ActiveDistribution);
            Assert.AreSame(pricingModel.FisherTippetDistribution, pricingModel.BlackScholesAlgorithm.StatisticalDistribution);
        }
        #endregion
    }
}
