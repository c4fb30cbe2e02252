/*
 * Builds fiscal-year BETWEEN filters for a date column. Every method reads the current fiscal
 * year's FromDate and ToDate from DateTimeGeneratorUtil.GetCurrentFiscalYear for the caller's
 * fiscalYear setting. It shifts the start and the end by separate year offsets, renders both to
 * whole seconds and fills the BetweenFormat template.
 */
using MelsaLor.Framework.Utility;
using System;
using System.Web;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class FiscalYear : FilterGeneratorBase
    {
        public FiscalYear()
            : base()
        {
        }

        public string CurrentFiscalYear(string fieldName, string fiscalYear)
        {
            return GetNearestFiscalYear(0, 0, fieldName, fiscalYear);
        }

        public string PreviousFiscalYear(string fieldName, string fiscalYear)
        {
            return GetNearestFiscalYear(-1, -1, fieldName, fiscalYear);
        }

        public string NextFiscalYear(string fieldName, string fiscalYear)
        {
            return GetNearestFiscalYear(1, 1, fieldName, fiscalYear);
        }

        public string CurrentAndPreviousFiscalYear(string fieldName, string fiscalYear)
        {
            return GetNearestFiscalYear(-1, 0, fieldName, fiscalYear);
        }

        public string CurrentAndNextFiscalYear(string fieldName, string fiscalYear)
        {
            return GetNearestFiscalYear(0, 1, fieldName, fiscalYear);
        }

        public string CustomInTimePeriod(string fieldName, string value, string fiscalYear)
        {
            var offset = int.Parse(value);
            DateTime fromDate, toDate;
            // Positive offsets extend the end and keep the current start, while zero or negative
            // ones move the start back and keep the current end. "2" runs from the current start
            // to the end two years ahead. "-3" runs from three years back to the current end. "0"
            // takes the else branch and yields the current fiscal year.
            if (offset > 0)
            {
                fromDate = DateTimeGeneratorUtil.GetCurrentFiscalYear(fiscalYear).FromDate.AddYears(0);
                toDate = DateTimeGeneratorUtil.GetCurrentFiscalYear(fiscalYear).ToDate.AddYears(offset);
            }
            else
            {
                fromDate = DateTimeGeneratorUtil.GetCurrentFiscalYear(fiscalYear).FromDate.AddYears(offset);
                toDate = DateTimeGeneratorUtil.GetCurrentFiscalYear(fiscalYear).ToDate.AddYears(0);
            }

            string fromDateStr = FunctionFormat.ConvertToDateTime(fromDate.ToString("yyyy-MM-dd HH:mm:ss"), "DB_Default_Datetime");
            string toDateStr = FunctionFormat.ConvertToDateTime(toDate.ToString("yyyy-MM-dd HH:mm:ss"), "DB_Default_Datetime");

            return string.Format(FunctionFormat.BetweenFormat(true), fieldName, fromDateStr, toDateStr);
        }

        private string GetNearestFiscalYear(int preOffsetYear, int currentYearOffset,
            string dbFieldFormatted, string fiscalYear)
        {
            // The util is called once per bound: the start moves by preOffsetYear and the end by
            // currentYearOffset. So (-1, -1) is last fiscal year, and (0, 1) runs from this year's
            // start to next year's end. AddYears turns 29 February into 28 February in a non-leap
            // year.
            var fromDate = DateTimeGeneratorUtil.GetCurrentFiscalYear(fiscalYear).FromDate.AddYears(preOffsetYear);
            var toDate = DateTimeGeneratorUtil.GetCurrentFiscalYear(fiscalYear).ToDate.AddYears(currentYearOffset);

            string fromDateStr = FunctionFormat.ConvertToDateTime(fromDate.ToString("yyyy-MM-dd HH:mm:ss"), "DB_Default_Datetime");
            string toDateStr = FunctionFormat.ConvertToDateTime(toDate.ToString("yyyy-MM-dd HH:mm:ss"), "DB_Default_Datetime");

            return string.Format(FunctionFormat.BetweenFormat(true), dbFieldFormatted, fromDateStr, toDateStr);
        }
    }
}
