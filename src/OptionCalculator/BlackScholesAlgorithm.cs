/*
 * Prices options under a Black–Scholes style model: d1, d2, forward prices, call and put prices,
 * and the delta, gamma, vega, theta and rho sensitivities, taking cumulative and density values
 * from an injected IDistribution. Each sensitivity comes in three overloads: a parameterless one
 * that reads the stored inputs, a middle one that computes d1 or d2 from explicit arguments, and
 * an inner one that takes d1 or d2 directly. Function(chi) treats chi as time to expiry. It first
 * turns the stock price into a forward according to Flavor, then evaluates the quantity chosen by
 * GraphType. It caches forwardValue, d1Value and d2Value in fields that later reads depend on. Any
 * exception inside Function(chi) is caught, logged as a warning when an EventLog was given, and 0
 * is returned.
 */
using System.Diagnostics;

namespace Lormevex.OptionCalculator {
	/// <summary>
	/// Instances carry mutable inputs and cached intermediates, so set the inputs, Flavor and
	/// GraphType before evaluating, and read D1 or D2 only after the Function call that produced
	/// them.
	/// </summary>
	public class BlackScholesAlgorithm : IFunction {

		/// <summary>
		/// Holds what the parameterless Function() last computed; it stays 0 until that method has
		/// run.
		/// </summary>
		public double FunctionResult {
			get { return functionResult; }
		}
		/// <summary>
		/// Chooses which quantity Function(chi) returns; the field initializer makes CallPrice the
		/// default.
		/// </summary>
		public GraphTypes GraphType {
			get { return graphType; }
			set { graphType = value; }
		}
		
		/// <summary>
		/// Evaluates at the stored Chi and keeps the result for FunctionResult, so the call order
		/// is: set Chi, call Function(), read FunctionResult.
		/// </summary>
		public void Function() {
			this.functionResult = Function(chiValue);
		}

		/// <summary>
		/// chi serves as the time both for the forward and for the chosen formula, so YearsToExpiry
		/// plays no part here. Example with CallPrice, European flavor and a standard normal
		/// distribution: S 100, K 100, r 0.05, σ 0.2, chi 1 gives forward 100, d1 0.35, d2 0.15 and
		/// a price of about 10.45.
		/// </summary>
		public double Function(double chi) {
			double result = 0;

			try {
				// The forward takes the stock price's place in every case below, so Flavor changes
				// all graph types, not only ForwardPrice.
				forwardValue = GetForwardPrice(StockPrice, chi,
				                               RiskFreeRate);
				// Only D1, D2, CallPrice, MinimumValue, PutPrice and ForwardPrice have cases; any
				// other GraphType, such as DeltaCall or Gamma, leaves result at 0.
				switch (graphType) {
					case GraphTypes.D1: result = GetD1(forwardValue,
					                                   StrikePrice,
					                                   chi, RiskFreeRate,
					                                   Volatility);
						break;
					case GraphTypes.D2: result = GetD2(forwardValue,
					                                   StrikePrice,
					                                   chi, RiskFreeRate,
					                                   Volatility);
						break;
					// CallPrice and PutPrice store d1 and d2 in fields that the D1 and D2
					// properties then expose; the D1 and D2 graph types compute their values
					// without storing them.
					case GraphTypes.CallPrice: d1Value = GetD1(forwardValue,
					                                           StrikePrice,
					                                           chi,
					                                           RiskFreeRate,
					                                           Volatility);
						d2Value = GetD2(forwardValue, StrikePrice,
						                chi, RiskFreeRate,
						                Volatility);
						result = GetCallPrice(forwardValue, StrikePrice,
						                      d1Value, d2Value, RiskFreeRate,
						                      chi);
						break;
					// The result is the forward minus the strike discounted by e^(-r·chi).
					case GraphTypes.MinimumValue: result = GetMinimumValue(forwardValue,
					                                                       StrikePrice,
					                                                       RiskFreeRate,
					                                                       chi,
					                                                       Volatility);
						break;
					// GetPutPrice expects rate and time before d2 and d1, and d2 before d1, unlike
					// GetCallPrice; swapping them compiles but gives wrong prices.
					case GraphTypes.PutPrice: d1Value = GetD1(forwardValue,
					                                           StrikePrice, chi,
					                                           RiskFreeRate,
					                                           Volatility);
						d2Value = GetD2(forwardValue, StrikePrice, chi,
						                RiskFreeRate, Volatility);
						result = GetPutPrice(forwardValue, StrikePrice,
						                     RiskFreeRate, chi, d2Value,
						                     d1Value);
						break;
					// forwardValue is already the forward at chi. For European flavor it is the
					// stock price.
					case GraphTypes.ForwardPrice: result = forwardValue;
						break;
				}

			} catch (System.Exception ex) {
				// Every exception is swallowed, and with the single-argument constructor nothing
				// records it. Double division by zero does not throw, so zero volatility or chi
				// yields Infinity or NaN rather than reaching this handler.
				if (eventLog != null) {
					this.eventLog.WriteEntry(ex.ToString(), EventLogEntryType.Warning);
					
				}
			}

			return result;
		}

		/// <summary>
		/// Same effect as the Beta setter.
		/// </summary>
		public void SetBeta(double betaFactor) {
			this.beta = betaFactor;
		}

		public double StockPrice {
			get { return StockPriceValue; }
			set { this.StockPriceValue = value; }
		}
		public double StrikePrice {
			get { return StrikePriceValue; }
			set { this.StrikePriceValue = value; }
		}
		public double RiskFreeRate {
			get { return InterestRateValue; }
			set { this.InterestRateValue = value; }
		}
		/// <summary>
		/// Read only by the parameterless Greek methods, such as GetDeltaCall(); Function(chi) uses
		/// chi instead.
		/// </summary>
		public double YearsToExpiry {
			get { return YearsToExpireValue; }
			set { this.YearsToExpireValue = value; }
		}
		public double Volatility {
			get { return VolatilityValue; }
			set { this.VolatilityValue = value; }
		}
		/// <summary>
		/// Read by the three-argument GetForwardPrice only under AmericanContinuousYield.
		/// </summary>
		public double DividendYield {
			get { return DividendYieldValue; }
			set { this.DividendYieldValue = value; }
		}
		/// <summary>
		/// DividendProportion and DividendFrequency feed the three-argument GetForwardPrice only
		/// under AmericanDiscreteProportional.
		/// </summary>
		public double DividendProportion {
			get { return ProportionValue; }
			set { this.ProportionValue = value; }
		}
		public double DividendFrequency {
			get { return FrequencyValue; }
			set { this.FrequencyValue = value; }
		}

		/// <summary>
		/// Selects how GetForwardPrice(stock, time, rate) builds the forward. The default is
		/// European, because it is the enum's first member and the field starts at 0.
		/// </summary>
		public ModelFlavor Flavor {
			get { return modelFlavor; }
			set { this.modelFlavor = value; }
		}

		/// <summary>
		/// Supplies the cumulative distribution and density used by every price and Greek; if it is
		/// null those methods throw NullReferenceException, which Function(chi) catches and logs.
		/// </summary>
		public IDistribution StatisticalDistribution {
			get { return this.distribution; }
			set { this.distribution = value; }
		}

		/// <summary>
		/// D2 and D1 return the values last stored by Function(chi) for CallPrice or PutPrice; both
		/// are 0 before any such call.
		/// </summary>
		public double D2 {
			get { return this.d2Value; }
		}

		public double D1 {
			get { return this.d1Value; }
		}
		
		/// <summary>
		/// Time to expiry used by the parameterless Function().
		/// </summary>
		public double Chi { 
			get{return chiValue;}
			set{this.chiValue=value;}
		}
		public double Beta { 
			get{return beta;}
			set{this.beta=value;}
		}
		/// <summary>
		/// Without an event log, errors caught in Function(chi) are dropped.
		/// </summary>
		public BlackScholesAlgorithm (IDistribution distribution) {
			this.distribution = distribution;
		}
		public BlackScholesAlgorithm(IDistribution distribution, EventLog eventLog) {
			this.distribution = distribution;
			this.eventLog = eventLog;
		}
		/// <summary>
		/// Resets only the five core inputs. Dividend settings, Flavor, GraphType, Chi, Beta and
		/// the cached d1, d2 and forward keep their values.
		/// </summary>
		public void Clear() {
			this.RiskFreeRate = 0.0;
			this.StockPrice = 0.0;
			this.StrikePrice = 0.0;
			this.Volatility = 0.0;
			this.YearsToExpiry = 0.0;
		}

		/// <summary>
		/// ln(S/K); example S 110, K 100 gives ln 1.1 ≈ 0.0953. A zero strike gives Infinity and a
		/// negative ratio NaN rather than an exception.
		/// </summary>
		public double GetLnSK(double stock, double strike) {
			double ratio = GetSKRatio(stock, strike);
			return System.Math.Log(ratio);
		}

		public double GetSKRatio(double stock, double strike) {
			return stock / strike;
		}

		/// <summary>
		/// σ²/2; GetSigmaSquaredOverTwo computes the same value.
		/// </summary>
		public double GetSigSquaredDivTwo(double sigma) {
			return sigma * sigma * 0.5;
		}

		/// <summary>
		/// r + σ²/2, the drift term of d1; r 0.05 and σ 0.2 give 0.07.
		/// </summary>
		public double GetRatePlusAdjustedVolatility(double rate,
		        double volatility) {
			return rate + GetSigSquaredDivTwo(volatility);
		}

		/// <summary>
		/// r − σ²/2, the drift term of d2; r 0.05 and σ 0.2 give 0.03.
		/// </summary>
		public double GetRateMinusAdjustedVolatility(double rate,
		        double volatility) {
			return rate - GetSigSquaredDivTwo(volatility);
		}

		public double GetTimeCombinedVolatileRate(double rate, double volatility,
		        double time) {
			return GetRatePlusAdjustedVolatility(rate, volatility) * time;
		}

		public double GetTimeVolatileRateDifference(double rate,
		        double volatility, double time) {
			return GetRateMinusAdjustedVolatility(rate, volatility) * time;
		}

		/// <summary>
		/// ln(S/K) + (r + σ²/2)T; at S = K the log term is 0, so r 0.05, σ 0.2, T 1 give 0.07.
		/// </summary>
		public double GetD1Numerator(double stock, double strike, double time,
		                             double rate, double volatility) {
			return GetLnSK(stock, strike) +
			       GetTimeCombinedVolatileRate(rate, volatility, time);
		}

		public double GetD2Numerator(double stock, double strike, double time,
		                             double rate, double volatility) {
			return GetLnSK(stock, strike) +
			       GetTimeVolatileRateDifference(rate, volatility, time);
		}

		/// <summary>
		/// σ√T, shared by d1 and d2. Zero volatility or time makes it 0, and the quotients become
		/// infinite or NaN.
		/// </summary>
		public double GetDenominator(double volatility, double time) {
			return (volatility * System.Math.Sqrt(time));
		}

		/// <summary>
		/// Returns exactly what the five-argument GetD1 returns; yield does not enter the result.
		/// </summary>
		public double GetD1(double stock, double strike, double time, double rate,
		                    double volatility, double yield) {
			return GetD1(stock, strike, time, rate, volatility);
		}

		/// <summary>
		/// d1 = [ln(S/K) + (r + σ²/2)T] / (σ√T). Example: S 100, K 100, r 0.05, σ 0.2, T 1 gives
		/// 0.07 / 0.2 = 0.35.
		/// </summary>
		public double GetD1(double stock, double strike, double time, double rate,
		                    double volatility) {

			double numerator = GetD1Numerator(stock, strike, time, rate,
			                                  volatility);
			double denominator = GetDenominator(volatility, time);
			return numerator / denominator;
		}

		/// <summary>
		/// d2 uses r − σ²/2, so d2 = d1 − σ√T; the same numbers give 0.03 / 0.2 = 0.15.
		/// </summary>
		public double GetD2(double stock, double strike, double time, double rate,
		                    double volatility) {

			double numerator = GetD2Numerator(stock, strike, time, rate,
			                                  volatility);
			double denominator = GetDenominator(volatility, time);
			return numerator / denominator;
		}

		/// <summary>
		/// Combines the stored stock, strike, rate and volatility with a time the caller gives, so
		/// d1 or d2 can be evaluated across expiries.
		/// </summary>
		public double GetD1AtTime(double time) {
			return GetD1(this.StockPrice, this.StrikePrice, time,
			             this.RiskFreeRate, this.Volatility);
		}

		public double GetD2AtTime(double time) {
			return GetD2(this.StockPrice, this.StrikePrice, time,
			             this.RiskFreeRate, this.Volatility);
		}

		/// <summary>
		/// S·N(d1), the stock leg of the call. It reads the distribution through the
		/// StatisticalDistribution property, which returns the same field used directly elsewhere.
		/// </summary>
		public double GetStockDistribution(double stock, double d1) {
			return stock * GetD1Distribution(d1);
		}

		private double GetD1Distribution(double d1) {
			return this.StatisticalDistribution.GetCumulativeDistribution(d1);
		}

		/// <summary>
		/// K·N(d2) without discounting; GetDiscountedStrikeDistribution applies e^(-rT).
		/// </summary>
		public double GetStrikeDistribution(double strike, double d2) {
			return strike * distribution.GetCumulativeDistribution(d2);
		}

		/// <summary>
		/// The discount factor e^(-rT). Example: r 0.05, T 1 gives about 0.9512.
		/// </summary>
		public double GetDiscountFactor(double rate, double time) {
			return System.Math.Exp(GetDiscountExpPower(rate, time));
		}

		/// <summary>
		/// −rT, the exponent used by GetDiscountFactor.
		/// </summary>
		public double GetDiscountExpPower(double rate, double time) {
			return -1.0 * rate * time;
		}

		/// <summary>
		/// Computes d2 from the inputs, then returns K·e^(-rT)·N(d2).
		/// </summary>
		public double GetDiscountedStrikeDistribution(double stock,
		        double strike,
		        double time, double rate, double volatility) {
			double d2 = GetD2(stock,
			                  strike, time, rate, volatility);
			return GetDiscountedStrikeDistribution(strike, d2, rate, time);
		}

		/// <summary>
		/// K·e^(-rT)·N(d2), the strike leg of the call; put formulas pass −d2 to get their strike
		/// leg. Example with a standard normal: K 100, r 0.05, T 1, d2 0.15 gives about 95.12 ×
		/// 0.5596 ≈ 53.23.
		/// </summary>
		public double GetDiscountedStrikeDistribution(double strike,
		        double d2, double rate,
		        double time) {
			return GetDiscountFactor(rate, time) *
			       GetStrikeDistribution(strike, d2);
		}

		/// <summary>
		/// Volatility comes from the Volatility property, not from an argument, so set it before
		/// calling.
		/// </summary>
		public double GetCallPrice(double stock, double strike, double rate,
		                           double time) {

			double d1 = GetD1(stock, strike, time, rate,
			                  this.Volatility);
			double d2 = GetD2(stock, strike, time, rate,
			                  this.Volatility);
			return GetCallPrice(stock, strike, d1, d2, rate, time);
		}

		/// <summary>
		/// Call = S·N(d1) − K·e^(-rT)·N(d2). With d1 0.35 and d2 0.15 from S = K = 100, r 0.05, T 1
		/// and a standard normal: 63.68 − 53.23 ≈ 10.45.
		/// </summary>
		public double GetCallPrice(double stock, double strike, double d1,
		                           double d2, double rate, double time) {
			return GetStockDistribution(stock, d1) -
			       GetDiscountedStrikeDistribution(strike, d2, rate, time);
		}

		/// <summary>
		/// Put = K·e^(-rT)·N(−d2) − S·N(−d1), which negates d1 and d2 and reuses the call's
		/// strike-leg helper. Same inputs: 95.12 × 0.4404 − 100 × 0.3632 ≈ 5.57. Together with the
		/// call's 10.45 this meets C − P = S − K·e^(-rT) ≈ 4.88.
		/// </summary>
		public double GetPutPrice(double stock, double strike, double rate,
		                          double time, double d2, double d1) {

			double d1Negative = -1.0 * d1;
			double d2Negative = -1.0 * d2;
			return GetDiscountedStrikeDistribution(strike, d2Negative,
			        rate,
			        time) - stock * distribution.GetCumulativeDistribution(
			               d1Negative);
		}

		/// <summary>
		/// Like the four-argument GetCallPrice, reads volatility from the Volatility property.
		/// </summary>
		public double GetPutPrice(double stock, double strike, double rate,
		                          double time) {
			double d1 = GetD1(stock, strike, time, rate, this.Volatility);
			double d2 = GetD2(stock, strike, time, rate, this.Volatility);
			return GetPutPrice(stock, strike, rate, time, d2, d1);
		}

		/// <summary>
		/// The parameterless Greeks read the stored inputs, including YearsToExpiry, never Chi.
		/// </summary>
		public double GetDeltaCall() {
			return GetDeltaCall(this.StockPrice, this.StrikePrice,
			                    this.YearsToExpiry,
			                    this.RiskFreeRate, this.Volatility);
		}

		public double GetDeltaCall(double stock, double strike, double time,
		                           double rate, double volatility) {

			double d1 = GetD1(stock, strike, time, rate, volatility);
			return GetDeltaCall(d1);
		}

		/// <summary>
		/// N(d1); with a standard normal it lies in (0, 1), and d1 0.35 gives about 0.637.
		/// </summary>
		public double GetDeltaCall(double d1) {
			return distribution.GetCumulativeDistribution(d1);
		}

		public double GetDeltaPut() {
			return GetDeltaPut(this.StockPrice, this.StrikePrice, this.YearsToExpiry,
			                   this.RiskFreeRate, this.Volatility);
		}

		/// <summary>
		/// −N(−d1), which lies in (−1, 0) for a standard normal; d1 0.35 gives about −0.363, which
		/// is N(d1) − 1.
		/// </summary>
		public double GetDeltaPut(double d1) {
			return distribution.GetCumulativeDistribution(d1 * -1.0) * -1.0;
		}

		public double GetDeltaPut(double stock, double strike, double time,
		                          double rate, double volatility) {

			return GetDeltaPut(GetD1(stock, strike, time, rate, volatility));
		}

		public double GetGammaNumerator(double stock, double strike, double time,
		                                double rate, double volatility) {

			return GetGammaNumerator(GetD1(stock, strike, time, rate, volatility));
		}

		/// <summary>
		/// φ(d1), the density at d1.
		/// </summary>
		public double GetGammaNumerator(double d1) {
			return distribution.GetProbabilityDensity(d1);
		}

		/// <summary>
		/// S·σ·√T; note the argument order time, stock, volatility.
		/// </summary>
		public double GetGammaDenominator(double time, double stock,
		                                  double volatility) {

			return stock * volatility * System.Math.Sqrt(time);
		}

		public double GetGammaCall() {
			return GetGammaCall(this.StockPrice, this.StrikePrice,
			                    this.YearsToExpiry,
			                    this.RiskFreeRate, this.Volatility);
		}

		public double GetGammaCall(double stock, double strike, double time,
		                           double rate, double volatility) {

			double d1 = GetD1(stock, strike, time, rate, volatility);
			return GetGammaCall(d1, time, stock, volatility);
		}

		/// <summary>
		/// Gamma = φ(d1)/(S·σ·√T). Example: d1 0.35, S 100, σ 0.2, T 1 gives about 0.3752 / 20 ≈
		/// 0.0188.
		/// </summary>
		public double GetGammaCall(double d1, double time, double stock,
		                           double volatility) {

			return GetGammaNumerator(d1) / GetGammaDenominator(time, stock,
			        volatility);
		}

		public double GetGammaPut() {
			return GetGammaPut(this.StockPrice, this.StrikePrice, this.YearsToExpiry,
			                   this.RiskFreeRate, this.Volatility);
		}

		public double GetGammaPut(double stock, double strike, double time,
		                          double rate, double volatility) {

			double d1 = GetD1(stock, strike, time, rate, volatility);
			return GetGammaPut(d1, time, stock, volatility);
		}

		/// <summary>
		/// Same formula as GetGammaCall, so call and put gamma are equal here.
		/// </summary>
		public double GetGammaPut(double d1, double time, double stock,
		                          double volatility) {

			return GetGammaNumerator(d1) / GetGammaDenominator(time, stock, volatility);
		}

		public double GetVegaCall() {
			return GetVegaCall(this.StockPrice, this.StrikePrice, this.YearsToExpiry,
			                   this.RiskFreeRate, this.Volatility);
		}

		public double GetVegaCall(double stock, double strike, double time,
		                          double rate, double volatility) {

			double d1 = GetD1(stock, strike, time, rate, volatility);
			return GetVegaCall(stock, d1, time);
		}

		/// <summary>
		/// Vega = S·√T·φ(d1); S 100, T 1 and d1 0.35 give about 37.52 per unit of volatility.
		/// </summary>
		public double GetVegaCall(double stock, double d1, double time) {
			return stock * System.Math.Sqrt(time) *
			                this.distribution.GetProbabilityDensity(d1);
		}

		public double GetVegaPut() {
			return GetVegaPut(this.StockPrice, this.StrikePrice, this.YearsToExpiry,
			                  this.RiskFreeRate, this.Volatility);
		}

		/// <summary>
		/// Delegates to GetVegaCall; the three-argument GetVegaPut computes the same expression.
		/// </summary>
		public double GetVegaPut(double stock, double strike, double time,
		                         double rate, double volatility) {

			double d1 = GetD1(stock, strike, time, rate, volatility);
			return GetVegaCall(stock, d1, time);
		}

		public double GetVegaPut(double stock, double d1, double time) {
			return stock * System.Math.Sqrt(time) *
			                this.distribution.GetProbabilityDensity(d1);
		}

		public double GetThetaCall() {
			return GetThetaCall(this.StockPrice, this.StrikePrice, this.YearsToExpiry,
			                    this.RiskFreeRate, this.Volatility);
		}

		public double GetThetaCall(double stock, double strike, double time,
		                           double rate,
		                           double volatility) {

			double d2 = GetD2(stock, strike, time, rate, volatility);
			return GetThetaCall(rate, strike, time, d2);
		}

		/// <summary>
		/// Returns −r·K·e^(-rT)·N(d2), so stock and volatility reach it only through d2. Example: r
		/// 0.05 with the 53.23 strike leg above gives about −2.66.
		/// </summary>
		public double GetThetaCall(double rate, double strike, double time,
		                           double d2) {
			double negativeRate = -1 * rate;
			return negativeRate *
			       GetDiscountedStrikeDistribution(strike, d2, rate,
			               time);
		}

		public double GetThetaPut() {
			return GetThetaPut(this.StockPrice, this.StrikePrice, this.YearsToExpiry,
			                   this.RiskFreeRate, this.Volatility);
		}

		public double GetThetaPut(double stock, double strike, double time,
		                          double rate,
		                          double volatility) {

			double d2 = GetD2(stock, strike, time, rate, volatility);
			return GetThetaPut(rate, strike, time, d2);
		}

		/// <summary>
		/// Returns r·K·e^(-rT)·N(−d2), positive for positive rates. With r 0.05 and 95.12 × 0.4404
		/// ≈ 41.89 it gives about 2.09.
		/// </summary>
		public double GetThetaPut(double rate, double strike, double time,
		                          double d2) {
			double d2Negative = d2 * -1.0;
			return (rate) *
			       GetDiscountedStrikeDistribution(strike, d2Negative, rate,
			               time);
		}

		public double GetRhoCall() {
			return GetRhoCall(this.StockPrice, this.StrikePrice, this.YearsToExpiry,
			                  this.RiskFreeRate, this.Volatility);
		}

		public double GetRhoCall(double stock, double strike, double time,
		                         double rate,
		                         double volatility) {

			double d2 = GetD2(stock, strike, time, rate, volatility);
			return GetRhoCall(strike, time, rate, d2);
		}

		/// <summary>
		/// Rho = T·K·e^(-rT)·N(d2); T 1 and the 53.23 strike leg give about 53.23 per unit of rate.
		/// </summary>
		public double GetRhoCall(double strike, double time, double rate,
		                         double d2) {

			return time *
			       GetDiscountedStrikeDistribution(strike, d2, rate,
			               time);
		}

		public double GetRhoPut() {
			return GetRhoPut(this.StockPrice, this.StrikePrice, this.YearsToExpiry,
			                 this.RiskFreeRate, this.Volatility);
		}

		/// <summary>
		/// Rho = −T·K·e^(-rT)·N(−d2); the same inputs give about −41.89.
		/// </summary>
		public double GetRhoPut(double strike, double time, double rate, double d2) {

			double d2Negative = d2 * -1.0;
			return -1.0 * (time) *
			       GetDiscountedStrikeDistribution(strike, d2Negative,
			               rate, time);
		}

		public double GetRhoPut(double stock, double strike, double time,
		                        double rate, double volatility) {

			double d2 = GetD2(stock, strike, time, rate, volatility);
			return GetRhoPut(strike, time, rate, d2);
		}

		/// <summary>
		/// K·e^(-rT); K 100, r 0.05, T 1 gives about 95.12.
		/// </summary>
		public double GetDiscountedExercisePrice(double strike, double rate,
		        double time) {
			return strike * GetDiscountFactor(rate, time);
		}

		/// <summary>
		/// S − K·e^(-rT); S 100 with the 95.12 above gives about 4.88.
		/// </summary>
		public double GetMinimumValue(double stock, double strike, double rate,
		                              double time, double volatility) {
			return stock - GetDiscountedExercisePrice(strike, rate, time);
		}

		/// <summary>
		/// (r − q)T, the exponent of the continuous-yield growth factor.
		/// </summary>
		public double GetContinuousYieldExpPower(double rate, double yield,
		        double time) {
			return (rate - yield) * time;
		}

		/// <summary>
		/// e^((r − q)T), computed via Math.Pow on Math.E; r 0.05, q 0.02, T 1 gives e^0.03 ≈
		/// 1.0305.
		/// </summary>
		public double GetContinuousYieldExp(double rate, double yield,
		                                    double time) {
			return System.Math.Pow(System.Math.E, //2.718281828459045
			                       GetContinuousYieldExpPower(rate, yield, time));
		}

		/// <summary>
		/// S·(1 − p)^(f·T)·e^(rT): the stock is reduced by f·T proportional dividends of fraction
		/// p, then grown at the rate. Example: S 100, p 0.01, f 4, T 1 gives 100 × 0.9606 × 1.0513
		/// ≈ 100.98.
		/// </summary>
		public double GetDiscreteProportionalForwardPrice(double stock,
		        double time, double rate,
		        double frequency, double proportion) {
			return GetDiscreteProportionalStockDividend(stock, time, frequency,
			        proportion) *
			       GetDiscreteProportionalExpPower(rate, time);
		}

		/// <summary>
		/// S·e^((r − q)T); S 100 with r 0.05, q 0.02, T 1 gives about 103.05.
		/// </summary>
		public double GetContinuousYieldForwardPrice(double stock, double time,
		        double rate, double yield) {
			return stock * GetContinuousYieldExp(rate, yield, time);
		}

		/// <summary>
		/// The argument count picks the model: five arguments give the discrete proportional
		/// forward, four the continuous-yield forward, and neither reads Flavor.
		/// </summary>
		public double GetForwardPrice(double stock, double time, double rate,
		                              double frequency, double proportion) {
			return GetDiscreteProportionalForwardPrice(stock, time, rate, frequency,
			        proportion);
		}

		public double GetForwardPrice(double stock, double time, double rate,
		                              double yield) {
			return GetContinuousYieldForwardPrice(stock, time, rate, yield);
		}

		/// <summary>
		/// This three-argument form is the one Flavor drives, and it takes dividend inputs from the
		/// properties. European returns the stock unchanged, with no growth at the rate.
		/// </summary>
		public double GetForwardPrice(double stock, double time, double rate) {
			double result = 0;
			switch (modelFlavor) {
				case ModelFlavor.European:
					result = stock;
					break;
				case ModelFlavor.AmericanContinuousYield:
					result = GetContinuousYieldForwardPrice(stock, time, rate, this.DividendYield);
					break;
				case ModelFlavor.AmericanDiscreteProportional:
					result = GetDiscreteProportionalForwardPrice(stock, time, rate,
					             this.DividendFrequency,
					             this.DividendProportion);
					break;
			}

			return result;
		}

		/// <summary>
		/// Uses the Flavor-driven forward, so under European F/K is just S/K.
		/// </summary>
		public double GetFKRatio(double stock, double strike, double time,
		                         double rate) {
			return GetFKRatio(GetForwardPrice(stock, time, rate), strike);
		}

		public double GetFKRatio(double forward, double strike) {
			return forward/strike;
		}

		public double GetLnFKRatio(double stock, double strike, double time,
		                           double rate) {
			return GetLnFKRatio(GetFKRatio(stock, strike, time, rate));
		}

		public double GetLnFKRatio(double ratio) {
			return System.Math.Log(ratio);
		}


		/// <summary>
		/// Same value as GetSigSquaredDivTwo.
		/// </summary>
		public double GetSigmaSquaredOverTwo(double volatility) {
			return volatility * volatility * (1.0 / 2.0);
		}

		public double GetVolatilityTimeTerm(double volatility, double time) {
			return time * GetSigmaSquaredOverTwo(volatility);
		}

		public double GetNegVolatilityTimeTerm(double volatility, double time) {
			return -1 * time * GetSigmaSquaredOverTwo(volatility);
		}

		/// <summary>
		/// ln(F/K) + σ²T/2, with F from the Flavor-driven GetForwardPrice. The rate and dividends
		/// enter only through F, which takes them from the properties, not from the yield argument.
		/// </summary>
		public double GetAmericanD1Numerator(double stock, double strike,
		                                     double rate, double yield,
		                                     double time, double volatility) {
			return GetLnFKRatio(stock, strike, time, rate) +
			       GetVolatilityTimeTerm(volatility, time);
		}

		/// <summary>
		/// ln(F/K) − σ²T/2, so GetAmericanD1 − GetAmericanD2 = σ√T.
		/// </summary>
		public double GetAmericanD2Numerator(double stock, double strike,
		                                     double rate, double yield,
		                                     double time, double volatility) {
			return GetLnFKRatio(stock, strike, time, rate) -
			       GetVolatilityTimeTerm(volatility, time);
		}

		/// <summary>
		/// Example under European flavor: S = K = 100, σ 0.2, T 1 gives F 100, ln 1 = 0, d1 = 0.02
		/// / 0.2 = 0.1 and d2 = −0.1. Unlike GetD1, no rT term appears.
		/// </summary>
		public double GetAmericanD1(double stock, double strike, double time,
		                            double rate, double volatility, double yield) {
			return GetAmericanD1Numerator(stock, strike, rate, yield, time,
			                              volatility) / GetDenominator(volatility, time);
		}

		public double GetAmericanD2(double stock, double strike, double time,
		                            double rate, double volatility, double yield) {
			return GetAmericanD2Numerator(stock, strike, rate, yield, time,
			                              volatility) / GetDenominator(volatility, time);
		}

		/// <summary>
		/// F·N(d1), where F and d1 both come from the Flavor-driven forward.
		/// </summary>
		public double GetForwardD1(double stock, double strike, double time,
		                           double rate, double volatility, double yield) {
			return GetForwardD1(GetForwardPrice(stock, time, rate),
			                    GetAmericanD1(stock, strike, time, rate, volatility,
			                                  yield));
		}

		public double GetForwardD1(double forward, double d1) {
			return forward * distribution.GetCumulativeDistribution(d1);
		}

		public double GetStrikeD2(double stock, double strike, double time,
		                          double rate, double volatility, double yield) {
			return GetStrikeD2(strike, GetAmericanD2(stock, strike, time, rate,
			                   volatility, yield));
		}

		public double GetStrikeD2(double strike, double d2) {
			return strike * distribution.GetCumulativeDistribution(d2);
		}

		/// <summary>
		/// F·N(d1) − K·N(d2), undiscounted; GetContinuousYieldCall and GetDiscreteProportionalCall
		/// apply e^(-rT) to it.
		/// </summary>
		public double GetForwardD1StrikeD2Difference(double stock,
		        double strike, double time,
		        double rate, double volatility,
		        double yield) {
			return GetForwardD1StrikeD2Difference(
			               GetForwardD1(stock, strike, time, rate, volatility, yield),
			               GetStrikeD2(stock, strike, time, rate, volatility, yield));
		}

		public double GetForwardD1StrikeD2Difference(double forwardD1,
		        double strikeD2) {
			return forwardD1 - strikeD2;
		}

		public double GetCallExpPower(double rate, double time) {
			return -1 * rate * time;
		}

		public double GetCallExp(double rate, double time) {
			return System.Math.Pow(System.Math.E, GetCallExpPower(rate, time));
		}

		/// <summary>
		/// e^(-rT)·[F·N(d1) − K·N(d2)]. European example with a standard normal, S = K = 100, r
		/// 0.05, σ 0.2, T 1: 0.9512 × 100 × (0.5398 − 0.4602) ≈ 7.58. Flavor decides which forward
		/// is used, whatever this method's name says.
		/// </summary>
		public double GetContinuousYieldCall(double stock, double strike,
		                                     double time, double rate, double volatility, double yield) {
			return GetCallExp(rate, time) *
			       GetForwardD1StrikeD2Difference(stock, strike, time, rate,
			                                      volatility, yield);
		}

		/// <summary>
		/// Returns the growth factor e^(rT) itself; r 0.05, T 1 gives about 1.0513.
		/// </summary>
		public double GetDiscreteProportionalExpPower(double rate, double time) {
			return System.Math.Pow(System.Math.E,
			                       GetDiscreteProportionalPower(rate, time));
		}

		public double GetDiscreteProportionalPower(double rate, double time) {
			return rate * time;
		}

		/// <summary>
		/// f·T, the number of dividend payments over the period; frequency 4 over one year gives 4.
		/// </summary>
		public double GetDiscreteProportionalDividendExpPower(double frequency,
		        double time) {
			return frequency * time;
		}

		/// <summary>
		/// (1 − p)^(f·T); p 0.01 with four payments gives 0.99^4 ≈ 0.9606. A proportion above 1
		/// with a fractional exponent makes Math.Pow return NaN.
		/// </summary>
		public double GetDiscreteProportionalDividendTerm(double time,
		        double frequency,
		        double proportion) {
			return System.Math.Pow(1.0 - proportion,
			                       GetDiscreteProportionalDividendExpPower(frequency, time));
		}

		public double GetDiscreteProportionalStockDividend(double stock,
		        double time,
		        double frequency,
		        double proportion) {
			return stock * GetDiscreteProportionalDividendTerm(time, frequency,
			        proportion);
		}

		/// <summary>
		/// Uses N of the cached d1Value rather than a d1 computed from these arguments. The result
		/// therefore depends on the last Function(chi) call for CallPrice or PutPrice, and d1Value
		/// is 0 before any such call.
		/// </summary>
		public double GetDiscreteProportionalForwardD1(double stock,
		        double proportion,
		        double time,
		        double frequency,
		        double rate) {
			return GetDiscreteProportionalForwardPrice(stock, time, rate,
			        frequency, proportion) * distribution.GetCumulativeDistribution(
			               this.d1Value);
		}

		public double GetDiscreteProportionalForwardD1(double forward, double d1) {
			return forward * distribution.GetCumulativeDistribution(d1);
		}

		public double GetDiscreteProportionalStrikeD2(double strike, double d2) {
			return strike * distribution.GetCumulativeDistribution(d2);
		}

		public double GetDiscPropCallStockStrikeDifference(double forwardD1,
		        double strikeD2) {
			return forwardD1 - strikeD2;
		}

		public double GetDiscreteProportionalCallExpPower(double rate,
		        double time) {
			return -1 * rate * time;
		}

		/// <summary>
		/// e^(-rT), the same value as GetCallExp.
		/// </summary>
		public double GetDiscreteProportionalCallExp(double rate, double time) {
			return System.Math.Pow(System.Math.E,
			                       GetDiscreteProportionalCallExpPower(rate, time));
		}

		/// <summary>
		/// Same expression as GetContinuousYieldCall; Flavor, inside GetForwardPrice, decides the
		/// dividend model.
		/// </summary>
		public double GetDiscreteProportionalCall(double stock, double strike,
		        double time, double rate,
		        double volatility, double yield) {
			return GetCallExp(rate, time) * GetForwardD1StrikeD2Difference(stock,
			                                                               strike, time, rate, volatility, yield);
		}

		/// <summary>
		/// Each member has its own case in the three-argument GetForwardPrice.
		/// </summary>
		public enum ModelFlavor {
			European,
			AmericanContinuousYield,
			AmericanDiscreteProportional
		}

		public enum GraphTypes {
			D1, D2, CallPrice, PutPrice, MinimumValue, DeltaCall, DeltaPut,
			Gamma, Vega, ThetaCall, ThetaPut, RhoCall, RhoPut, ForwardPrice
		}

		private IDistribution distribution;
		private EventLog eventLog;
		private double StockPriceValue;
		private double StrikePriceValue;
		private double InterestRateValue;
		private double YearsToExpireValue;
		private double VolatilityValue;
		private double DividendYieldValue;
		private double FrequencyValue;
		private double ProportionValue;
		/// <summary>
		/// Every Function(chi) call overwrites forwardValue. d1Value and d2Value are written only
		/// for CallPrice and PutPrice, and they are read by D1, D2 and the five-argument
		/// GetDiscreteProportionalForwardD1.
		/// </summary>
		private double d1Value;
		private double d2Value;
		private double forwardValue;
		private GraphTypes graphType = GraphTypes.CallPrice;
		private ModelFlavor modelFlavor;
		private double functionResult;
		private double chiValue;
		private double beta;
	}
}
