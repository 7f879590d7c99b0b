/*
 * Exercises the pricing controller through the whole calculator. The constructor and control-value
 * tests share one MainApplication across the fixture and build a fresh model and controller each
 * time. They check only that construction succeeds and that the Greek and option-term boxes start
 * filled. The job tests instead build a calculator as the program does and drive it by typing into
 * boxes, moving sliders and clicking menu items through FormTestMethods. They check the prices in
 * the panel and status strip, the graph layers and the view, and dispose the calculator after each
 * test.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Lormevex;
using Lormevex.OptionCalculator;
using static Lormevex.Tests.OptionCalculatorTests.FormTestMethods;

namespace Lormevex.Tests.OptionCalculatorTests
{
    [TestFixture, SetUICulture("en-US")]
    public class OptionPricingControllerTests
    {
		private MainApplication mainApplication; 
        private OptionPricingModel pricingModel;

        /// <summary>
        /// NUnit keeps one fixture instance for all of its tests by default, so the first test to
        /// call this creates the MainApplication and later tests reuse it. pricingModel is cleared
        /// so no test starts from another test's model.
        /// </summary>
        private void CommonConstructor()
        {
            pricingModel = null;

            if (mainApplication == null)
            {
                mainApplication = new MainApplication();
            }
        }

 #region Constructor Tests
        [Test]
        public void TestInitWithMainAppParameter()
        {
            CommonConstructor();
            pricingModel = new OptionPricingModel(mainApplication);
            var controller = new OptionPricingControl(mainApplication);
            
            Assert.IsNotNull(controller);
        }

        [Test]
        public void TestInitWithMultipleParameters()
        {
            CommonConstructor();
            pricingModel = new OptionPricingModel(mainApplication);
            var controller = new OptionPricingControl(mainApplication, pricingModel);

            Assert.IsNotNull(controller);
        }
        #endregion

        #region Control Values Tests
        [Test]
        public void TestGreekTextBoxesFilled()
        {
            CommonConstructor();
            pricingModel = new OptionPricingModel(mainApplication);
            var controller = new OptionPricingControl(mainApplication,pricingModel);
            // Only checks that each Greek box holds some text right after construction, not which
            // value it shows.
            Assert.IsNotEmpty(controller.textBox_DeltaCall.Text);
            Assert.IsNotEmpty(controller.textBox_DeltaPut.Text);
            Assert.IsNotEmpty(controller.textBox_GammaCall.Text);
            Assert.IsNotEmpty(controller.textBox_GammaPut.Text);
            Assert.IsNotEmpty(controller.textBox_RhoCall.Text);
            Assert.IsNotEmpty(controller.textBox_RhoPut.Text);
            Assert.IsNotEmpty(controller.textBox_ThetaCall.Text);
            Assert.IsNotEmpty(controller.textBox_ThetaPut.Text);
            Assert.IsNotEmpty(controller.textBox_VegaCall.Text);
            Assert.IsNotEmpty(controller.textBox_VegaPut.Text);
        }

        [Test]
        public void TestOptionTermTextBoxesFilled()
        {
            CommonConstructor();
            pricingModel = new OptionPricingModel(mainApplication);
            var controller = new OptionPricingControl(mainApplication,pricingModel);
            Assert.IsNotEmpty(controller.numericTextBoxRate.Text);
            Assert.IsNotEmpty(controller.numericTextBoxStock.Text);
            Assert.IsNotEmpty(controller.numericTextBoxStrike.Text);
            Assert.IsNotEmpty(controller.numericTextBoxTime.Text);
            Assert.IsNotEmpty(controller.numericTextBoxVolatility.Text);
            Assert.IsNotEmpty(controller.numericTextBoxYield.Text);
            Assert.IsNotEmpty(controller.numericTextBoxProportion.Text);
            Assert.IsNotEmpty(controller.numericTextBoxFrequency.Text);
        }


        #endregion

        #region Job Tests
        /// <summary>
        /// Builds the calculator as Program does, on the default option (stock 7, strike 10, 7
        /// years, rate 0.05, volatility 0.3), and hands back its controller.
        /// </summary>
        private OptionPricingControl NewCalculator()
        {
            calculator = new MainApplication();
            return calculator.PricingController;
        }

        /// <summary>
        /// The job tests get a calculator of their own, so the shared mainApplication above keeps
        /// living for the whole fixture.
        /// </summary>
        private MainApplication calculator;

        [TearDown]
        public void CloseCalculator()
        {
            // The null-conditional is needed because the constructor and control-value tests never
            // call NewCalculator, so calculator is still null for them.
            calculator?.Dispose();
            calculator = null;
        }

        private static string Shown(OptionPricingControl controller, string label)
        {
            // Returns the Text of the Label that Find gives back for this name under the
            // controller.
            return Find<Label>(controller, label).Text;
        }

        private static string Status(OptionPricingControl controller, string item)
        {
            return Item(controller, "statusStrip1", item).Text;
        }

        [Test]
        public void TestTypedTermRepricesPanelStatusStripAndGreeks()
        {
            var controller = NewCalculator();
            controller.numericTextBoxStock.Text = "20";

            // With stock 20, strike 10, 7 years and rate 0.05: 20 - 10·e^(-0.35) = 20 - 7.05 =
            // 12.95, the minimum value expected below. Call minus put, 13.35 - 0.39 = 12.96,
            // agrees with it within a cent of rounding.
            Assert.AreEqual("$13.35", Shown(controller, "labelCall"));
            Assert.AreEqual("$0.39", Shown(controller, "labelPut"));
            Assert.AreEqual("$13.35", Status(controller, "toolStripStatusLabel_CallPriceValue"));
            Assert.AreEqual("$0.39", Status(controller, "toolStripStatusLabel_PutPriceValue"));
            Assert.AreEqual("$12.95", Status(controller, "toolStripStatusLabel_MinimumValueValue"));
            // StartsWith fixes the first three decimals and leaves the rest of the box text free.
            StringAssert.StartsWith("0.956", controller.textBox_DeltaCall.Text);
        }

        [Test]
        public void TestSliderRepricesAndFillsBox()
        {
            var controller = NewCalculator();
            var slider = Find<TrackBar>(controller, "trackBar_Stock");
            // Setting Value from code raises ValueChanged but not Scroll, so OnScroll is raised by
            // hand to act like a user drag. A stock of 20 matches the typed-term test, hence the
            // same $13.35.
            slider.Value = 20;
            Raise(slider, "OnScroll", System.EventArgs.Empty);

            Assert.AreEqual("$13.35", Shown(controller, "labelCall"));
            Assert.AreEqual("20", controller.numericTextBoxStock.Text);
        }

        /// <summary>
        /// A slider's value comes back through its box: 0.29 times 100 is 28.999999999999996, and
        /// 2545 days show as 6.97260273972603 years.
        /// </summary>
        [Test]
        public void TestSliderKeepsItsValueThroughItsBox()
        {
            var controller = NewCalculator();
            foreach (var (name, value) in new[] { ("trackBar_Volatility", 29), ("trackBar_Time", 2545) })
            {
                var slider = Find<TrackBar>(controller, name);
                slider.Value = value;
                Raise(slider, "OnScroll", System.EventArgs.Empty);
                // The slider name is the assertion message, so a failure tells which slider
                // drifted. Casting 28.999999999999996 to int would give 28 and fail here.
                Assert.AreEqual(value, slider.Value, name);
            }
        }

        [Test]
        public void TestEmptyBoxIsTintedAndKeepsPrices()
        {
            var controller = NewCalculator();
            controller.numericTextBoxStock.Text = "";

            Assert.AreEqual(Color.RosyBrown, controller.numericTextBoxStock.BackColor);
            Assert.AreEqual(7.0, controller.PricingModel.BlackScholesAlgorithm.StockPrice);
            // $2.14 is the default call: with S 7, K 10, T 7, r 0.05 and vol 0.3, d1 ≈ 0.389 and
            // d2 ≈ -0.405. That gives 7·0.651 - 7.05·0.343 ≈ 2.14, so the empty box left the model
            // unchanged.
            Assert.AreEqual("$2.14", Shown(controller, "labelCall"));
        }

        [Test]
        public void TestStyleSwitchEnablesItsTermsAndReprices()
        {
            var controller = NewCalculator();
            Click(controller, "americanContinuousYieldToolStripMenuItem");

            Assert.IsTrue(controller.numericTextBoxYield.Enabled && Find<TrackBar>(controller, "trackBar_Yield").Enabled);
            Assert.IsFalse(controller.numericTextBoxProportion.Enabled || controller.numericTextBoxFrequency.Enabled);
            Assert.IsFalse(Find<TrackBar>(controller, "trackBar_Proportion").Enabled || Find<TrackBar>(controller, "trackBar_Frequency").Enabled);
            Assert.AreEqual("$2.86", Shown(controller, "labelCall"));
        }

        [Test]
        public void TestModelSwitchReprices()
        {
            var controller = NewCalculator();
            Click(controller, "fisherTippetDistributionToolStripMenuItem");
            // The two switches are read on different displays. After returning to Gaussian, the
            // panel must show the default $2.14 again.
            Assert.AreEqual("$1.98", Status(controller, "toolStripStatusLabel_CallPriceValue"));

            Click(controller, "gaussianDistributionToolStripMenuItem");
            Assert.AreEqual("$2.14", Shown(controller, "labelCall"));
        }

        [Test]
        public void TestForwardPriceUnderAmericanStyle()
        {
            var controller = NewCalculator();
            Click(controller, "americanContinuousYieldToolStripMenuItem");
            controller.numericTextBoxStock.Text = "20";
            var algorithm = controller.PricingModel.BlackScholesAlgorithm;
            algorithm.GraphType = BlackScholesAlgorithm.GraphTypes.ForwardPrice;

            // 20 e^((0.05 - 0.03) 7)
            Assert.AreEqual(23.0055, algorithm.Function(7.0), 1e-4);
        }

        [Test]
        public void TestGraphMenuSwitchesPriceLayers()
        {
            var controller = NewCalculator();
            var graph = controller.PricingGraph;
            // The test expects each click to toggle one layer. These two clicks turn put and
            // forward price on, and one click on each of the five items below turns every layer
            // off, so call, minimum value and grid must start on.
            Click(controller, "putPriceToolStripMenuItem");
            Click(controller, "forwardPriceToolStripMenuItem");

            Assert.IsTrue(graph.PutLayerVisible && graph.ForwardPriceLayerVisible);
            Assert.IsTrue(HasCurve(graph.callPriceLayer, Color.Green));
            Assert.IsTrue(HasCurve(graph.putPriceLayer, Color.Blue));
            Assert.IsTrue(HasCurve(graph.minimumValueLayer, Color.Black));
            Assert.IsTrue(HasCurve(graph.forwardPriceLayer, Color.Tan));
            Assert.IsTrue(HasCurve(graph.gridLayer, Color.Gainsboro));

            foreach (string item in new[] { "callPriceToolStripMenuItem", "putPriceToolStripMenuItem", "minimumValueToolStripMenuItem", "forwardPriceToolStripMenuItem", "gridToolStripMenuItem" })
            {
                Click(controller, item);
            }
            Assert.IsFalse(graph.CallLayerVisible || graph.PutLayerVisible || graph.MinimumValueLayerVisible || graph.ForwardPriceLayerVisible || graph.GridLayerVisible);
        }

        [Test]
        public void TestDistributionItemsTurnOffPricesAndEachOther()
        {
            var controller = NewCalculator();
            var graph = controller.PricingGraph;
            // Choosing the density plot is expected to hide the call and minimum-value price
            // layers. Choosing the cumulative plot afterwards must clear both the density layer
            // and its menu check.
            Click(controller, "probabilityDistributionFunctionToolStripMenuItem");

            Assert.IsFalse(graph.CallLayerVisible || graph.MinimumValueLayerVisible);
            Assert.IsTrue(graph.ProbabilityDistributionLayerVisible);
            Assert.IsTrue(HasCurve(graph.pdfLayer, Color.Black));

            Click(controller, "cumulativeNormalDistributionToolStripMenuItem");
            Assert.IsFalse(graph.ProbabilityDistributionLayerVisible || ((ToolStripMenuItem)Item(controller, "menuStrip1", "probabilityDistributionFunctionToolStripMenuItem")).Checked);
            Assert.IsTrue(graph.CumulativeDistributionLayerVisible);
        }

        [Test]
        public void TestViewInfoPanelHidesAndShows()
        {
            var controller = NewCalculator();
            // The form must be shown because a control's Visible reads false while its form is
            // hidden. Without Show, the first assertion would pass for the wrong reason and the
            // second would fail.
            calculator.Show();
            var infoPanel = Find<GroupBox>(controller, "infoPanelGroupBox");
            Click(controller, "infoPanelToolStripMenuItem");
            Assert.IsFalse(infoPanel.Visible);

            Click(controller, "infoPanelToolStripMenuItem");
            Assert.IsTrue(infoPanel.Visible);
        }

        [Test]
        public void TestViewZoomSwitchesPriceRange()
        {
            var controller = NewCalculator();
            Click(controller, "zoomToolStripMenuItem");
            Assert.AreEqual(100, controller.PricingGraph.functionGrapher.UpperY);

            // Two clicks must land back on 15, so the zoom item toggles between the two bounds
            // rather than stepping.
            Click(controller, "zoomToolStripMenuItem");
            Assert.AreEqual(15, controller.PricingGraph.functionGrapher.UpperY);
        }

        [Test]
        public void TestViewGreeksShowsGreeksAndNarrowsSliders()
        {
            var controller = NewCalculator();
            // The form is shown so greeksGroupBox.Visible can read true, since a hidden form makes
            // every child report false.
            calculator.Show();
            var sliders = Find<GroupBox>(controller, "sliderGroupBox");
            int width = sliders.Width;
            Click(controller, "greeksToolStripMenuItem");

            Assert.IsTrue(Find<GroupBox>(controller, "greeksGroupBox").Visible);
            Assert.Less(sliders.Width, width);
        }

        [Test]
        public void TestHelpAboutOpensAboutBox()
        {
            var controller = NewCalculator();
            Click(controller, "aboutToolStripMenuItem");

            // OpenForms lists every open form of the application, so the count of 1 also catches
            // an about box left open by an earlier test. Closing it keeps the count right for
            // later tests.
            var aboutBoxes = Application.OpenForms.OfType<AboutBox>().ToList();
            Assert.AreEqual(1, aboutBoxes.Count);
            aboutBoxes[0].Close();
        }

        [Test]
        public void TestGraphStockOptionPricesGivenOption()
        {
            var controller = NewCalculator();
            // Uses the same option as the typed-term test with stock 20, so the same $13.35 call
            // is expected.
            controller.GraphStockOption(20, 10, 7, 0.05, 0.3);

            Assert.AreEqual(20, controller.PricingModel.BlackScholesAlgorithm.StockPrice);
            Assert.AreEqual("$13.35", Shown(controller, "labelCall"));
        }
        #endregion
}
}
