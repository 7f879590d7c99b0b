using NUnit.Framework;

namespace Lormevex.Tests.OptionCalculatorTests {
	/// <summary>
	/// Each test builds a fresh MainApplication and only checks that construction fills the named
	/// member.
	/// </summary>
	[TestFixture]
	public class MainApplicationTests {
		
		[Test]
		public void TestNewMainApp() {
			mainApplication = new MainApplication();
			Assert.IsNotNull(mainApplication);
		}
		
		[Test]
		public void TestInitEventLog() {
			mainApplication = new MainApplication();
			Assert.IsNotNull(mainApplication.MainEventLog);
		}
		
		[Test]
		public void TestInitPricingController() {
			mainApplication = new MainApplication();
			Assert.IsNotNull(mainApplication.PricingController);
		}
		
		[Test]
		public void TestInitPricingModel() {
			mainApplication = new MainApplication();
			Assert.IsNotNull(mainApplication.PricingModel);
		}
		
		private MainApplication mainApplication;
	}
}
