/*
 * Totals the hours for one month across hour-allocation rows, for display as a Telerik grid column
 * aggregate. AffordableCareActMonthlyTotalsAggregator picks a month-specific calculator class from
 * the column's SourceField, and the base class calls that class's Calculate method. The calculator
 * passes a fixed month name to MonthlyTotalsHelper, which sums one value per row. A row's mapped
 * month status can replace its recorded units: full-time status contributes a flat 130,
 * exempt-or-not-working contributes 0, and any other status contributes the units as recorded.
 * Columns outside the twelve month units fields get DefaultMonthlyTotalsCalculator and show 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingUI.AffordableCareAct.ViewModel;
using Telerik.Windows.Data;

namespace VelreLor.AccountingUI.AffordableCareAct
{
    /// <summary>
    /// Holds the summing logic shared by the twelve month calculators; months differ only in which
    /// units and status properties are read.
    /// </summary>
    internal static class MonthlyTotalsHelper
    {
        /// <summary>
        /// Returns the month total as a double. The month argument must exactly equal one of the
        /// twelve English month names in the switch, including case; anything else leaves the total
        /// at 0. Unlike the full-time count helper in this namespace, this helper does not filter
        /// rows. It substitutes a value by status, so every row adds something to the sum, even if
        /// only 0.
        /// </summary>
        internal static double MonthlyTotalsCalculatorByMonth<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector, string month)
        {
            // Starts at 0.0 so that 0 is returned when no case matches.
            var result = 0.0;

            // Empty input returns 0 before any cast or status mapping takes place.
            if (!source.Any())
            {
                return 0.0;
            }

            // The rows are expected to be AffordableCareActHourAllocationViewModel instances. The
            // cast gives typed access to the per-month units and status properties.
            var collectionOfItems = source as IEnumerable<AffordableCareActHourAllocationViewModel>;

            if (!collectionOfItems.Any())
            {
                return 0.0;
            }

            // Each case applies the same three-way choice per row. It maps the month status with
            // CommonEnums.MapACAExemptStatusToMonthStatus, tests it against Fulltime, then against
            // ExemptOrNotWorking, and only otherwise uses the units. Status overrides units in
            // both special cases, so changing a row's units has no effect on the total while its
            // status maps to either value.
            switch (month)
            {
                case "January":
                    // Example for January with three rows: JanStatus mapping to Fulltime with 80
                    // units adds 130; JanStatus mapping to ExemptOrNotWorking with 50 units adds
                    // 0; another status with 95 units adds 95; the total is 225. The mapping call
                    // can run twice for a row, once for each test.
                    result = collectionOfItems.Sum(e =>
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.JanStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 :
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.JanStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.ExemptOrNotWorking ? 0 :
                   e.JanuaryUnits);
                    break;
                case "February":
                    // As in January, a row whose February status maps to Fulltime adds exactly
                    // 130, whether its FebruaryUnits are 40 or 160. The total can therefore be
                    // lower or higher than the raw sum of the units.
                    result = collectionOfItems.Sum(e =>
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.FebStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 :
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.FebStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.ExemptOrNotWorking ? 0 :
                   e.FebruaryUnits);
                    break;
                case "March":
                    result = collectionOfItems.Sum(e =>
                  CommonEnums.MapACAExemptStatusToMonthStatus(e.MarStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 :
                  CommonEnums.MapACAExemptStatusToMonthStatus(e.MarStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.ExemptOrNotWorking ? 0 :
                  e.MarchUnits);
                    break;
                case "April":
                    result = collectionOfItems.Sum(e =>
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.AprStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 :
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.AprStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.ExemptOrNotWorking ? 0 :
                   e.AprilUnits);
                    break;
                case "May":
                    result = collectionOfItems.Sum(e =>
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.MayStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 :
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.MayStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.ExemptOrNotWorking ? 0 :
                    e.MayUnits);
                    break;
                case "June":
                    result = collectionOfItems.Sum(e =>
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.JunStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 :
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.JunStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.ExemptOrNotWorking ? 0 :
                   e.JuneUnits);
                    break;
                case "July":
                    result = collectionOfItems.Sum(e =>
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.JulStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 :
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.JulStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.ExemptOrNotWorking ? 0 :
                   e.JulyUnits);
                    break;
                case "August":
                    result = collectionOfItems.Sum(e =>
                    CommonEnums.MapACAExemptStatusToMonthStatus(e.AugStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 :
                    CommonEnums.MapACAExemptStatusToMonthStatus(e.AugStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.ExemptOrNotWorking ? 0 :
                    e.AugustUnits);
                    break;
                case "September":
                    result = collectionOfItems.Sum(e =>
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.SepStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 :
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.SepStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.ExemptOrNotWorking ? 0 :
                   e.SeptemberUnits);
                    break;
                case "October":
                    result = collectionOfItems.Sum(e =>
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.OctStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 :
                   CommonEnums.MapACAExemptStatusToMonthStatus(e.OctStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.ExemptOrNotWorking ? 0 :
                   e.OctoberUnits);
                    break;
                case "November":
                    result = collectionOfItems.Sum(e =>
                  CommonEnums.MapACAExemptStatusToMonthStatus(e.NovStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 :
                  CommonEnums.MapACAExemptStatusToMonthStatus(e.NovStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.ExemptOrNotWorking ? 0 :
                  e.NovemberUnits);
                    break;
                case "December":
                    // The December case follows the same pattern, reading DecStatus for both tests
                    // and DecemberUnits for the fallback.
                    result = collectionOfItems.Sum(e =>
                  CommonEnums.MapACAExemptStatusToMonthStatus(e.DecStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 :
                  CommonEnums.MapACAExemptStatusToMonthStatus(e.DecStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.ExemptOrNotWorking ? 0 :
                  e.DecemberUnits);
                    break;
            }

            // If the month matched no case, this is still the initial 0.0.
            return result;
        }
    }

    /// <summary>
    /// Telerik aggregate function that turns a grid column's bound month field into that month's
    /// status-adjusted hours total.
    /// </summary>
    public class AffordableCareActMonthlyTotalsAggregator : EnumerableSelectorAggregateFunction
    {
        /// <summary>
        /// Gives the name of the static method that the base class calls on the type from
        /// ExtensionMethodsType. Each calculator class below declares Calculate with the matching
        /// (source, selector) signature.
        /// </summary>
        protected override string AggregateMethodName
        {
            get
            {
                return "Calculate";
            }
        }

        /// <summary>
        /// Chooses the calculator by the exact SourceField name. Example: a column bound to
        /// OctoberUnits gets OctoberMonthlyTotalsCalculator, which sums using OctoberUnits and
        /// OctStatus. The twelve names here are the same ones AffordableCareActFTAggregator
        /// switches on.
        /// </summary>
        protected override Type ExtensionMethodsType
        {
            get
            {
                switch (this.SourceField)
                {
                    case "JanuaryUnits":
                        return typeof(JanuaryMonthlyTotalsCalculator);
                    case "FebruaryUnits":
                        return typeof(FebruaryMonthlyTotalsCalculator);
                    case "MarchUnits":
                        return typeof(MarchMonthlyTotalsCalculator);
                    case "AprilUnits":
                        return typeof(AprilMonthlyTotalsCalculator);
                    case "MayUnits":
                        return typeof(MayMonthlyTotalsCalculator);
                    case "JuneUnits":
                        return typeof(JuneMonthlyTotalsCalculator);
                    case "JulyUnits":
                        return typeof(JulyMonthlyTotalsCalculator);
                    case "AugustUnits":
                        return typeof(AugustMonthlyTotalsCalculator);
                    case "SeptemberUnits":
                        return typeof(SeptemberMonthlyTotalsCalculator);
                    case "OctoberUnits":
                        return typeof(OctoberMonthlyTotalsCalculator);
                    case "NovemberUnits":
                        return typeof(NovemberMonthlyTotalsCalculator);
                    case "DecemberUnits":
                        return typeof(DecemberMonthlyTotalsCalculator);
                    default:
                        return typeof(DefaultMonthlyTotalsCalculator);
                }
            }
        }
    }

    /// <summary>
    /// Fallback for unrecognized columns; it returns 0 without enumerating the source, so such a
    /// column shows a zero total.
    /// </summary>
    public static class DefaultMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return 0.0;
        }
    }

    /// <summary>
    /// This calculator and each one after it, through DecemberMonthlyTotalsCalculator, only forward
    /// the rows and a fixed month name. That name must match the helper's case spelling, or the
    /// total is 0.
    /// </summary>
    public static class JanuaryMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "January");
        }
    }

    public static class FebruaryMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "February");
        }
    }

    public static class MarchMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "March");
        }
    }

    public static class AprilMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "April");
        }
    }

    public static class MayMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "May");
        }
    }

    public static class JuneMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "June");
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

    /// <summary>
    /// Final month calculator; it uses the helper's December case, which reads DecemberUnits and
    /// DecStatus.
    /// </summary>
    public static class DecemberMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "December");
        }
    }
}
