/*
 * Builds quarter-range BETWEEN filters for a date column from the calendar-quarter list. Each
 * public method picks a pair of quarter offsets and hands it to GetNearestCalendarQuarter. That
 * method asks DateTimeGeneratorUtil.CalendarFiscalQuarterCommon for from and to date strings and
 * wraps them in the BetweenFormat template.
 */
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Utility;
using System.Web;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class CalendarQuarter : FilterGeneratorBase
    {
        public CalendarQuarter()
            : base()
        {
        }

        public string CurrentCalendarQuarter(string fieldName)
        {
            return GetNearestCalendarQuarter(0, 0, fieldName);
        }

        public string CurrentAndNextCalendarQuarter(string fieldName)
        {
            return GetNearestCalendarQuarter(0, 1, fieldName);
        }

        public string CurrentAndPreviousCalendarQuarter(string fieldName)
        {
            return GetNearestCalendarQuarter(-1, 0, fieldName);
        }

        public string NextCalendarQuarter(string fieldName)
        {
            return GetNearestCalendarQuarter(1, 1, fieldName);
        }

        public string PreviousCalendarQuarter(string fieldName)
        {
            return GetNearestCalendarQuarter(-1, -1, fieldName);
        }

        public string CurrentAndNext3CalendarQuarter(string fieldName)
        {
            return GetNearestCalendarQuarter(0, 2, fieldName);
        }

        public string CustomInTimePeriod(string fieldName, string value)
        {
            // The value is read as a count of years and turned into quarters. "2" gives offsets
            // (0, 8), "-1" gives (-4, 0), and "0" falls to the second branch as (0, 0).
            var offsetTime = int.Parse(value);
            if (offsetTime > 0)
                return GetNearestCalendarQuarter(0, offsetTime * 4, fieldName);

            return GetNearestCalendarQuarter(offsetTime * 4, 0, fieldName);
        }

        private string GetNearestCalendarQuarter(int preOffsetQuarter, int currentQuarterOffset, string dbFieldFormatted)
        {
            var lstQuarters = DateTimeGeneratorUtil.GetCalendarQuarter();
            string fromDate, toDate;

            bool found = DateTimeGeneratorUtil.CalendarFiscalQuarterCommon(lstQuarters, preOffsetQuarter, currentQuarterOffset, dbFieldFormatted, out fromDate, out toDate);

            // fromDate and toDate come back from the util as strings and go straight into
            // ConvertToDateTime without reformatting.
            return string.Format(FunctionFormat.BetweenFormat(true), dbFieldFormatted, FunctionFormat.ConvertToDateTime(fromDate, "DB_Default_Datetime"), FunctionFormat.ConvertToDateTime(toDate, "DB_Default_Datetime"));
        }
    }
}
