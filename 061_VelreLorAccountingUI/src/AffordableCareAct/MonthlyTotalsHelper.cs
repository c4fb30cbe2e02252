/*
 * Provides one static calculator per month from May through December. Each has the same generic
 * signature and forwards the source and selector to
 * MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth, adding only its month name as a string. Each
 * calculator's result is exactly what that helper returns for the month it names.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingUI.AffordableCareAct
{
    /// <summary>
    /// The class name fixes the month, so the Calculate signature carries no month argument.
    /// </summary>
    public static class MayMonthlyTotalsCalculator
    {
        /// <summary>
        /// The source and selector are passed on unchanged, with no null check or filtering here.
        /// </summary>
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "May");
        }
    }
    public static class JuneMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            // The explicit TSource type argument is the same one inference supplies in the other
            // calculators, so the call behaves identically.
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth<TSource>(source, selector, "June");
        }
    }
    public static class JulyMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "July");
        }
    }
    public static class AugustMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "August");
        }
    }
    public static class SeptemberMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "September");
        }
    }
    public static class OctoberMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "October");
        }
    }
    public static class NovemberMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "November");
        }
    }
    public static class DecemberMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            // Together with the seven classes above, this gives eight month calculators that
            // differ only in the month string passed.
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "December");
        }
    }

}
