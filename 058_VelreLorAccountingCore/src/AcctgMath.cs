/*
 * Rounding with midpoints away from zero, and tolerance-based comparison of doubles for accounting
 * values. Every Is* predicate and Min/Max go through the two-argument CompareDoubles, so its
 * tolerance governs them all. BackCalculate uses both to derive a conversion factor between a
 * start amount and an end amount, then trims it to the fewest decimals that still reproduce the
 * end amount.
 */
using System;

namespace VelreLor.AccountingCore
{
    public static class AcctgMath
    {
        public static double Round(double value, int digits)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        public static bool IsZero(double value)
        {
            return CompareDoubles(value, 0.0) == 0;
        }

        public static bool IsNotZero(double value)
        {
            return CompareDoubles(value, 0.0) != 0;
        }

        public static bool IsEqual(double firstValue, double secondValue)
        {
            return CompareDoubles(firstValue, secondValue) == 0;
        }

        public static bool IsNotEqual(double firstValue, double secondValue)
        {
            return CompareDoubles(firstValue, secondValue) != 0;
        }

        public static bool IsGreaterThanOrEqual(double firstValue, double secondValue)
        {
            return CompareDoubles(firstValue, secondValue) >= 0;
        }

        public static bool IsGreaterThan(double firstValue, double secondValue)
        {
            return CompareDoubles(firstValue, secondValue) > 0;
        }

        public static bool IsLessThanOrEqual(double firstValue, double secondValue)
        {
            return CompareDoubles(firstValue, secondValue) <= 0;
        }

        public static bool IsLessThan(double firstValue, double secondValue)
        {
            return CompareDoubles(firstValue, secondValue) < 0;
        }

        /// <summary>
        /// The tolerance is the smaller magnitude divided by 1E14. Comparing 100 with
        /// 100.0000000000005 gives a tolerance of 1E-12, so they compare equal. When either side is
        /// zero, the tolerance falls back to 1E-14, so IsZero accepts values up to 1E-14 in
        /// magnitude.
        /// </summary>
        public static int CompareDoubles(double firstValue, double secondValue)
        {
            var absoluteDifference = firstValue - secondValue;
            var smallerAbsoluteValue = Math.Min(Math.Abs(firstValue), Math.Abs(secondValue));

            if (smallerAbsoluteValue <= double.Epsilon)
                smallerAbsoluteValue = 1.0;

            var maxAbsoluteError = smallerAbsoluteValue / 1E14;

            if (Math.Abs(absoluteDifference) <= maxAbsoluteError)
                return 0;

            return absoluteDifference < 0.0 ? -1 : 1;
        }

        /// <summary>
        /// Uses a caller-given absolute tolerance with a strict bound, so a difference exactly
        /// equal to maxAbsoluteError is not equal, unlike the overload above.
        /// </summary>
        public static int CompareDoubles(double firstValue, double secondValue, double maxAbsoluteError)
        {
            var absoluteDifference = firstValue - secondValue;

            if (Math.Abs(absoluteDifference) < maxAbsoluteError)
                return 0;

            return absoluteDifference < 0.0 ? -1 : 1;
        }

        public static double BackCalculate(double startValue, double endValue, byte endDecimal, byte middleDecimal, char conversionOperator, bool doRound)
        {
            if (IsZero(startValue) || IsZero(endValue))
                return 0.0;

            // 'D' means the end equals start divided by middle; any other operator means start
            // times middle. The middle value is solved accordingly.
            var middleValue = Round((conversionOperator == 'D')
                ? startValue / endValue
                : endValue / startValue, middleDecimal);

            if (!doRound)
                return middleValue;

            var acceptableMiddleValue = middleValue;
            var originalMiddleValue = middleValue;

            var middleDecimalMultiplier = Math.Pow(10.0, middleDecimal);

            // Each pass checks whether the current middle still rebuilds endValue at endDecimal
            // places; if it does, it is kept and decimals are dropped. Example with 'D', start
            // 100, end 33.33, middleDecimal 4 and endDecimal 2: the middle is 3.0003, and
            // 100/3.0003 rounds to 33.33. 3.0 also works, and further trimming reaches 0, so 3.0
            // is returned.
            while (true)
            {
                if (IsZero(middleValue) || IsNotEqual(
                    endValue,
                    Round((conversionOperator == 'D') ? (startValue / middleValue) : (startValue * middleValue), endDecimal)))
                {
                    return acceptableMiddleValue;
                }

                // Dividing the multiplier by 10 rounds the original middle to one fewer decimal on
                // each pass, and passes that leave the value unchanged are skipped.
                for (acceptableMiddleValue = middleValue; IsEqual(acceptableMiddleValue, middleValue);)
                {
                    middleDecimalMultiplier /= 10.0;
                    middleValue = Round(originalMiddleValue * middleDecimalMultiplier, 0) / middleDecimalMultiplier;
                }
            }
        }

        public static double Min(double first, double second)
        {
            return IsLessThan(first, second) ? first : second;
        }

        public static double Max(double first, double second)
        {
            return IsGreaterThan(first, second) ? first : second;
        }
    }
}
