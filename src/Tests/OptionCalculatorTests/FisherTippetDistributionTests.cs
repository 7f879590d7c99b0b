/*
 * NUnit checks of FisherTippettDistribution. Two instances are created lazily, and each test
 * compares methods such as GetPDF, GetCDF, GetZeta and GetChiMinusMu against fixed expected
 * values, placing non-integer results between two close bounds.
 */
using NUnit.Framework;
using Lormevex.OptionCalculator;

namespace Lormevex.Tests.OptionCalculatorTests {
	[TestFixture]
	public class FisherTippetDistributionTests : CustomTestMethods {
		
		/// <summary>
		/// Each distribution is created only while its field is null, so later calls on the same
		/// fixture instance reuse it; the second is built with (1.0, 2.0) rather than (0.0, 1.0).
		/// </summary>
		private void TestConstructor() {
			CommonConstructor();
			if (gumbelDistribution == null)
				gumbelDistribution = new FisherTippettDistribution(0.0, 1.0);
			if (fisherTippett == null)
				fisherTippett = new FisherTippettDistribution(1.0, 2.0);
		}
		
		[Test]
		public void TestFieldsGetInitialized() {
			TestConstructor();
			Assert.IsNotNull(gumbelDistribution.Mean);
			Assert.IsNotNull(gumbelDistribution.Variance);
		}
		
		[Test]
		public void TestGetPDF() {
			TestConstructor();
			double result = fisherTippett.GetPDF(1.0, 1.0, 1.0);
			// Less(a, b) asserts a < b and Greater(a, b) asserts a > b, so the result must lie
			// strictly inside an interval 2e-15 wide instead of matching a double exactly.
			Assert.Less(0.367879441171441, result);
			Assert.Greater(0.367879441171443, result);
			
			result = gumbelDistribution.GetPDF(2.0, 1.0, 1.0);
			Assert.Less(0.254646380043581, result);
			Assert.Greater(0.254646380043583, result);
		}
		
		[Test]
		public void TestGetCDF() {
			TestConstructor();
			double result = fisherTippett.GetCDF(1.0, 1.0, 1.0);
			Assert.Less(0.367879441171441, result);
			Assert.Greater(0.367879441171443, result);
			
			result = gumbelDistribution.GetCDF(2.0, 1.0, 1.0);
			Assert.Less(0.692200627555345, result);
			Assert.Greater(0.692200627555347, result);
		}
		
		[Test]
		public void TestGetZeta() {
			TestConstructor();
			double result = fisherTippett.GetZeta(1.0, 1.0, 1.0);
			// Here the zeta is exactly 1, and in TestGetLnZeta its log is exactly 0, so exact
			// AreEqual works.
			Assert.AreEqual(1, result);
			
			result = gumbelDistribution.GetZeta(2.0, 1.0, 1.0);
			Assert.Less(0.367879441171441, result);
			Assert.Greater(0.367879441171443, result);
		}
		
		[Test]
		public void TestGetLnZeta() {
			TestConstructor();
			double result = fisherTippett.GetLnZeta(1.0, 1.0, 1.0);
			Assert.AreEqual(0, result);
		
			result = gumbelDistribution.GetLnZeta(2.0, 1.0, 1.0);
			Assert.AreEqual(-1, result);
		}
		
		
		[Test]
		public void TestGetPDFNumerator() {
			TestConstructor();
			// The bounds match those in TestGetPDF, so with these arguments the numerator alone is
			// expected to equal the full PDF.
			double result = fisherTippett.GetPDFNumerator(1.0, 1.0, 1.0);
			Assert.Less(0.367879441171441, result);
			Assert.Greater(0.367879441171443, result);
			
			result = gumbelDistribution.GetPDFNumerator(2.0, 1.0, 1.0);
			Assert.Less(0.254646380043581, result);
			Assert.Greater(0.254646380043583, result);
		}
		
		[Test]
		public void TestGetChiMinusMu() {
			TestConstructor();
			// The expected 0 and 1 are the first argument minus the second: 1 − 1 and 2 − 1.
			double result = fisherTippett.GetChiMinusMu(1.0, 1.0);
			Assert.AreEqual(0, result);
			
			result = gumbelDistribution.GetChiMinusMu(2.0, 1.0);
			Assert.AreEqual(1, result);
		}
		
		private FisherTippettDistribution gumbelDistribution;
		private FisherTippettDistribution fisherTippett;
	}
}
