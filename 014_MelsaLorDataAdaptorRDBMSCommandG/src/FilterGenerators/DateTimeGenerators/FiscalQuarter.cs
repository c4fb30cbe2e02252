/*
 * Builds fiscal-quarter BETWEEN filters for a date column. It works like the calendar-quarter
 * generator, except that the quarter list comes from DateTimeGeneratorUtil.GetFiscalQuarter with
 * the caller's fiscalYear setting. Each public method therefore needs that setting as well as the
 * field name.
 */
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Utility;
using System.Web;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class FiscalQuarter : FilterGeneratorBase
    {
        public FiscalQuarter()
            : base()
        {
        }

        public string CurrentFiscalQuarter(string fieldName, string fiscalYear)
        {
            return GetNearestFiscalQuarter(0, 0, fieldName, fiscalYear);
        }

        public string CurrentAndNextFiscalQuarter(string fieldName, string fiscalYear)
        {
            return GetNearestFiscalQuarter(0, 1, fieldName, fiscalYear);
        }

        public string CurrentAndPreviousFiscalQuarter(string fieldName, string fiscalYear)
        {
            return GetNearestFiscalQuarter(-1, 0, fieldName, fiscalYear);
        }

        public string NextFiscalQuarter(string fieldName, string fiscalYear)
        {
            // The first offset goes to preOffsetQuarter and the second to currentQuarterOffset.
            // The pairs are (1, 1) for next and (-1, -1) for previous, while spans use unequal
            // pairs such as (0, 2).
            return GetNearestFiscalQuarter(1, 1, fieldName, fiscalYear);
        }

        public string PreviousFiscalQuarter(string fieldName, string fiscalYear)
        {
            return GetNearestFiscalQuarter(-1, -1, fieldName, fiscalYear);
        }

        public string CurrentAndNext3FiscalQuarter(string fieldName, string fiscalYear)
        {
            return GetNearestFiscalQuarter(0, 2, fieldName, fiscalYear);
        }

        public string CustomInTimePeriod(string fieldName, string value, string fiscalYear)
        {
            var offset = int.Parse(value);
            // The value is a year count multiplied into quarters. "1" gives (0, 4), "-2" gives
            // (-8, 0), and "0" gives (0, 0).
            if (offset > 0)
                return GetNearestFiscalQuarter(0, offset * 4, fieldName, fiscalYear);

            return GetNearestFiscalQuarter(offset * 4, 0, fieldName, fiscalYear);
        }

        private string GetNearestFiscalQuarter(int preOffsetQuarter, int currentQuarterOffset,
            string dbFieldFormatted, string fiscalYear)
        {
            var lstQuarters = DateTimeGeneratorUtil.GetFiscalQuarter(fiscalYear);

            string fromDate, toDate;
            bool found = DateTimeGeneratorUtil.CalendarFiscalQuarterCommon(lstQuarters, preOffsetQuarter, currentQuarterOffset, dbFieldFormatted, out fromDate, out toDate);

            // The util returns from and to as strings, which go straight into ConvertToDateTime.
            return string.Format(FunctionFormat.BetweenFormat(true), dbFieldFormatted, FunctionFormat.ConvertToDateTime(fromDate, "DB_Default_Datetime"), FunctionFormat.ConvertToDateTime(toDate, "DB_Default_Datetime"));
        }
    }
}
