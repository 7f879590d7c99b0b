/*
 * Supplies random doubles drawn from four sign-and-magnitude ranges, plus a fixed non-numeric
 * string. CommonConstructor must run before either random method, since the generator starts out
 * null.
 */
using System;

namespace Lormevex.Tests.OptionCalculatorTests
{
    public class CustomTestMethods
    {
        internal Random random;

        public void CommonConstructor()
        {
            if (random == null)
            {
                random = new Random();
            }
        }

        /// <summary>
        /// NextDouble gives [0, 1) and Next gives a non-negative int below Int32.MaxValue. The two
        /// negative cases flip the sign. An enum value not listed returns 0.0.
        /// </summary>
        public double RandomNumber(NumericRange range)
        {
            double r = 0.0;
            switch (range)
            {
                case NumericRange.PosLessOne:
                    r = random.NextDouble();
                    break;
                case NumericRange.PosGreaterOne:
                    r = random.Next();
                    break;
                case NumericRange.NegGreaterNegOne:
                    r = -1 * random.NextDouble();
                    break;
                case NumericRange.NegLessNegOne:
                    r = -1 * random.Next();
                    break;
            }
            return r;
        }

        public double RandomRealNumber()
        {
            // Next(4) yields 0 to 3, one for each of the four ranges.
            return (RandomNumber((NumericRange)random.Next(4)));
        }

        public string GetBadText()
        {
            return ("-(*$HH2Hjk4&.gg00)");
        }

        public enum NumericRange
        {
            PosLessOne,
            PosGreaterOne,
            NegGreaterNegOne,
            NegLessNegOne,
        }
    }
}
