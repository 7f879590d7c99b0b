/*
 * NUnit tests for OptionPricingGraphView, built over a fresh MainApplication in each test. They
 * check that construction fills every graphic, layer, pen and point field, and that rendering a
 * call option creates its layer.
 */
using Lormevex.OptionCalculator;
using NUnit.Framework;

namespace Lormevex.Tests.OptionCalculatorTests
{
    /// <summary>
    /// Each test calls CommonConstructor first, which disposes any earlier objects and creates a new
    /// MainApplication.
    /// </summary>
    [TestFixture]
    public class OptionPricingGraphViewTests
    {
        MainApplication mainApplication;
        OptionPricingGraphView graphView;

        private void CommonConstructor()
        {
            DisposeTestObjects();

            if (this.mainApplication == null)
            {
                this.mainApplication = new MainApplication();
            }
        }

        /// <summary>
        /// Disposes the view before the application it was built from. The null-conditional calls
        /// make the first run, with no objects yet, a no-op.
        /// </summary>
        private void DisposeTestObjects()
        {
            this.graphView?.Dispose();
            this.mainApplication?.Dispose();
            this.graphView = null;
            this.mainApplication = null;
        }

        [Test]
        public void TestInitialization()
        {
            CommonConstructor();

            this.graphView = new OptionPricingGraphView(this.mainApplication);

            Assert.IsNotNull(this.graphView);
        }

        [Test]
        public void TestFieldsInitialized()
        {
            CommonConstructor();

            this.graphView = new OptionPricingGraphView(this.mainApplication);

            // Every field listed must be assigned by the constructor alone, with no render call
            // made yet.
            Assert.IsNotNull(this.graphView.PricingAlgorithm);
            Assert.IsNotNull(this.graphView.functionGrapher);
            Assert.IsNotNull(this.graphView.pricingModel);

            Assert.IsNotNull(this.graphView.timeNowGraphic);
            Assert.IsNotNull(this.graphView.pdfGraphic);
            Assert.IsNotNull(this.graphView.putPriceGraphic);
            Assert.IsNotNull(this.graphView.minimumValueGraphic);
            Assert.IsNotNull(this.graphView.doubleBufferGraphic);
            Assert.IsNotNull(this.graphView.gridGraphic);
            Assert.IsNotNull(this.graphView.cdfGraphic);
            Assert.IsNotNull(this.graphView.canvasGraphic);
            Assert.IsNotNull(this.graphView.callPriceGraphic);

            Assert.IsNotNull(this.graphView.blankLayer);
            Assert.IsNotNull(this.graphView.timeNowLayer);
            Assert.IsNotNull(this.graphView.pdfLayer);
            Assert.IsNotNull(this.graphView.cdfLayer);
            Assert.IsNotNull(this.graphView.callPriceLayer);
            Assert.IsNotNull(this.graphView.putPriceLayer);
            Assert.IsNotNull(this.graphView.minimumValueLayer);
            Assert.IsNotNull(this.graphView.gridLayer);
            Assert.IsNotNull(this.graphView.doubleBufferImage);
            Assert.IsNotNull(this.graphView.newBackgroundImage);

            Assert.IsNotNull(this.graphView.bluePen);
            Assert.IsNotNull(this.graphView.blackPen);
            Assert.IsNotNull(this.graphView.orangePen);
            Assert.IsNotNull(this.graphView.greenPen);
            Assert.IsNotNull(this.graphView.tealPen);
            Assert.IsNotNull(this.graphView.violetPen);
            Assert.IsNotNull(this.graphView.minimumValuePen);

            Assert.IsNotNull(this.graphView.timeNowUpperPoint);
            Assert.IsNotNull(this.graphView.timeNowLowerPoint);
            Assert.IsNotNull(this.graphView.blackScholesPoint1);
            Assert.IsNotNull(this.graphView.blackScholesPoint2);
            Assert.IsNotNull(this.graphView.d1DynamicPoint);
            Assert.IsNotNull(this.graphView.d2DynamicPoint);
        }

        [Test]
        public void TestRenderCallOption()
        {
            CommonConstructor();

            this.graphView = new OptionPricingGraphView(this.mainApplication);
            // Selects the call-price curve before rendering.
            this.graphView.PricingAlgorithm.GraphType = BlackScholesAlgorithm.GraphTypes.CallPrice;

            Assert.IsNotNull(this.graphView);
            Assert.IsNotNull(this.graphView.PricingAlgorithm);
            Assert.IsNotNull(this.graphView.PricingAlgorithm.StatisticalDistribution);
            Assert.IsNotNull(this.graphView.PricingAlgorithm.GraphType);
            Assert.AreEqual(BlackScholesAlgorithm.GraphTypes.CallPrice, this.graphView.PricingAlgorithm.GraphType);
            Assert.IsNotNull(this.graphView.functionGrapher);

            // The layer is nulled first, so the final assert shows that TryRenderCallOption
            // assigns a layer rather than finding an existing one.
            this.graphView.callPriceLayer = null;

            Assert.IsNull(this.graphView.callPriceLayer);

            this.graphView.TryRenderCallOption();

            Assert.IsNotNull(this.graphView.callPriceLayer);
        }
    }
}
