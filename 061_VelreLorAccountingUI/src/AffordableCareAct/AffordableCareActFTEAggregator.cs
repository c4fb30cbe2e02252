using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore;
using VelreLor.AccountingUI.AffordableCareAct.ViewModel;
using Telerik.Windows.Data;

namespace VelreLor.AccountingUI.AffordableCareAct
{
    /// <summary>
    /// Footer calculation shared by the month calculator classes below. Each of them passes its
    /// month name.
    /// </summary>
    internal static class FTECountHelper
    {
        // Formula: FTE = Z / 120
        /*
            where:
            Z = the sum of all full-time
                employees’ hours of service plus the sum of all part-time employees’ hours of service
                during the calendar month, with the monthly sum for any part-time employee
                rounded to the nearest hour and not to exceed 120

            full-time employee
            hourly employee
            An employee who is classified as an hourly employee based on federal tax law requirements,
            where employee services are performed on a pay-for-time basis.

            salaried employee
            An employee who is classified as a salaried employee, based on federal tax law requirements,
            where employee services are performed on a salaried basis.

            hour of service
            Each hour for which an employee is directly or indirectly paid, or entitled to payment, by the
            employer for the performance of duties.
            In the case of employees who are not compensated on an hourly basis, determine hours of
            service for that period based on actual hours worked, as well as any non-work hours for which
            the employee is paid, or entitled to payment. Employers may use any reasonable method of
            estimating, using a consistent method that takes into account all hours of service for which
            the employee earns or has the right to payment.
         */
        internal static double FTECountCalculatorByMonth<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector, string month)
        {
            // Returns part-time hours capped at 120 per person, divided by 120, plus one per
            // full-time row. For example, Default rows with 80 and 150 hours and three Fulltime
            // rows give (80 + 120) / 120 + 3 = 4.6667. The result is not rounded.
            double result = 0;

            // An empty group or grid gives a footer of 0.
            if (!source.Any())
            {
                return 0;
            }

            // Rows are read through the monthly status and units properties of
            // AffordableCareActHourAllocationViewModel.
            var sourceList = source as IEnumerable<AffordableCareActHourAllocationViewModel>;

            if (!sourceList.Any())
            {
                return 0;
            }

            // The month must exactly match one of the full English month names, including case.
            // Any other string leaves the result at 0.
            switch (month)
            {
                case "January":
                    // Each row's status is mapped through MapACAExemptStatusToMonthStatus. A
                    // Default row adds its hours, and 120 or more counts as exactly 120. Rows with
                    // any other status add no hours. Only the summed hours are divided by 120.
                    // Each Fulltime row then adds a whole 1, whatever its units, and rows in any
                    // other status add nothing.
                    result = sourceList.Sum(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.JanStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? AcctgMath.IsGreaterThanOrEqual(e.JanuaryUnits, 120) ? 120 : e.JanuaryUnits : 0) / 120 + sourceList.Count(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.JanStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "February":
                    // Same rule as January using the February fields. In every case, the status
                    // and units read must belong to the same month, or rows are classified by one
                    // month and measured by another.
                    result = sourceList.Sum(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.FebStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? AcctgMath.IsGreaterThanOrEqual(e.FebruaryUnits, 120) ? 120 : e.FebruaryUnits : 0) / 120 + sourceList.Count(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.FebStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "March":
                    // Same rule using the March status and units.
                    result = sourceList.Sum(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.MarStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? AcctgMath.IsGreaterThanOrEqual(e.MarchUnits, 120) ? 120 : e.MarchUnits : 0) / 120 + sourceList.Count(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.MarStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "April":
                    // Same rule using the April status and units.
                    result = sourceList.Sum(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.AprStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? AcctgMath.IsGreaterThanOrEqual(e.AprilUnits, 120) ? 120 : e.AprilUnits : 0) / 120 + sourceList.Count(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.AprStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "May":
                    // Same rule using the May status and units.
                    result = sourceList.Sum(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.MayStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? AcctgMath.IsGreaterThanOrEqual(e.MayUnits, 120) ? 120 : e.MayUnits : 0) / 120 + sourceList.Count(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.MayStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "June":
                    // Same rule using the June status and units.
                    result = sourceList.Sum(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.JunStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? AcctgMath.IsGreaterThanOrEqual(e.JuneUnits, 120) ? 120 : e.JuneUnits : 0) / 120 + sourceList.Count(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.JunStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "July":
                    // Same rule using the July status and units.
                    result = sourceList.Sum(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.JulStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? AcctgMath.IsGreaterThanOrEqual(e.JulyUnits, 120) ? 120 : e.JulyUnits : 0) / 120 + sourceList.Count(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.JulStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "August":
                    // Same rule using the August status and units.
                    result = sourceList.Sum(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.AugStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? AcctgMath.IsGreaterThanOrEqual(e.AugustUnits, 120) ? 120 : e.AugustUnits : 0) / 120 + sourceList.Count(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.AugStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "September":
                    // Same rule using the September status and units.
                    result = sourceList.Sum(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.SepStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? AcctgMath.IsGreaterThanOrEqual(e.SeptemberUnits, 120) ? 120 : e.SeptemberUnits : 0) / 120 + sourceList.Count(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.SepStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "October":
                    // Same rule using the October status and units.
                    result = sourceList.Sum(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.OctStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? AcctgMath.IsGreaterThanOrEqual(e.OctoberUnits, 120) ? 120 : e.OctoberUnits : 0) / 120 + sourceList.Count(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.OctStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "November":
                    // Same rule using the November status and units.
                    result = sourceList.Sum(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.NovStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? AcctgMath.IsGreaterThanOrEqual(e.NovemberUnits, 120) ? 120 : e.NovemberUnits : 0) / 120 + sourceList.Count(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.NovStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                case "December":
                    // Same rule using the December status and units.
                    result = sourceList.Sum(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.DecStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? AcctgMath.IsGreaterThanOrEqual(e.DecemberUnits, 120) ? 120 : e.DecemberUnits : 0) / 120 + sourceList.Count(e => CommonEnums.MapACAExemptStatusToMonthStatus(e.DecStatus) == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    break;
                default:
                    break;
            }
            return result;
        }
    }

    /// <summary>
    /// AffordableCareActFTEAggregator Class
    /// </summary>
    public class AffordableCareActFTEAggregator : EnumerableSelectorAggregateFunction
    {
        /// <summary>
        /// AggregateMethodName
        /// </summary>
        protected override string AggregateMethodName
        {
            get
            {
                // Telerik looks up and calls a static method with this name on the type returned
                // by ExtensionMethodsType. Every calculator class must keep a Calculate method
                // with a matching generic signature, or the aggregate cannot be built.
                return "Calculate";
            }
        }

        /// <summary>
        /// ExtensionMethodsType
        /// </summary>
        protected override Type ExtensionMethodsType
        {
            get
            {
                // SourceField is the property name the aggregate is bound to, and it selects the
                // month class. The names must match the view model's units properties exactly.
                switch (SourceField)
                {
                    case "JanuaryUnits":
                        return typeof(JanuaryFTECalculator);
                    case "FebruaryUnits":
                        return typeof(FebruaryFTECalculator);
                    case "MarchUnits":
                        return typeof(MarchFTECalculator);
                    case "AprilUnits":
                        return typeof(AprilFTECalculator);
                    case "MayUnits":
                        return typeof(MayFTECalculator);
                    case "JuneUnits":
                        return typeof(JuneFTECalculator);
                    case "JulyUnits":
                        return typeof(JulyFTECalculator);
                    case "AugustUnits":
                        return typeof(AugustFTECalculator);
                    case "SeptemberUnits":
                        return typeof(SeptemberFTECalculator);
                    case "OctoberUnits":
                        return typeof(OctoberFTECalculator);
                    case "NovemberUnits":
                        return typeof(NovemberFTECalculator);
                    case "DecemberUnits":
                        return typeof(DecemberFTECalculator);

                    // Any field that is not a monthly units column falls back to a calculator that
                    // always yields 0.
                    default:
                        return typeof(DefaultFTECalculator);
                }
            }
        }
    }

    /// <summary>
    /// Default FTE Calculator Class
    /// </summary>
    public static class DefaultFTECalculator
    {
        /// <summary>
        /// Calculate
        /// </summary>
        /// <typeparam name="TSource">IEnumerable</typeparam>
        /// <param name="source">source</param>
        /// <param name="selector">selector</param>
        /// <returns>double</returns>
        public static double Calculate<TSource>(
           IEnumerable<TSource> source,
           Func<TSource, double> selector)
        {
            // Columns that are not month units show a zero footer instead of an error.
            return 0;
        }
    }

    /// <summary>
    /// January FTE Calculator Class
    /// </summary>
    public static class JanuaryFTECalculator
    {
        /// <summary>
        /// Calculate
        /// </summary>
        /// <typeparam name="TSource">IEnumerable</typeparam>
        /// <param name="source">source</param>
        /// <param name="selector">selector</param>
        /// <returns>double</returns>
        public static double Calculate<TSource>(
           IEnumerable<TSource> source,
           Func<TSource, double> selector)
        {
            // This name must match the "January" case label in FTECountCalculatorByMonth exactly.
            // Otherwise the footer is 0.
            return FTECountHelper.FTECountCalculatorByMonth(source, selector, "January");
        }
    }

    /// <summary>
    /// February FTE Calculator Class
    /// </summary>
    public static class FebruaryFTECalculator
    {
        /// <summary>
        /// Calculate
        /// </summary>
        /// <typeparam name="TSource">IEnumerable</typeparam>
        /// <param name="source">source</param>
        /// <param name="selector">selector</param>
        /// <returns>double</returns>
        public static double Calculate<TSource>(
           IEnumerable<TSource> source,
           Func<TSource, double> selector)
        {
            // Must match the "February" case label exactly.
            return FTECountHelper.FTECountCalculatorByMonth(source, selector, "February");
        }
    }

    /// <summary>
    /// March FTE Calculator Class
    /// </summary>
    public static class MarchFTECalculator
    {
        /// <summary>
        /// Calculate
        /// </summary>
        /// <typeparam name="TSource">IEnumerable</typeparam>
        /// <param name="source">source</param>
        /// <param name="selector">selector</param>
        /// <returns>double</returns>
        public static double Calculate<TSource>(
           IEnumerable<TSource> source,
           Func<TSource, double> selector)
        {
            // Must match the "March" case label exactly.
            return FTECountHelper.FTECountCalculatorByMonth(source, selector, "March");
        }
    }

    /// <summary>
    /// April FTE Calculator Class
    /// </summary>
    public static class AprilFTECalculator
    {
        /// <summary>
        /// Calculate
        /// </summary>
        /// <typeparam name="TSource">IEnumerable</typeparam>
        /// <param name="source">source</param>
        /// <param name="selector">selector</param>
        /// <returns>double</returns>
        public static double Calculate<TSource>(
           IEnumerable<TSource> source,
           Func<TSource, double> selector)
        {
            // Must match the "April" case label exactly.
            return FTECountHelper.FTECountCalculatorByMonth(source, selector, "April");
        }
    }

    /// <summary>
    /// May FTE Calculator Class
    /// </summary>
    public static class MayFTECalculator
    {
        /// <summary>
        /// Calculate
        /// </summary>
        /// <typeparam name="TSource">IEnumerable</typeparam>
        /// <param name="source">source</param>
        /// <param name="selector">selector</param>
        /// <returns>double</returns>
        public static double Calculate<TSource>(
           IEnumerable<TSource> source,
           Func<TSource, double> selector)
        {
            // Must match the "May" case label exactly.
            return FTECountHelper.FTECountCalculatorByMonth(source, selector, "May");
        }
    }

    /// <summary>
    /// June FTE Calculator Class
    /// </summary>
    public static class JuneFTECalculator
    {
        /// <summary>
        /// Calculate
        /// </summary>
        /// <typeparam name="TSource">IEnumerable</typeparam>
        /// <param name="source">source</param>
        /// <param name="selector">selector</param>
        /// <returns>double</returns>
        public static double Calculate<TSource>(
           IEnumerable<TSource> source,
           Func<TSource, double> selector)
        {
            // Must match the "June" case label exactly.
            return FTECountHelper.FTECountCalculatorByMonth(source, selector, "June");
        }
    }

    /// <summary>
    /// July FTE Calculator Class
    /// </summary>
    public static class JulyFTECalculator
    {
        /// <summary>
        /// Calculate
        /// </summary>
        /// <typeparam name="TSource">IEnumerable</typeparam>
        /// <param name="source">source</param>
        /// <param name="selector">selector</param>
        /// <returns>double</returns>
        public static double Calculate<TSource>(
           IEnumerable<TSource> source,
           Func<TSource, double> selector)
        {
            // Must match the "July" case label exactly.
            return FTECountHelper.FTECountCalculatorByMonth(source, selector, "July");
        }
    }

    /// <summary>
    /// August FTE Calculator Class
    /// </summary>
    public static class AugustFTECalculator
    {
        /// <summary>
        /// Calculate
        /// </summary>
        /// <typeparam name="TSource">IEnumerable</typeparam>
        /// <param name="source">source</param>
        /// <param name="selector">selector</param>
        /// <returns>double</returns>
        public static double Calculate<TSource>(
           IEnumerable<TSource> source,
           Func<TSource, double> selector)
        {
            // Must match the "August" case label exactly.
            return FTECountHelper.FTECountCalculatorByMonth(source, selector, "August");
        }
    }

    /// <summary>
    /// September FTE Calculator Class
    /// </summary>
    public static class SeptemberFTECalculator
    {
        /// <summary>
        /// Calculate
        /// </summary>
        /// <typeparam name="TSource">IEnumerable</typeparam>
        /// <param name="source">source</param>
        /// <param name="selector">selector</param>
        /// <returns>double</returns>
        public static double Calculate<TSource>(
           IEnumerable<TSource> source,
           Func<TSource, double> selector)
        {
            // Must match the "September" case label exactly.
            return FTECountHelper.FTECountCalculatorByMonth(source, selector, "September");
        }
    }

    /// <summary>
    /// October FTE Calculator Class
    /// </summary>
    public static class OctoberFTECalculator
    {
        /// <summary>
        /// Calculate
        /// </summary>
        /// <typeparam name="TSource">IEnumerable</typeparam>
        /// <param name="source">source</param>
        /// <param name="selector">selector</param>
        /// <returns>double</returns>
        public static double Calculate<TSource>(
           IEnumerable<TSource> source,
           Func<TSource, double> selector)
        {
            // Must match the "October" case label exactly.
            return FTECountHelper.FTECountCalculatorByMonth(source, selector, "October");
        }
    }

    /// <summary>
    /// November FTE Calculator Class
    /// </summary>
    public static class NovemberFTECalculator
    {
        /// <summary>
        /// Calculate
        /// </summary>
        /// <typeparam name="TSource">IEnumerable</typeparam>
        /// <param name="source">source</param>
        /// <param name="selector">selector</param>
        /// <returns>double</returns>
        public static double Calculate<TSource>(
           IEnumerable<TSource> source,
           Func<TSource, double> selector)
        {
            // Must match the "November" case label exactly.
            return FTECountHelper.FTECountCalculatorByMonth(source, selector, "November");
        }
    }

    /// <summary>
    /// December FTE Calculator Class
    /// </summary>
    public static class DecemberFTECalculator
    {
        /// <summary>
        /// Calculate
        /// </summary>
        /// <typeparam name="TSource">IEnumerable</typeparam>
        /// <param name="source">source</param>
        /// <param name="selector">selector</param>
        /// <returns>double</returns>
        public static double Calculate<TSource>(
           IEnumerable<TSource> source,
           Func<TSource, double> selector)
        {
            // Must match the "December" case label exactly.
            return FTECountHelper.FTECountCalculatorByMonth(source, selector, "December");
        }
    }
}
