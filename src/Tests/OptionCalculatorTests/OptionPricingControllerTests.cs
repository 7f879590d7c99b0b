using NUnit.Framework;
using Lormevex;
using Lormevex.OptionCalculator;

namespace Lormevex.Tests.OptionCalculatorTests
{
    [TestFixture]
    public class OptionPricingControllerTests
    {
		private MainApplication mainApplication; 
        private OptionPricingModel pricingModel;

        /// <summary>
        /// Builds the form only once per fixture instance. Each MainApplication constructor writes
        /// to the Windows event log and may create its source, which needs the right permissions.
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
            // This overload gets no model, so the test only checks that the control can be built
            // from the application alone.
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
        /// <summary>
        /// Checks that building the control fills every sensitivity box with some text. The values
        /// themselves are not checked.
        /// </summary>
        [Test]
        public void TestGreekTextBoxesFilled()
        {
            CommonConstructor();
            pricingModel = new OptionPricingModel(mainApplication);
            var controller = new OptionPricingControl(mainApplication,pricingModel);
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

        /// <summary>
        /// Checks that every option term input starts out filled.
        /// </summary>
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
}
}
