/*
 * Pins the BlackScholesAlgorithm pricer to hand-worked values. The checks run from small formula
 * pieces, such as ratios, logs, volatility terms and discount factors, up to d1, d2 and call
 * prices. They cover the European flavor and two American flavors: a continuous dividend yield and
 * discrete proportional dividends. Each test first calls TestConstructor, which builds the objects
 * only while the fields are null. NUnit by default shares one fixture instance across a class's
 * tests, so Flavor and the dividend settings carry over, and tests that depend on them set them
 * right before computing.
 */
using NUnit.Framework;
using Lormevex.OptionCalculator;
namespace Lormevex.Tests.OptionCalculatorTests
{
    [TestFixture]
    public class BlackScholesAlgorithmTests : CustomTestMethods
    {
        /// <summary>
        /// Handed to the algorithm's constructor and built with arguments 0 and 1. The
        /// distribution-based expectations below, such as 10·N(−0.669847) ≈ 2.5148, match the
        /// standard normal cumulative distribution function.
        /// </summary>
        private NormalDistribution normalDistribution;
        /// <summary>
        /// Shared by every test in the instance: created once in TestConstructor, then mutated by
        /// tests and helpers. Its properties therefore reflect whatever the last test set, unless a
        /// test resets them.
        /// </summary>
        private BlackScholesAlgorithm blackScholesAlgorithm;

        #region set-up methods

        /// <summary>
        /// Set-up helper with no [SetUp] attribute, so it runs only where a test calls it, always
        /// as its first step. Because of the null checks, the algorithm is constructed and its
        /// defaults assigned only on the first call. Later calls keep whatever earlier tests
        /// changed. CommonConstructor comes from the CustomTestMethods base class.
        /// </summary>
        private void TestConstructor()
        {
            CommonConstructor();

            // The distribution must exist before the algorithm is built, since it is passed to the
            // algorithm's constructor.
            if (normalDistribution == null)
            {
                normalDistribution = new NormalDistribution(
                    0,
                    1);
            }

            if (blackScholesAlgorithm == null)
            {
                blackScholesAlgorithm = new BlackScholesAlgorithm(normalDistribution);

                // Defaults applied only at creation: European flavor, four dividends a year at 1%
                // each, and a 3% yield. Tests that rely on dividend inputs overwrite these through
                // the SetParametersTestCase helpers.
                blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.European; 
                blackScholesAlgorithm.DividendFrequency = 4;
                blackScholesAlgorithm.DividendProportion = 0.01;
                blackScholesAlgorithm.DividendYield = 0.03;
            }
        }

        /// <summary>
        /// Discrete case F sets twelve dividends a year at proportion 0, so the per-payment factor
        /// (1 − p) becomes 1. The expected forward and ratio values then equal zero-yield case C,
        /// for example forward 5·e^0.15 ≈ 5.809171.
        /// </summary>
        private void SetParametersTestCaseF()
        {
            blackScholesAlgorithm.DividendFrequency = 12;
            blackScholesAlgorithm.DividendProportion = 0;
        }

        /// <summary>
        /// Discrete case E sets four dividends a year at 1%, the same as the creation defaults.
        /// Over 7 years this gives 28 payments and a factor 0.99^28 ≈ 0.754717.
        /// </summary>
        private void SetParametersTestCaseE()
        {
            blackScholesAlgorithm.DividendFrequency = 4;
            blackScholesAlgorithm.DividendProportion = 0.01;
        }

        /// <summary>
        /// Discrete case D sets twelve dividends a year at 1%. Over 3 years that is 36 payments
        /// with factor 0.99^36 ≈ 0.696413, so stock 5 at rate 0.05 has forward 5·e^0.15·0.696413 ≈
        /// 4.045584. DividendYield is left as the previous case set it.
        /// </summary>
        private void SetParametersTestCaseD()
        {
            blackScholesAlgorithm.DividendFrequency = 12;
            blackScholesAlgorithm.DividendProportion = 0.01;
        }

        /// <summary>
        /// Continuous case C sets zero yield, so the growth exponent (r − q)T reduces to rT: 0.05·3
        /// = 0.15 with the three-year inputs.
        /// </summary>
        private void SetParametersTestCaseC()
        {
            blackScholesAlgorithm.DividendYield = 0;
        }

        /// <summary>
        /// Continuous case B sets a 3% yield and is used with the seven-year inputs, giving the
        /// exponent (0.05 − 0.03)·7 = 0.14.
        /// </summary>
        private void SetParametersTestCaseB()
        {
            blackScholesAlgorithm.DividendYield = 0.03;
        }

        /// <summary>
        /// Continuous case A sets a 2% yield and is used with the three-year inputs, giving the
        /// exponent (0.05 − 0.02)·3 = 0.09 and forward 5·e^0.09 ≈ 5.470871.
        /// </summary>
        private void SetParametersTestCaseA()
        {
            blackScholesAlgorithm.DividendYield = 0.02;
        }

        /// <summary>
        /// Calls Clear first so no input from an earlier test survives. It then loads the reference
        /// inputs used throughout the file: stock 5, strike 8, volatility 0.02, three years and a
        /// 5% rate. Flavor and the dividend settings are not touched here.
        /// </summary>
        private void AssignVariablesToAlgorithm()
        {
            blackScholesAlgorithm.Clear();
            blackScholesAlgorithm.StockPrice = 5;
            blackScholesAlgorithm.StrikePrice = 8;
            blackScholesAlgorithm.Volatility = 0.02;
            blackScholesAlgorithm.YearsToExpiry = 3;
            blackScholesAlgorithm.RiskFreeRate = 0.05;
        }
        #endregion

        #region test methods

        /// <summary>
        /// Each of the five pricing properties must read back exactly as assigned. AreEqual on
        /// doubles has no tolerance here, so any rounding or derived adjustment in a setter would
        /// fail.
        /// </summary>
        [Test]
        public void TestAssignedFieldsRemainConsistent()
        {
            this.TestConstructor();
            this.AssignVariablesToAlgorithm();

            Assert.AreEqual(5, blackScholesAlgorithm.StockPrice);
            Assert.AreEqual(8, blackScholesAlgorithm.StrikePrice);
            Assert.AreEqual(0.02, blackScholesAlgorithm.Volatility);
            Assert.AreEqual(3, blackScholesAlgorithm.YearsToExpiry);
            Assert.AreEqual(0.05, blackScholesAlgorithm.RiskFreeRate);
        }

        /// <summary>
        /// Loads the reference inputs and then clears them. All five pricing inputs are expected to
        /// read back as exactly 0 afterwards.
        /// </summary>
        [Test]
        public void TestClearVariables()
        {
            this.TestConstructor();
            this.AssignVariablesToAlgorithm();
            // This second Clear runs after the values were set. The Clear inside
            // AssignVariablesToAlgorithm ran before them.
            blackScholesAlgorithm.Clear();

            Assert.AreEqual(0, blackScholesAlgorithm.RiskFreeRate);
            Assert.AreEqual(0, blackScholesAlgorithm.StockPrice);
            Assert.AreEqual(0, blackScholesAlgorithm.StrikePrice);
            Assert.AreEqual(0, blackScholesAlgorithm.Volatility);
            Assert.AreEqual(0, blackScholesAlgorithm.YearsToExpiry);
        }

        /// <summary>
        /// Has no assertion of its own. It passes as long as TestConstructor, including
        /// CommonConstructor and the algorithm's constructor, completes without throwing.
        /// </summary>
        [Test]
        public void TestDependentParametersNotNull()
        {
            this.TestConstructor();
        }
        #endregion

        #region BlackScholes Algorithm test methods
        /// <summary>
        /// S/K for the reference inputs: 5/8 = 0.625 and 7/10 = 0.7. The repeated (7, 10) call must
        /// still give 0.7, so the result may not depend on earlier calls.
        /// </summary>
        [Test]
        public void TestSKRatio()
        {
            this.TestConstructor();

            double SKRatio = blackScholesAlgorithm.GetSKRatio(5, 8);
            Assert.AreEqual(0.625, SKRatio);

            double SKRatioTwo = blackScholesAlgorithm.GetSKRatio(7, 10);
            Assert.AreEqual(0.7, SKRatioTwo);

            double SKRatioThree = blackScholesAlgorithm.GetSKRatio(7, 10);
            Assert.AreEqual(0.7, SKRatioThree);
        }

        /// <summary>
        /// ln(S/K): ln 0.625 ≈ −0.4700036292457 and ln 0.7 ≈ −0.3566749439387, each held inside a
        /// window about 2e-15 wide.
        /// </summary>
        [Test]
        public void TestLnSK()
        {
            this.TestConstructor();

            double LnSKTerm = blackScholesAlgorithm.GetLnSK(5, 8);
            Assert.Less(-0.470003629245737, LnSKTerm);
            Assert.Greater(-0.470003629245735, LnSKTerm);
            // Round trip: raising e to the returned value must give back exactly 0.625. That holds
            // only for the natural log, not for a base-10 one.
            Assert.AreEqual(0.625, System.Math.Pow(2.718281828459045, LnSKTerm));
            
            double LnSKTermTwo = blackScholesAlgorithm.GetLnSK(7, 10);
            Assert.Less(-0.356674943938733, LnSKTermTwo);
            Assert.Greater(-0.356674943938731, LnSKTermTwo);

            double LnSKTermThree = blackScholesAlgorithm.GetLnSK(7, 10);
            Assert.Less(-0.356674943938733, LnSKTermThree);
            Assert.Greater(-0.356674943938731, LnSKTermThree);
        }

        /// <summary>
        /// σ²/2: 0.02²/2 = 0.0002 and 0.3²/2 = 0.045, both compared exactly. A zero volatility must
        /// give exactly 0.
        /// </summary>
        [Test]
        public void TestSigSquaredDivTwo()
        {
            this.TestConstructor();

            double Value = blackScholesAlgorithm.GetSigSquaredDivTwo(0.02);
            Assert.AreEqual(0.0002, Value);

            double ValueTwo = blackScholesAlgorithm.GetSigSquaredDivTwo(0.3);
            Assert.AreEqual(0.045, ValueTwo);

            double ValueThree = blackScholesAlgorithm.GetSigSquaredDivTwo(0);
            Assert.AreEqual(0, ValueThree);
        }

        /// <summary>
        /// r + σ²/2: 0.05 + 0.0002 = 0.0502 and 0.05 + 0.045 = 0.095. With σ = 0 only the rate 0.05
        /// remains.
        /// </summary>
        [Test]
        public void TestRatePlusAdjustedVolatility()
        {
            this.TestConstructor();

            double Value = blackScholesAlgorithm.GetRatePlusAdjustedVolatility(0.05, 0.02);
            Assert.AreEqual(0.0502, Value);

            double ValueTwo = blackScholesAlgorithm.GetRatePlusAdjustedVolatility(0.05, 0.3);
            Assert.AreEqual(0.095, ValueTwo);

            double ValueThree = blackScholesAlgorithm.GetRatePlusAdjustedVolatility(0.05, 0);
            Assert.AreEqual(0.05, ValueThree);
        }

        /// <summary>
        /// r − σ²/2, bracketed rather than compared exactly: 0.05 − 0.0002 = 0.0498 and 0.05 −
        /// 0.045 = 0.005. Binary subtraction can land a hair off these decimals.
        /// </summary>
        [Test]
        public void TestRateMinusAdjustedVolatility()
        {
            this.TestConstructor();

            double Value = blackScholesAlgorithm.GetRateMinusAdjustedVolatility(0.05, 0.02);
            Assert.Less(0.049799999999999, Value);
            Assert.Greater(0.0498000000001, Value);

            double ValueTwo = blackScholesAlgorithm.GetRateMinusAdjustedVolatility(0.05, 0.3);
            Assert.Less(0.004999999999, ValueTwo);
            Assert.Greater(0.0050000000001, ValueTwo);

            double ValueThree = blackScholesAlgorithm.GetRateMinusAdjustedVolatility(0.05, 0);
            Assert.Less(0.0499999999999, ValueThree);
            Assert.Greater(0.0500000000001, ValueThree);
        }

        /// <summary>
        /// σ√T, the shared denominator of d1 and d2: 0.02·√3 ≈ 0.034641016 and 0.3·√7 ≈
        /// 0.793725393.
        /// </summary>
        [Test]
        public void TestDenominator()
        {
            this.TestConstructor();

            double Denom = blackScholesAlgorithm.GetDenominator(0.02, 3);
            Assert.Less(0.03464101615137, Denom);
            Assert.Greater(0.03464101615139, Denom);

            double DenomTwo = blackScholesAlgorithm.GetDenominator(0.3, 7);
            Assert.Less(0.793725393319377, DenomTwo);
            Assert.Greater(0.793725393319378, DenomTwo);
        }

        /// <summary>
        /// (r + σ²/2)·T: 0.0502·3 = 0.1506 and 0.095·7 = 0.665, both expected exactly.
        /// </summary>
        [Test]
        public void TestTimeCombinedVolatileRate()
        {
            this.TestConstructor();

            double Term = blackScholesAlgorithm.GetTimeCombinedVolatileRate(0.05, 0.02, 3);
            Assert.AreEqual(0.1506, Term);

            double TermTwo = blackScholesAlgorithm.GetTimeCombinedVolatileRate(0.05, 0.3, 7);
            Assert.AreEqual(0.665, TermTwo);
        }

        /// <summary>
        /// (r − σ²/2)·T: 0.0498·3 = 0.1494 exactly, and 0.005·7 = 0.035 within a bracket.
        /// </summary>
        [Test]
        public void TestTimeVolatileRateDifference()
        {
            this.TestConstructor();

            double Term = blackScholesAlgorithm.GetTimeVolatileRateDifference(0.05, 0.02, 3);
            Assert.AreEqual(0.1494, Term);

            double TermTwo = blackScholesAlgorithm.GetTimeVolatileRateDifference(0.05, 0.3, 7);
            Assert.Less(0.0349999999999, TermTwo);
            Assert.Greater(0.035000000001, TermTwo);
        }

        /// <summary>
        /// ln(S/K) + (r + σ²/2)T, built from the two earlier pieces with arguments stock, strike,
        /// years, rate, volatility. −0.470003629 + 0.1506 = −0.319403629, and −0.356674944 + 0.665
        /// = 0.308325056.
        /// </summary>
        [Test]
        public void TestD1Numerator()
        {
            this.TestConstructor();

            double NumeratorOne = blackScholesAlgorithm.GetD1Numerator(5, 8, 3, 0.05, 0.02);
            Assert.Less(-0.319403629245737, NumeratorOne);
            Assert.Greater(-0.319403629245735, NumeratorOne);

            double NumeratorTwo = blackScholesAlgorithm.GetD1Numerator(7, 10, 7, 0.05, 0.3);
            Assert.Less(0.308325056061267, NumeratorTwo);
            Assert.Greater(0.308325056061269, NumeratorTwo);
        }

        /// <summary>
        /// ln(S/K) + (r − σ²/2)T: −0.470003629 + 0.1494 = −0.320603629, and −0.356674944 + 0.035 =
        /// −0.321674944.
        /// </summary>
        [Test]
        public void TestD2Numerator()
        {
            this.TestConstructor();

            double NumeratorOne = blackScholesAlgorithm.GetD2Numerator(5, 8, 3, 0.05, 0.02);
            Assert.Less(-0.320603629245737, NumeratorOne);
            Assert.Greater(-0.320603629245735, NumeratorOne);

            double NumeratorTwo = blackScholesAlgorithm.GetD2Numerator(7, 10, 7, 0.05, 0.3);
            Assert.Less(-0.321674943938733, NumeratorTwo);
            Assert.Greater(-0.321674943938731, NumeratorTwo);
        }

        /// <summary>
        /// Checks the identity d2 = d1 − σ√T, here about −9.220389 − 0.034641 = −9.255030. AreEqual
        /// without a tolerance demands that GetD2 and the subtraction produce the identical double
        /// for the reference inputs.
        /// </summary>
        [Test]
        public void TestD2EquivalentD1MinusDenominator()
        {
            this.TestConstructor();

            double Denominator = blackScholesAlgorithm.GetD1(5, 8, 3, 0.05, 0.02) - blackScholesAlgorithm.GetDenominator(0.02, 3);
            double D2 = blackScholesAlgorithm.GetD2(5, 8, 3, 0.05, 0.02);
            Assert.AreEqual(D2, Denominator);

            double DenominatorTwo = blackScholesAlgorithm.GetD1(5, 8, 3, 0.05, 0.02) - blackScholesAlgorithm.GetDenominator(0.02, 3);
            double D2Two = blackScholesAlgorithm.GetD2(5, 8, 3, 0.05, 0.02);
            Assert.AreEqual(D2Two, DenominatorTwo);
        }

        /// <summary>
        /// d1 = numerator / σ√T: −0.319403629 / 0.034641016 ≈ −9.2203886 and 0.308325056 /
        /// 0.793725393 ≈ 0.3884531.
        /// </summary>
        [Test]
        public void TestCalculatesD1Correctly()
        {
            this.TestConstructor();

            double DOne = blackScholesAlgorithm.GetD1(5, 8, 3, 0.05, 0.02);
            Assert.Less(-9.22038856626, DOne);
            Assert.Greater(-9.22038856624, DOne);

            double DTwo = blackScholesAlgorithm.GetD1(7, 10, 7, 0.05, 0.3);
            Assert.Less(0.388453057765791, DTwo);
            Assert.Greater(0.388453057765793, DTwo);
        }

        /// <summary>
        /// d2 = −0.320603629 / 0.034641016 ≈ −9.2550296 and −0.321674944 / 0.793725393 ≈
        /// −0.4052723. The second value also equals 0.3884531 − 0.7937254.
        /// </summary>
        [Test]
        public void TestCalculatesD2Correctly()
        {
            this.TestConstructor();

            double DOne = blackScholesAlgorithm.GetD2(5, 8, 3, 0.05, 0.02);
            Assert.Less(-9.25502958241, DOne);
            Assert.Greater(-9.255029582408, DOne);

            double DTwo = blackScholesAlgorithm.GetD2(7, 10, 7, 0.05, 0.3);
            Assert.Less(-0.405272335553586, DTwo);
            Assert.Greater(-0.405272335553584, DTwo);
        }

        /// <summary>
        /// Stock times the distribution value at the reference d1 −9.22038856625. The normal tail
        /// that deep is of order 1e-20, so 5 times it must be positive yet below 1e-19. A result
        /// that underflows to 0 fails the Less(0, …) check.
        /// </summary>
        [Test]
        public void TestStockDistrubution()
        {
            this.TestConstructor();

            double Value = blackScholesAlgorithm.GetStockDistribution(5, -9.22038856625);
            Assert.Greater(0.0000000000000000001, Value);
            Assert.Less(0, Value);

            double Values = blackScholesAlgorithm.GetStockDistribution(5, -9.22038856625);
            Assert.Greater(0.0000000000000000001, Values);
            Assert.Less(0, Values);
        }

        /// <summary>
        /// Strike 8 times the tail at the reference d2 ≈ −9.255. Again the value is tiny, and it
        /// must be strictly between 0 and 1e-19.
        /// </summary>
        [Test]
        public void TestStrikeDistrubution()
        {
            this.TestConstructor();

            double Value = blackScholesAlgorithm.GetStrikeDistribution(8, -9.255029582409177);
            Assert.Greater(0.0000000000000000001, Value);
            Assert.Less(0, Value);

            double Values = blackScholesAlgorithm.GetStrikeDistribution(8, -9.255029582409177);
            Assert.Greater(0.0000000000000000001, Values);
            Assert.Less(0, Values);
        }

        /// <summary>
        /// −rT, the exponent of the discount factor: −0.05·3 = −0.15 and −0.05·7 = −0.35. The
        /// repeated (0.05, 3) call must give the same bracketed value.
        /// </summary>
        [Test]
        public void TestDiscountExpPower()
        {
            this.TestConstructor();

            double Value = blackScholesAlgorithm.GetDiscountExpPower(0.05, 3);
            Assert.Less(-0.150000000001, Value);
            Assert.Greater(-0.149999999999, Value);

            double Values = blackScholesAlgorithm.GetDiscountExpPower(0.05, 3);
            Assert.Less(-0.150000000001, Values);
            Assert.Greater(-0.149999999999, Values);

            double ValueC = blackScholesAlgorithm.GetDiscountExpPower(0.05, 7);
            Assert.Less(-0.350000000001, ValueC);
            Assert.Greater(-0.349999999999, ValueC);
        }

        /// <summary>
        /// e^(−rT): e^−0.15 ≈ 0.860707976 and e^−0.35 ≈ 0.704688090. Here Greater carries the upper
        /// bound and Less the lower one.
        /// </summary>
        [Test]
        public void TestDiscountFactor()
        {
            this.TestConstructor();

            double Value = blackScholesAlgorithm.GetDiscountFactor(0.05, 3);
            Assert.Greater(0.860707976425059, Value);
            Assert.Less(0.860707976425057, Value);

            double Values = blackScholesAlgorithm.GetDiscountFactor(0.05, 3);
            Assert.Greater(0.860707976425059, Values);
            Assert.Less(0.860707976425057, Values);

            double ValueC = blackScholesAlgorithm.GetDiscountFactor(0.05, 7);
            Assert.Greater(0.7046880897187136, ValueC);
            Assert.Less(0.7046880897187133, ValueC);
        }

        /// <summary>
        /// Strike times the discount factor: 10 · 0.7046880897 ≈ 7.046880897.
        /// </summary>
        [Test]
        public void TestDiscountedExercisePrice()
        {
            this.TestConstructor();

            double Value = blackScholesAlgorithm.GetDiscountedExercisePrice(10, 0.05, 7);
            Assert.Greater(7.046880897187135, Value);
            Assert.Less(7.046880897187133, Value);
        }

        /// <summary>
        /// For these inputs the expected value is stock minus discounted strike: 7 − 7.046880897 =
        /// −0.046880897. The result stays negative, so no floor at zero is applied for this case.
        /// </summary>
        [Test]
        public void TestMinimumValue()
        {
            this.TestConstructor();

            double Value = blackScholesAlgorithm.GetMinimumValue(7, 10, 0.05, 7, 0);
            Assert.Greater(-0.046880897187133, Value);
            Assert.Less(-0.046880897187135, Value);
        }

        /// <summary>
        /// Strike, discount factor and distribution combined: 8 · 0.8607 times a tail near 1e-20
        /// must stay positive and below 1e-19.
        /// </summary>
        [Test]
        public void TestDiscountedStrikeDistribution()
        {
            this.TestConstructor();

            double Value = blackScholesAlgorithm.GetDiscountedStrikeDistribution(8, -9.255029582409177, 0.05, 3);
            Assert.Greater(0.0000000000000000001, Value);
            Assert.Less(0, Value);

            double Values = blackScholesAlgorithm.GetDiscountedStrikeDistribution(8, -9.255029582409177, 0.05, 3);
            Assert.Greater(0.0000000000000000001, Values);
            Assert.Less(0, Values);
        }

        /// <summary>
        /// European call from arguments stock, strike, d1, d2, rate, years, using the reference d1
        /// and d2. For these, both distribution terms tested above are of order 1e-20. The price
        /// must still come out positive and below 1e-19, and the same inputs give the same bracket
        /// on each of the three calls.
        /// </summary>
        [Test]
        public void TestCallPrice()
        {
            this.TestConstructor();

            double ValueOne = blackScholesAlgorithm.GetCallPrice
                (5, 8, -9.22038856625, -9.255029582409177, 0.05, 3);
            Assert.Greater(0.0000000000000000001, ValueOne);
            Assert.Less(0, ValueOne);

            double ValueTwo = blackScholesAlgorithm.GetCallPrice
                (5, 8, -9.22038856625, -9.255029582409177, 0.05, 3);
            Assert.Greater(0.0000000000000000001, ValueTwo);
            Assert.Less(0, ValueTwo);

            double ValueThree = blackScholesAlgorithm.GetCallPrice
                (5, 8, -9.22038856625, -9.255029582409177, 0.05, 3);
            Assert.Greater(0.0000000000000000001, ValueThree);
            Assert.Less(0, ValueThree);
        }

        /// <summary>
        /// (r − q)T, the exponent of the continuous-yield growth factor: (0.05 − 0.02)·3 = 0.09,
        /// and (0.05 − 0.03)·7 = 0.14. With no yield it is 0.05·3 = 0.15.
        /// </summary>
        [Test]
        public void TestGetContinuousYieldExpPower()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;

            double ValueA = blackScholesAlgorithm.GetContinuousYieldExpPower(0.05, 0.02, 3);
            Assert.Greater(0.09000000000001, ValueA);
            Assert.Less(0.089999999999999, ValueA);

            double ValueB = blackScholesAlgorithm.GetContinuousYieldExpPower(0.05, 0.03, 7);
            Assert.Greater(0.14000000000001, ValueB);
            Assert.Less(0.139999999999999, ValueB);

            double ValueC = blackScholesAlgorithm.GetContinuousYieldExpPower(0.05, 0, 3);
            Assert.Greater(0.15000000000001, ValueC);
            Assert.Less(0.149999999999999, ValueC);
        }

        /// <summary>
        /// e^((r − q)T): e^0.09 ≈ 1.094174, e^0.14 ≈ 1.150274 and e^0.15 ≈ 1.161834.
        /// </summary>
        [Test]
        public void TestGetContinuousYieldExp()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;

            double ValueA = blackScholesAlgorithm.GetContinuousYieldExp(0.05, 0.02, 3);
            Assert.Greater(1.09417428370522, ValueA);
            Assert.Less(1.0941742837052, ValueA);

            double ValueB = blackScholesAlgorithm.GetContinuousYieldExp(0.05, 0.03, 7);
            Assert.Greater(1.150273798857228, ValueB);
            Assert.Less(1.150273798857226, ValueB);

            double ValueC = blackScholesAlgorithm.GetContinuousYieldExp(0.05, 0, 3);
            Assert.Greater(1.161834242728284, ValueC);
            Assert.Less(1.161834242728282, ValueC);
        }

        /// <summary>
        /// GetForwardPrice takes only stock, years and rate, so the dividend inputs come from the
        /// properties and the formula from Flavor. Continuous cases A–C expect S·e^((r − q)T).
        /// Discrete cases D–F expect S·e^(rT)·(1 − p)^(nT). The same numbers are expected from the
        /// dedicated continuous and discrete methods tested next.
        /// </summary>
        [Test]
        public void TestGetForwardPrice()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;
            this.SetParametersTestCaseA();

            // 5·e^0.09 ≈ 5.470871.
            double ValueA = blackScholesAlgorithm.GetForwardPrice(5, 3, 0.05);
            Assert.Greater(5.47087141852606, ValueA);
            Assert.Less(5.47087141852604, ValueA);

            this.SetParametersTestCaseB();

            // 7·e^0.14 ≈ 8.051917.
            double ValueB = blackScholesAlgorithm.GetForwardPrice(7, 7, 0.05);
            Assert.Greater(8.0519165920006, ValueB);
            Assert.Less(8.05191659200058, ValueB);

            this.SetParametersTestCaseC();

            double ValueC = blackScholesAlgorithm.GetForwardPrice(5, 3, 0.05);
            Assert.Greater(5.809171213641416, ValueC);
            Assert.Less(5.809171213641414, ValueC);

            // Switching flavor leaves DividendYield at 0 from case C. The discrete results below
            // depend only on frequency and proportion.
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;
            this.SetParametersTestCaseD();

            // 5·e^0.15·0.99^36 = 5.809171·0.696413 ≈ 4.045584.
            double ValueD = blackScholesAlgorithm.GetForwardPrice(5, 3, 0.05);
            Assert.Greater(4.04558361909297, ValueD);
            Assert.Less(4.04558361909295, ValueD);

            this.SetParametersTestCaseE();

            // 7·e^0.35·0.99^28 = 9.933473·0.754717 ≈ 7.496984.
            double ValueE = blackScholesAlgorithm.GetForwardPrice(7, 7, 0.05);
            Assert.Greater(7.49698354137677, ValueE);
            Assert.Less(7.49698354137675, ValueE);

            this.SetParametersTestCaseF();

            // Proportion 0 leaves 5·e^0.15 ≈ 5.809171, the same value as continuous case C.
            double ValueF = blackScholesAlgorithm.GetForwardPrice(5, 3, 0.05);
            Assert.Greater(5.80917121364142, ValueF);
            Assert.Less(5.8091712136414, ValueF);
        }
        
        /// <summary>
        /// Same three expectations as continuous cases A–C. The yield is passed as the fourth
        /// argument (stock, years, rate, yield) instead of being read from DividendYield.
        /// </summary>
        [Test]
        public void TestGetContinuousYieldForwardPrice()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;

            double ValueA = blackScholesAlgorithm.GetContinuousYieldForwardPrice(5, 3, 0.05, 0.02);
            Assert.Greater(5.47087141852606, ValueA);
            Assert.Less(5.47087141852604, ValueA);

            double ValueB = blackScholesAlgorithm.GetContinuousYieldForwardPrice(7, 7, 0.05, 0.03);
            Assert.Greater(8.0519165920006, ValueB);
            Assert.Less(8.05191659200058, ValueB);

            double ValueC = blackScholesAlgorithm.GetContinuousYieldForwardPrice(5, 3, 0.05, 0);
            Assert.Greater(5.809171213641416, ValueC);
            Assert.Less(5.809171213641414, ValueC);
        }
        
        /// <summary>
        /// Discrete forward with arguments stock, years, rate, frequency, proportion. The three
        /// values equal cases D, E and F of the flavor-driven forward test.
        /// </summary>
        [Test]
        public void TestGetDiscreteProportionalForwardPrice()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;

            double ValueA = blackScholesAlgorithm.GetDiscreteProportionalForwardPrice(5, 3, 0.05, 12, 0.01);
            Assert.Greater(4.04558361909297, ValueA);
            Assert.Less(4.04558361909295, ValueA);

            double ValueB = blackScholesAlgorithm.GetDiscreteProportionalForwardPrice(7, 7, 0.05, 4, 0.01);
            Assert.Greater(7.49698354137677, ValueB);
            Assert.Less(7.49698354137675, ValueB);

            double ValueC = blackScholesAlgorithm.GetDiscreteProportionalForwardPrice(5, 3, 0.05, 12, 0);
            Assert.Greater(5.80917121364142, ValueC);
            Assert.Less(5.8091712136414, ValueC);
        }

        /// <summary>
        /// F/K using the flavor-dependent forward: 5.470871/8 ≈ 0.683859, 8.051917/10 ≈ 0.805192
        /// and 5.809171/8 ≈ 0.726146. In the discrete cases, 4.045584/8 ≈ 0.505698, 7.496984/10 ≈
        /// 0.749698, and case F again gives 0.726146.
        /// </summary>
        [Test]
        public void TestGetFKRatio()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;
            this.SetParametersTestCaseA();

            double ValueA = blackScholesAlgorithm.GetFKRatio(5, 8, 3, 0.05);
            Assert.Greater(0.68385892731576, ValueA);
            Assert.Less(0.68385892731574, ValueA);

            this.SetParametersTestCaseB();

            double ValueB = blackScholesAlgorithm.GetFKRatio(7, 10, 7, 0.05);
            Assert.Greater(0.80519165920006, ValueB);
            Assert.Less(0.80519165920004, ValueB);

            this.SetParametersTestCaseC();

            double ValueC = blackScholesAlgorithm.GetFKRatio(5, 8, 3, 0.05);
            Assert.Greater(0.72614640170518, ValueC);
            Assert.Less(0.72614640170516, ValueC);

            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;
            this.SetParametersTestCaseD();

            double ValueD = blackScholesAlgorithm.GetFKRatio(5, 8, 3, 0.05);
            Assert.Greater(0.50569795238663, ValueD);
            Assert.Less(0.50569795238661, ValueD);

            this.SetParametersTestCaseE();

            double ValueE = blackScholesAlgorithm.GetFKRatio(7, 10, 7, 0.05);
            Assert.Greater(0.74969835413768, ValueE);
            Assert.Less(0.74969835413766, ValueE);

            this.SetParametersTestCaseF();

            double ValueF = blackScholesAlgorithm.GetFKRatio(5, 8, 3, 0.05);
            Assert.Greater(0.72614640170518, ValueF);
            Assert.Less(0.72614640170516, ValueF);
        }

        /// <summary>
        /// ln(F/K) splits as ln(S/K) plus the growth exponent. Case A: −0.470004 + 0.09 =
        /// −0.380004. Case B: −0.356675 + 0.14 = −0.216675. Cases C and F: −0.470004 + 0.15 =
        /// −0.320004.
        /// </summary>
        [Test]
        public void TestGetLnFKRatio()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;
            this.SetParametersTestCaseA();

            double ValueA = blackScholesAlgorithm.GetLnFKRatio(5, 8, 3, 0.05);
            Assert.Greater(-0.38000362924572, ValueA);
            Assert.Less(-0.38000362924574, ValueA);

            this.SetParametersTestCaseB();

            double ValueB = blackScholesAlgorithm.GetLnFKRatio(7, 10, 7, 0.05);
            Assert.Greater(-0.21667494393872, ValueB);
            Assert.Less(-0.21667494393874, ValueB);

            this.SetParametersTestCaseC();

            double ValueC = blackScholesAlgorithm.GetLnFKRatio(5, 8, 3, 0.05);
            Assert.Greater(-0.32000362924572, ValueC);
            Assert.Less(-0.32000362924574, ValueC);

            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;
            this.SetParametersTestCaseD();

            // Discrete case D also adds ln 0.99^36 ≈ −0.361812: −0.470004 + 0.15 − 0.361812 ≈
            // −0.681816.
            double ValueD = blackScholesAlgorithm.GetLnFKRatio(5, 8, 3, 0.05);
            Assert.Greater(-0.68181571997177, ValueD);
            Assert.Less(-0.68181571997179, ValueD);

            this.SetParametersTestCaseE();

            // Case E: −0.356675 + 0.35 − 0.281409 ≈ −0.288084, where 28·ln 0.99 ≈ −0.281409.
            double ValueE = blackScholesAlgorithm.GetLnFKRatio(7, 10, 7, 0.05);
            Assert.Greater(-0.28808434783676, ValueE);
            Assert.Less(-0.28808434783678, ValueE);

            this.SetParametersTestCaseF();

            double ValueF = blackScholesAlgorithm.GetLnFKRatio(5, 8, 3, 0.05);
            Assert.Greater(-0.32000362924572, ValueF);
            Assert.Less(-0.32000362924574, ValueF);
        }
        
        /// <summary>
        /// Expected to give the same three values as GetSigSquaredDivTwo: 0.0002, 0.045 and exactly
        /// 0.
        /// </summary>
        [Test]
        public void TestGetSigmaSquaredOverTwo()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;

            double Value = blackScholesAlgorithm.GetSigmaSquaredOverTwo(0.02);
            Assert.AreEqual(0.0002, Value);

            double ValueTwo = blackScholesAlgorithm.GetSigmaSquaredOverTwo(0.3);
            Assert.AreEqual(0.045, ValueTwo);

            double ValueThree = blackScholesAlgorithm.GetSigmaSquaredOverTwo(0);
            Assert.AreEqual(0, ValueThree);
        }

        /// <summary>
        /// (σ²/2)·T: 0.0002·3 = 0.0006, bracketed, and 0.045·7 = 0.315 exactly. Zero volatility
        /// gives 0.
        /// </summary>
        [Test]
        public void TestGetVolatilityTimeTerm()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;

            double Value = blackScholesAlgorithm.GetVolatilityTimeTerm(0.02, 3);
            Assert.Greater(0.0006000001, Value);
            Assert.Less(0.0005999999, Value);

            double ValueTwo = blackScholesAlgorithm.GetVolatilityTimeTerm(0.3, 7);
            Assert.AreEqual(0.315, ValueTwo);

            double ValueThree = blackScholesAlgorithm.GetVolatilityTimeTerm(0, 3);
            Assert.AreEqual(0, ValueThree);
        }

        /// <summary>
        /// The negated term: −0.0006 bracketed, −0.315 exactly, and 0 for σ = 0.
        /// </summary>
        [Test]
        public void TestGetNegVolatilityTimeTerm()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;

            double Value = blackScholesAlgorithm.GetNegVolatilityTimeTerm(0.02, 3);
            Assert.Greater(-0.0005999999, Value);
            Assert.Less(-0.0006000001, Value);

            double ValueTwo = blackScholesAlgorithm.GetNegVolatilityTimeTerm(0.3, 7);
            Assert.AreEqual(-0.315, ValueTwo);

            double ValueThree = blackScholesAlgorithm.GetNegVolatilityTimeTerm(0, 7);
            Assert.AreEqual(0, ValueThree);
        }

        /// <summary>
        /// ln(F/K) + (σ²/2)T with arguments stock, strike, rate, yield, years, volatility. The
        /// yield comes from the property the case helper just set. Case A: −0.380004 + 0.0006 =
        /// −0.379404. Case B: −0.216675 + 0.315 = 0.098325.
        /// </summary>
        [Test]
        public void TestGetAmericanD1Numerator()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;
            this.SetParametersTestCaseA();

            double ValueA = blackScholesAlgorithm.GetAmericanD1Numerator(
                5, 8, 0.05, blackScholesAlgorithm.DividendYield, 3, 0.02);
            Assert.Greater(-0.37940362924572, ValueA);
            Assert.Less(-0.37940362924574, ValueA);

            this.SetParametersTestCaseB();

            double ValueB = blackScholesAlgorithm.GetAmericanD1Numerator(
                7, 10, 0.05, blackScholesAlgorithm.DividendYield, 7, 0.3);
            Assert.Greater(+0.0983250560613, ValueB);
            Assert.Less(+0.0983250560611, ValueB);

            this.SetParametersTestCaseC();

            // With σ = 0 the volatility term vanishes and only ln(F/K) = −0.320004 remains.
            double ValueC = blackScholesAlgorithm.GetAmericanD1Numerator(
                5, 8, 0.05, blackScholesAlgorithm.DividendYield, 3, 0);
            Assert.Greater(-0.32000362924572, ValueC);
            Assert.Less(-0.32000362924574, ValueC);

            // With rate, yield and volatility all 0 the forward equals the stock, so the American
            // numerator must equal the European ln(5/8). The two methods take the years in
            // different argument positions.
            double ValueD = blackScholesAlgorithm.GetD1Numerator(5, 8, 3, 0, 0);
            double ValueDD = blackScholesAlgorithm.GetAmericanD1Numerator(5, 8, 0, 0, 3, 0);
            Assert.AreEqual(ValueDD, ValueD);

            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;
            this.SetParametersTestCaseD();

            // Discrete case D, with DividendYield still 0 from case C. The numerator follows the
            // discrete ln(F/K): −0.681816 + 0.0006 = −0.681216.
            double ValueE = blackScholesAlgorithm.GetAmericanD1Numerator(
                5, 8, 0.05, blackScholesAlgorithm.DividendYield, 3, 0.02);
            Assert.Greater(-0.68121571997177, ValueE);
            Assert.Less(-0.68121571997179, ValueE);

            this.SetParametersTestCaseE();

            // Case E: −0.288084 + 0.315 ≈ 0.026916.
            double ValueF = blackScholesAlgorithm.GetAmericanD1Numerator(
                7, 10, 0.05, blackScholesAlgorithm.DividendYield, 7, 0.3);
            Assert.Greater(+0.0269156521633, ValueF);
            Assert.Less(+0.0269156521631, ValueF);

            this.SetParametersTestCaseF();

            // Case F with σ = 0 equals the discrete ln(F/K). With proportion 0 that is −0.320004.
            double ValueG = blackScholesAlgorithm.GetAmericanD1Numerator(
                5, 8, 0.05, blackScholesAlgorithm.DividendYield, 3, 0);
            Assert.Greater(-0.32000362924572, ValueG);
            Assert.Less(-0.32000362924574, ValueG);

            double ValueH = blackScholesAlgorithm.GetD1Numerator(5, 8, 3, 0, 0);
            double ValueHH = blackScholesAlgorithm.GetAmericanD1Numerator(5, 8, 0, 0, 3, 0);
            Assert.AreEqual(ValueHH, ValueH);
        }
        
        /// <summary>
        /// ln(F/K) − (σ²/2)T with the same argument order as the d1 numerator. Case A: −0.380004 −
        /// 0.0006 = −0.380604. Case B: −0.216675 − 0.315 = −0.531675.
        /// </summary>
        [Test]
        public void TestGetAmericanD2Numerator()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;
            this.SetParametersTestCaseA();

            double ValueA = blackScholesAlgorithm.GetAmericanD2Numerator(
                5, 8, 0.05, blackScholesAlgorithm.DividendYield, 3, 0.02);
            Assert.Greater(-0.38060362924572, ValueA);
            Assert.Less(-0.38060362924574, ValueA);

            this.SetParametersTestCaseB();

            double ValueB = blackScholesAlgorithm.GetAmericanD2Numerator(
                7, 10, 0.05, blackScholesAlgorithm.DividendYield, 7, 0.3);
            Assert.Greater(-0.53167494393872, ValueB);
            Assert.Less(-0.53167494393874, ValueB);

            this.SetParametersTestCaseC();

            double ValueC = blackScholesAlgorithm.GetAmericanD2Numerator(
                5, 8, 0.05, blackScholesAlgorithm.DividendYield, 3, 0);
            Assert.Greater(-0.32000362924572, ValueC);
            Assert.Less(-0.32000362924574, ValueC);

            // Zero rate, yield and volatility reduce the American d2 numerator to the European
            // ln(S/K) form.
            double ValueD = blackScholesAlgorithm.GetD2Numerator(5, 8, 3, 0, 0);
            double ValueDD = blackScholesAlgorithm.GetAmericanD2Numerator(5, 8, 0, 0, 3, 0);
            Assert.AreEqual(ValueDD, ValueD);

            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;
            this.SetParametersTestCaseD();

            // Case D: −0.681816 − 0.0006 = −0.682416. Case E below: −0.288084 − 0.315 = −0.603084.
            double ValueE = blackScholesAlgorithm.GetAmericanD2Numerator(
                5, 8, 0.05, blackScholesAlgorithm.DividendYield, 3, 0.02);
            Assert.Greater(-0.68241571997177, ValueE);
            Assert.Less(-0.68241571997179, ValueE);

            this.SetParametersTestCaseE();

            double ValueF = blackScholesAlgorithm.GetAmericanD2Numerator(
                7, 10, 0.05, blackScholesAlgorithm.DividendYield, 7, 0.3);
            Assert.Greater(-0.60308434783676, ValueF);
            Assert.Less(-0.60308434783678, ValueF);

            this.SetParametersTestCaseF();

            double ValueG = blackScholesAlgorithm.GetAmericanD2Numerator(
                5, 8, 0.05, blackScholesAlgorithm.DividendYield, 3, 0);
            Assert.Greater(-0.32000362924572, ValueG);
            Assert.Less(-0.32000362924574, ValueG);

            double ValueH = blackScholesAlgorithm.GetD2Numerator(5, 8, 3, 0, 0);
            double ValueHH = blackScholesAlgorithm.GetAmericanD2Numerator(5, 8, 0, 0, 3, 0);
            Assert.AreEqual(ValueHH, ValueH);
        }
        
        /// <summary>
        /// American d1 is the numerator over σ√T, with arguments stock, strike, years, rate,
        /// volatility, yield. Case A: −0.379404 / 0.034641 ≈ −10.952439. Case B: 0.098325 /
        /// 0.793725 ≈ 0.123878.
        /// </summary>
        [Test]
        public void TestGetAmericanD1()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;
            this.SetParametersTestCaseA();

            double ValueA = blackScholesAlgorithm.GetAmericanD1(
                5, 8, 3, 0.05, 0.02, blackScholesAlgorithm.DividendYield);
            Assert.Greater(-10.95243937381, ValueA);
            Assert.Less(-10.95243937383, ValueA);

            this.SetParametersTestCaseB();

            double ValueB = blackScholesAlgorithm.GetAmericanD1(
                7, 10, 7, 0.05, 0.3, blackScholesAlgorithm.DividendYield);
            Assert.Greater(+0.12387792665934, ValueB);
            Assert.Less(+0.12387792665932, ValueB);

            this.SetParametersTestCaseC();

            // Zero volatility makes the denominator 0. Dividing the negative numerator −0.320004
            // by 0.0 gives negative infinity under IEEE double rules rather than throwing.
            double ValueC = blackScholesAlgorithm.GetAmericanD1(
                5, 8, 3, 0.05, 0, blackScholesAlgorithm.DividendYield);
            Assert.AreEqual(double.NegativeInfinity, ValueC);

            double ValueD = blackScholesAlgorithm.GetD1(5, 8, 3, 0, 0);
            double ValueDD = blackScholesAlgorithm.GetAmericanD1(5, 8, 0, 0, 3, 0);
            Assert.AreEqual(ValueDD, ValueD);

            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;
            this.SetParametersTestCaseD();

            // Case D: −0.681216 / 0.034641 ≈ −19.665004.
            double ValueE = blackScholesAlgorithm.GetAmericanD1(
                5, 8, 3, 0.05, 0.02, blackScholesAlgorithm.DividendYield);
            Assert.Greater(-19.66500396508, ValueE);
            Assert.Less(-19.6650039651, ValueE);

            this.SetParametersTestCaseE();

            // Case E: 0.026916 / 0.793725 ≈ 0.033911.
            double ValueF = blackScholesAlgorithm.GetAmericanD1(
                7, 10, 7, 0.05, 0.3, blackScholesAlgorithm.DividendYield);
            Assert.Greater(+0.0339105342853, ValueF);
            Assert.Less(+0.0339105342851, ValueF);

            this.SetParametersTestCaseF();

            double ValueG = blackScholesAlgorithm.GetAmericanD1(
                5, 8, 0.05, 3, 0, blackScholesAlgorithm.DividendYield);
            Assert.AreEqual(double.NegativeInfinity, ValueG);

            double ValueH = blackScholesAlgorithm.GetD1(5, 8, 3, 0, 0);
            double ValueHH = blackScholesAlgorithm.GetAmericanD1(5, 8, 0, 0, 3, 0);
            Assert.AreEqual(ValueHH, ValueH);
        }
        
        /// <summary>
        /// American d2 = d1 − σ√T. Case A: −10.952439 − 0.034641 ≈ −10.987080. Case B: 0.123878 −
        /// 0.793725 ≈ −0.669847.
        /// </summary>
        [Test]
        public void TestGetAmericanD2()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;
            this.SetParametersTestCaseA();

            double ValueA = blackScholesAlgorithm.GetAmericanD2(
                5, 8, 3, 0.05, 0.02, blackScholesAlgorithm.DividendYield);
            Assert.Greater(-10.987080389977, ValueA);
            Assert.Less(-10.987080389979, ValueA);

            this.SetParametersTestCaseB();

            double ValueB = blackScholesAlgorithm.GetAmericanD2(
                7, 10, 7, 0.05, 0.3, blackScholesAlgorithm.DividendYield);
            Assert.Greater(-0.66984746666003, ValueB);
            Assert.Less(-0.66984746666005, ValueB);

            this.SetParametersTestCaseC();

            // With σ = 0 a negative numerator is again divided by zero, giving negative infinity.
            double ValueC = blackScholesAlgorithm.GetAmericanD2(
                5, 8, 3, 0.05, 0, blackScholesAlgorithm.DividendYield);
            Assert.AreEqual(double.NegativeInfinity, ValueC);

            double ValueD = blackScholesAlgorithm.GetD2(5, 8, 3, 0, 0);
            double ValueDD = blackScholesAlgorithm.GetAmericanD2(5, 8, 0, 0, 3, 0);
            Assert.AreEqual(ValueDD, ValueD);

            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;
            this.SetParametersTestCaseD();

            // Case D: −19.665004 − 0.034641 ≈ −19.699645. Case E below: 0.033911 − 0.793725 ≈
            // −0.759815.
            double ValueE = blackScholesAlgorithm.GetAmericanD2(
                5, 8, 3, 0.05, 0.02, blackScholesAlgorithm.DividendYield);
            Assert.Greater(-19.69964498123, ValueE);
            Assert.Less(-19.69964498125, ValueE);

            this.SetParametersTestCaseE();

            double ValueF = blackScholesAlgorithm.GetAmericanD2(
                7, 10, 7, 0.05, 0.3, blackScholesAlgorithm.DividendYield);
            Assert.Greater(-0.759814859034, ValueF);
            Assert.Less(-0.7598148590342, ValueF);

            this.SetParametersTestCaseF();

            double ValueG = blackScholesAlgorithm.GetAmericanD2(
                5, 8, 3, 0.05, 0, blackScholesAlgorithm.DividendYield);
            Assert.AreEqual(double.NegativeInfinity, ValueG);

            double ValueH = blackScholesAlgorithm.GetD2(5, 8, 3, 0, 0);
            double ValueHH = blackScholesAlgorithm.GetAmericanD2(5, 8, 0, 0, 3, 0);
            Assert.AreEqual(ValueHH, ValueH);
        }
        
        /// <summary>
        /// F·N(d1). In case A, 5.470871·N(−10.95) is a positive tail below 1e-16. In case B,
        /// 8.051917·N(0.123878) ≈ 8.051917·0.54929 ≈ 4.422870.
        /// </summary>
        [Test]
        public void TestGetForwardD1()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;
            this.SetParametersTestCaseA();

            double ValueA = blackScholesAlgorithm.GetForwardD1(
                5, 8, 3, 0.05, 0.02, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueA);
            Assert.Less(0, ValueA);

            this.SetParametersTestCaseB();

            double ValueB = blackScholesAlgorithm.GetForwardD1(
                7, 10, 7, 0.05, 0.3, blackScholesAlgorithm.DividendYield);
            Assert.Greater(+4.42287009039654, ValueB);
            Assert.Less(+4.42287009039652, ValueB);

            this.SetParametersTestCaseC();

            // With σ = 0, d1 is negative infinity and N of it is 0, so the result is expected
            // within about 1e-15 of zero.
            double ValueC = blackScholesAlgorithm.GetForwardD1(
                5, 8, 3, 0.05, 0, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueC);
            Assert.Less(-1e-15, ValueC);

            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;
            this.SetParametersTestCaseD();

            // Case D: d1 ≈ −19.67 pushes F·N(d1) to about zero.
            double ValueD = blackScholesAlgorithm.GetForwardD1(
                5, 8, 3, 0.05, 0.02, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueD);
            Assert.Less(-1e-15, ValueD);

            this.SetParametersTestCaseE();

            // Case E: 7.496984·N(0.033911) ≈ 7.496984·0.51353 ≈ 3.849895.
            double ValueE = blackScholesAlgorithm.GetForwardD1(
                7, 10, 7, 0.05, 0.3, blackScholesAlgorithm.DividendYield);
            Assert.Greater(+3.8498945555202, ValueE);
            Assert.Less(+3.84989455552, ValueE);

            this.SetParametersTestCaseF();

            double ValueF = blackScholesAlgorithm.GetForwardD1(
                5, 8, 0.05, 3, 0, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueF);
            Assert.Less(-1e-15, ValueF);
        }
        
        /// <summary>
        /// K·N(d2). Case B: 10·N(−0.669847) ≈ 2.514774. Case E: 10·N(−0.759815) ≈ 2.236826. The
        /// cases with a deeply negative or infinite d2 are expected within about 1e-15 of zero.
        /// </summary>
        [Test]
        public void TestGetStrikeD2()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;
            this.SetParametersTestCaseA();

            double ValueA = blackScholesAlgorithm.GetStrikeD2(
                5, 8, 3, 0.05, 0.02, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueA);
            Assert.Less(-1e-15, ValueA);

            this.SetParametersTestCaseB();

            double ValueB = blackScholesAlgorithm.GetStrikeD2(
                7, 10, 7, 0.05, 0.3, blackScholesAlgorithm.DividendYield);
            Assert.Greater(+2.5147744459157, ValueB);
            Assert.Less(+2.5147744459155, ValueB);

            this.SetParametersTestCaseC();

            double ValueC = blackScholesAlgorithm.GetStrikeD2(
                5, 8, 3, 0.05, 0, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueC);
            Assert.Less(-1e-15, ValueC);

            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;
            this.SetParametersTestCaseD();

            double ValueD = blackScholesAlgorithm.GetStrikeD2(
                5, 8, 3, 0.05, 0.02, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueD);
            Assert.Less(-1e-15, ValueD);

            this.SetParametersTestCaseE();

            double ValueE = blackScholesAlgorithm.GetStrikeD2(
                7, 10, 7, 0.05, 0.3, blackScholesAlgorithm.DividendYield);
            Assert.Greater(+2.23682557979555, ValueE);
            Assert.Less(+2.23682557979553, ValueE);

            this.SetParametersTestCaseF();

            double ValueF = blackScholesAlgorithm.GetStrikeD2(
                5, 8, 3, 0.05, 0, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueF);
            Assert.Less(-1e-15, ValueF);
        }
        
        /// <summary>
        /// F·N(d1) − K·N(d2), the bracket that the call price discounts. Case B: 4.422870 −
        /// 2.514774 ≈ 1.908096. Case E: 3.849895 − 2.236826 ≈ 1.613069. The out-of-the-money cases
        /// stay near zero.
        /// </summary>
        [Test]
        public void TestGetForwardD1StrikeD2Difference()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;
            this.SetParametersTestCaseA();

            double ValueA = blackScholesAlgorithm.GetForwardD1StrikeD2Difference(
                5, 8, 3, 0.05, 0.02, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueA);
            Assert.Less(0, ValueA);

            this.SetParametersTestCaseB();

            double ValueB = blackScholesAlgorithm.GetForwardD1StrikeD2Difference(
                7, 10, 7, 0.05, 0.3, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1.90809564448086, ValueB);
            Assert.Less(1.90809564448084, ValueB);

            this.SetParametersTestCaseC();

            double ValueC = blackScholesAlgorithm.GetForwardD1StrikeD2Difference(
                5, 8, 3, 0.05, 0, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueC);
            Assert.Less(-1e-15, ValueC);

            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;
            this.SetParametersTestCaseD();

            double ValueD = blackScholesAlgorithm.GetForwardD1StrikeD2Difference(
                5, 8, 3, 0.05, 0.02, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueD);
            Assert.Less(-1e-15, ValueD);

            this.SetParametersTestCaseE();

            double ValueE = blackScholesAlgorithm.GetForwardD1StrikeD2Difference(
                7, 10, 7, 0.05, 0.3, blackScholesAlgorithm.DividendYield);
            Assert.Greater(+1.61306897572463, ValueE);
            Assert.Less(+1.61306897572461, ValueE);

            this.SetParametersTestCaseF();

            double ValueF = blackScholesAlgorithm.GetForwardD1StrikeD2Difference(
                5, 8, 0.05, 3, 0, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueF);
            Assert.Less(-1e-15, ValueF);
        }
        
        /// <summary>
        /// −rT, the same value as GetDiscountExpPower.
        /// </summary>
        [Test]
        public void TestCallExpPower()
        {
            // The flavor is set to continuous yield, but the expected −0.15 and −0.35 depend only
            // on rate and years.
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;

            double ValueA = blackScholesAlgorithm.GetCallExpPower(0.05, 3);
            Assert.Less(-0.150000000001, ValueA);
            Assert.Greater(-0.149999999999, ValueA);

            double ValueB = blackScholesAlgorithm.GetCallExpPower(0.05, 7);
            Assert.Less(-0.350000000001, ValueB);
            Assert.Greater(-0.349999999999, ValueB);
        }

        /// <summary>
        /// e^(−rT), the same as GetDiscountFactor. The bounds are written with Less first
        /// here.
        /// </summary>
        [Test]
        public void TestCallExp()
        {
            // Expected e^−0.15 ≈ 0.8607080 and e^−0.35 ≈ 0.7046881. The second window,
            // 0.7046880897 to 0.70468808971872, is looser than most in this file.
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;

            double ValueA = blackScholesAlgorithm.GetCallExp(0.05, 3);
            Assert.Less(0.860707976425057, ValueA);
            Assert.Greater(0.860707976425059, ValueA);

            double ValueB = blackScholesAlgorithm.GetCallExp(0.05, 7);
            Assert.Less(0.7046880897187, ValueB);
            Assert.Greater(0.70468808971872, ValueB);
        }

        /// <summary>
        /// Continuous-yield call, e^(−rT)·(F·N(d1) − K·N(d2)). Case B: 0.704688 · 1.908096 ≈
        /// 1.344612. Case A's deep out-of-the-money inputs leave a tiny positive price below 1e-16.
        /// </summary>
        [Test]
        public void TestGetContinuousYieldCall()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;
            this.SetParametersTestCaseA();

            double ValueA = blackScholesAlgorithm.GetContinuousYieldCall(
                5, 8, 3, 0.05, 0.02, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueA);
            Assert.Less(0, ValueA);

            this.SetParametersTestCaseB();

            double ValueB = blackScholesAlgorithm.GetContinuousYieldCall(
                7, 10, 7, 0.05, 0.3, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1.34461227470983, ValueB);
            Assert.Less(1.3446122747098, ValueB);
        }

        /// <summary>
        /// rT, the positive exponent that grows the stock in the discrete model: 0.05·3 = 0.15 and
        /// 0.05·7 = 0.35.
        /// </summary>
        [Test]
        public void TestGetDiscreteProportionalPower()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;

            double ValueA = blackScholesAlgorithm.GetDiscreteProportionalPower(0.05, 3);
            Assert.Greater(0.15000000000001, ValueA);
            Assert.Less(0.149999999999999, ValueA);

            double ValueB = blackScholesAlgorithm.GetDiscreteProportionalPower(0.05, 7);
            Assert.Greater(0.35000000000001, ValueB);
            Assert.Less(0.349999999999999, ValueB);
        }
        
        /// <summary>
        /// e^(rT): e^0.15 ≈ 1.161834 and e^0.35 ≈ 1.419068.
        /// </summary>
        [Test]
        public void TestGetDiscretProportionalExpPower()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;

            double ValueA = blackScholesAlgorithm.GetDiscreteProportionalExpPower(0.05, 3);
            Assert.Greater(1.161834242728284, ValueA);
            Assert.Less(1.161834242728282, ValueA);

            double ValueB = blackScholesAlgorithm.GetDiscreteProportionalExpPower(0.05, 7);
            Assert.Greater(1.419067548593258, ValueB);
            Assert.Less(1.419067548593256, ValueB);
        }
        
        /// <summary>
        /// Number of dividend payments over the life, frequency times years: 12·3 = 36 and 4·7 =
        /// 28. Both compare exactly because the products are whole numbers.
        /// </summary>
        [Test]
        public void TestGetDiscreteProportionalDividendExpPower()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;

            double ValueA = blackScholesAlgorithm.GetDiscreteProportionalDividendExpPower(12, 3);
            Assert.AreEqual(36, ValueA);

            double ValueB = blackScholesAlgorithm.GetDiscreteProportionalDividendExpPower(4, 7);
            Assert.AreEqual(28, ValueB);
        }
        
        /// <summary>
        /// (1 − p)^(nT) with arguments years, frequency, proportion: 0.99^36 ≈ 0.696413 and 0.95^28
        /// ≈ 0.237827. Proportion 0 gives exactly 1 for any count.
        /// </summary>
        [Test]
        public void TestGetDiscreteProportionalDividendTerm()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;

            double ValueA = blackScholesAlgorithm.GetDiscreteProportionalDividendTerm(3, 12, 0.01);
            Assert.Greater(0.696413218049575, ValueA);
            Assert.Less(0.696413218049573, ValueA);

            double ValueB = blackScholesAlgorithm.GetDiscreteProportionalDividendTerm(7, 4, 0.05);
            Assert.Greater(0.237826885255334, ValueB);
            Assert.Less(0.237826885255332, ValueB);

            double ValueC = blackScholesAlgorithm.GetDiscreteProportionalDividendTerm(3, 4, 0);
            Assert.AreEqual(1, ValueC);
        }
        
        /// <summary>
        /// Stock reduced by the discrete dividends, S·(1 − p)^(nT): 5·0.696413 ≈ 3.482066 and
        /// 7·0.754717 ≈ 5.283035. With proportion 0 the stock stays 5, within a tight bracket.
        /// </summary>
        [Test]
        public void TestGetDiscreteProportionalStockDividend()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;

            double ValueA = blackScholesAlgorithm.GetDiscreteProportionalStockDividend(5, 3, 12, 0.01);
            Assert.Greater(3.48206609024788, ValueA);
            Assert.Less(3.48206609024786, ValueA);

            double ValueB = blackScholesAlgorithm.GetDiscreteProportionalStockDividend(7, 7, 4, 0.01);
            Assert.Greater(5.28303501042543, ValueB);
            Assert.Less(5.283035010425427, ValueB);

            double ValueC = blackScholesAlgorithm.GetDiscreteProportionalStockDividend(5, 3, 12, 0);
            Assert.Greater(5.00000000000001, ValueC);
            Assert.Less(4.999999999999999, ValueC);
        }

        /// <summary>
        /// Discrete-proportional call, the discounted forward bracket. Case E: 0.704688 · 1.613069
        /// ≈ 1.136710. Case D is expected within about 1e-15 of zero. The yield argument is
        /// whatever DividendYield holds, since the D and E helpers change only frequency and
        /// proportion.
        /// </summary>
        [Test]
        public void TestGetDisceteProportionalCall()
        {
            this.TestConstructor();
            blackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;
            this.SetParametersTestCaseD();

            double ValueD = blackScholesAlgorithm.GetDiscreteProportionalCall(
                5, 8, 3, 0.05, 0.02, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1e-16, ValueD);
            Assert.Less(-1e-15, ValueD);

            this.SetParametersTestCaseE();

            double ValueE = blackScholesAlgorithm.GetDiscreteProportionalCall(
                7, 10, 7, 0.05, 0.3, blackScholesAlgorithm.DividendYield);
            Assert.Greater(1.13671049508791, ValueE);
            Assert.Less(1.13671049508789, ValueE);
        }
        #endregion
    }
}
