/*
 * Builds predicates for whole fiscal years. Each public method passes a start and an end offset in
 * years. The helper shifts the start and end of the current fiscal year by those offsets and tests
 * the field against the resulting inclusive range.
 */
using System;
using System.Collections.Generic;
using DateTimeGeneratorUtil = MelsaLor.Framework.Utility.DateTimeGeneratorUtil;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    public class FiscalYear
    {
        public Func<IDictionary<string, object>, bool> CurrentFiscalYear(string fieldName, string fiscalYear)
        {
            return FiscalYearCommon(0, 0, fieldName, fiscalYear);
        }

        public Func<IDictionary<string, object>, bool> PreviousFiscalYear(string fieldName, string fiscalYear)
        {
            return FiscalYearCommon(-1, -1, fieldName, fiscalYear);
        }

        public Func<IDictionary<string, object>, bool> NextFiscalYear(string fieldName, string fiscalYear)
        {
            return FiscalYearCommon(1, 1, fieldName, fiscalYear);
        }

        public Func<IDictionary<string, object>, bool> CurrentAndPreviousFiscalYear(string fieldName, string fiscalYear)
        {
            return FiscalYearCommon(-1, 0, fieldName, fiscalYear);
        }

        public Func<IDictionary<string, object>, bool> CurrentAndNextFiscalYear(string fieldName, string fiscalYear)
        {
            return FiscalYearCommon(0, 1, fieldName, fiscalYear);
        }

        private Func<IDictionary<string, object>, bool> FiscalYearCommon(int addFromDate, int addToDate,
                                                                                    string fieldName, string fiscalYear)
        {
            // Example: CurrentAndPreviousFiscalYear passes -1 and 0. The window then runs from one
            // year before the current fiscal year's start to the current fiscal year's end,
            // covering two fiscal years.
            DateTime fromDate = DateTimeGeneratorUtil.GetCurrentFiscalYear(fiscalYear).FromDate.AddYears(addFromDate);
            DateTime toDate = DateTimeGeneratorUtil.GetCurrentFiscalYear(fiscalYear).ToDate.AddYears(addToDate);
            Func<IDictionary<string, object>, bool> result;
            // Both bounds are fixed when the filter is built. The comparison goes through dynamic,
            // so the field must hold a value comparable with DateTime.
            result = d => ((dynamic)d[fieldName] >= fromDate) && ((dynamic)d[fieldName] <= toDate);
            return result;
        }
    }
}
