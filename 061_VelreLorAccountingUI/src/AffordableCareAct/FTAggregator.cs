/*
 * Counts, for one month at a time, how many hour-allocation rows qualify as full-time, so that a
 * Telerik grid column aggregate can show the count. AffordableCareActFTAggregator picks a
 * month-specific static calculator class from the column's SourceField. The Telerik base class
 * then calls that class's method named by AggregateMethodName, passing the rows. Each month
 * calculator forwards the rows to FTCountHelper with a fixed month name, and the helper switches
 * on that name to pick the matching units and status properties. A column that is not a month
 * units field falls back to DefaultFTCalculator, which yields 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore;
using VelreLor.AccountingUI.AffordableCareAct.ViewModel;
using Telerik.Windows.Data;

namespace VelreLor.AccountingUI.AffordableCareAct
{
    /// <summary>
    /// Holds the counting logic shared by all twelve month calculators, so the full-time rule
    /// differs between months only in which units and status properties it reads.
    /// </summary>
    internal static class FTCountHelper
    {
        /// <summary>
        /// Returns the count as a double, matching the return type of the calculators that call it.
        /// The month argument must exactly equal one of the twelve English month names in the
        /// switch, including case. Any other string matches no case, and the method returns 0.
        /// </summary>
        internal static double FTCountCalculatorByMonth<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector, string month)
        {
            // Declared as int because Enumerable.Count returns int; the value widens to double on
            // return.
            var result = 0;

            // An empty source returns 0 before the cast is attempted, so a group with no rows
            // shows a zero count.
            if (!source.Any())
            {
                return 0.0;
            }

            // The rows are expected to be AffordableCareActHourAllocationViewModel instances. The
            // cast gives typed access to the per-month units and status properties, which TSource
            // alone does not expose.
            var collectionOfItems = source as IEnumerable<AffordableCareActHourAllocationViewModel>;

            if (!collectionOfItems.Any())
            {
                return 0.0;
            }

            // Every case applies the same rule to a different month. A row counts if its units for
            // that month are at least 130, or if its status for that month maps to
            // MonthStatus.Fulltime whatever its units are. Example for January with three rows:
            // 140 units with any status counts; 100 units with JanStatus mapping to Fulltime
            // counts; 90 units with another status does not; the result is 2.
            switch (month)
            {
                case "January":
                    // Either condition alone is enough, and Count tests each row once. A row with
                    // full-time status and units of 130 or more is therefore counted once, never
                    // twice.
                    result = collectionOfItems.Count(e =>
                    AcctgMath.IsGreaterThanOrEqual(e.JanuaryUnits, 130) || CommonEnums.MapACAExemptStatusToMonthStatus(e.JanStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "February":
                    result = collectionOfItems.Count(e =>
                    AcctgMath.IsGreaterThanOrEqual(e.FebruaryUnits, 130) || CommonEnums.MapACAExemptStatusToMonthStatus(e.FebStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "March":
                    result = collectionOfItems.Count(e =>
                    AcctgMath.IsGreaterThanOrEqual(e.MarchUnits, 130) || CommonEnums.MapACAExemptStatusToMonthStatus(e.MarStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "April":
                    result = collectionOfItems.Count(e =>
                    AcctgMath.IsGreaterThanOrEqual(e.AprilUnits, 130) || CommonEnums.MapACAExemptStatusToMonthStatus(e.AprStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "May":
                    result = collectionOfItems.Count(e =>
                    AcctgMath.IsGreaterThanOrEqual(e.MayUnits, 130) || CommonEnums.MapACAExemptStatusToMonthStatus(e.MayStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "June":
                    result = collectionOfItems.Count(e =>
                    AcctgMath.IsGreaterThanOrEqual(e.JuneUnits, 130) || CommonEnums.MapACAExemptStatusToMonthStatus(e.JunStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "July":
                    result = collectionOfItems.Count(e =>
                    AcctgMath.IsGreaterThanOrEqual(e.JulyUnits, 130) || CommonEnums.MapACAExemptStatusToMonthStatus(e.JulStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "August":
                    result = collectionOfItems.Count(e =>
                    AcctgMath.IsGreaterThanOrEqual(e.AugustUnits, 130) || CommonEnums.MapACAExemptStatusToMonthStatus(e.AugStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "September":
                    result = collectionOfItems.Count(e =>
                    AcctgMath.IsGreaterThanOrEqual(e.SeptemberUnits, 130) || CommonEnums.MapACAExemptStatusToMonthStatus(e.SepStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "October":
                    result = collectionOfItems.Count(e =>
                    AcctgMath.IsGreaterThanOrEqual(e.OctoberUnits, 130) || CommonEnums.MapACAExemptStatusToMonthStatus(e.OctStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "November":
                    result = collectionOfItems.Count(e =>
                    AcctgMath.IsGreaterThanOrEqual(e.NovemberUnits, 130) || CommonEnums.MapACAExemptStatusToMonthStatus(e.NovStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "December":
                    result = collectionOfItems.Count(e =>
                    AcctgMath.IsGreaterThanOrEqual(e.DecemberUnits, 130) || CommonEnums.MapACAExemptStatusToMonthStatus(e.DecStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
            }

            // When the month name matched no case, result still holds its initial 0.
            return result;
        }
    }

    /// <summary>
    /// Telerik aggregate function for a grid column; the column's SourceField decides which month's
    /// full-time count it produces.
    /// </summary>
    public class AffordableCareActFTAggregator : EnumerableSelectorAggregateFunction
    {
        /// <summary>
        /// Names the static method that the base class invokes on the type returned by
        /// ExtensionMethodsType. Every calculator class in this file declares Calculate with the
        /// same (source, selector) signature.
        /// </summary>
        protected override string AggregateMethodName
        {
            get
            {
                return "Calculate";
            }
        }

        /// <summary>
        /// Maps the bound column name to its month calculator. Example: a column bound to
        /// MarchUnits gets MarchFTCalculator, which counts rows using MarchUnits and MarStatus.
        /// Names must match exactly, so a column bound to any other or differently spelled field
        /// gets DefaultFTCalculator and shows 0.
        /// </summary>
        protected override Type ExtensionMethodsType
        {
            get
            {
                switch (this.SourceField)
                {
                    case "JanuaryUnits":
                        return typeof(JanuaryFTCalculator);
                    case "FebruaryUnits":
                        return typeof(FebruaryFTCalculator);
                    case "MarchUnits":
                        return typeof(MarchFTCalculator);
                    case "AprilUnits":
                        return typeof(AprilFTCalculator);
                    case "MayUnits":
                        return typeof(MayFTCalculator);
                    case "JuneUnits":
                        return typeof(JuneFTCalculator);
                    case "JulyUnits":
                        return typeof(JulyFTCalculator);
                    case "AugustUnits":
                        return typeof(AugustFTCalculator);
                    case "SeptemberUnits":
                        return typeof(SeptemberFTCalculator);
                    case "OctoberUnits":
                        return typeof(OctoberFTCalculator);
                    case "NovemberUnits":
                        return typeof(NovemberFTCalculator);
                    case "DecemberUnits":
                        return typeof(DecemberFTCalculator);
                    default:
                        return typeof(DefaultFTCalculator);
                }
            }
        }
    }

    /// <summary>
    /// Fallback for columns that are not a month units field; it returns 0 without reading the
    /// source.
    /// </summary>
    public static class DefaultFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return 0.0;
        }
    }

    /// <summary>
    /// This calculator and the ones after it, through DecemberFTCalculator, differ only in the
    /// month name they pass to the helper. That name must be spelled as in the helper's switch, or
    /// the count is always 0.
    /// </summary>
    public static class JanuaryFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "January");
        }
    }

    public static class FebruaryFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "February");
        }
    }

    public static class MarchFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "March");
        }
    }

    public static class AprilFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "April");
        }
    }

    public static class MayFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "May");
        }
    }

    public static class JuneFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "June");
        }
    }

    public static class JulyFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "July");
        }
    }

    public static class AugustFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "August");
        }
    }

    public static class SeptemberFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "September");
        }
    }

    public static class OctoberFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "October");
        }
    }

    public static class NovemberFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "November");
        }
    }

    /// <summary>
    /// Last month calculator; it reads DecemberUnits and DecStatus through the helper's December
    /// case.
    /// </summary>
    public static class DecemberFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "December");
        }
    }
}
