/*
 * Builds week filters by shifting the current week's FromDate and ToDate, taken from
 * DateTimeGeneratorUtil.GetCurrentWeek, by a whole number of days. The shifted bounds fill the
 * RightOpenIntervalFormat template.
 */
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Utility;
using System.Web;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class CalendarWeek : FilterGeneratorBase
    {
        public CalendarWeek()
            : base()
        {
        }

        public string LastWeek(string fieldName)
        {
            return GetWeekFormat(-7, fieldName);
        }

        public string ThisWeek(string fieldName)
        {
            return GetWeekFormat(0, fieldName);
        }

        public string NextWeek(string fieldName)
        {
            return GetWeekFormat(7, fieldName);
        }

        public string CustomInTimePeriod(string fieldName, string value)
        {
            // The offset moves a single one-week window rather than widening it. "-2" shifts both
            // ends back 14 days, giving the week two weeks ago.
            return GetWeekFormat(int.Parse(value) * 7, fieldName);
        }

        private string GetWeekFormat(int day, string columnField)
        {
            var calendar = DateTimeGeneratorUtil.GetCurrentWeek();
            string fromDate, toDate;
            // Both ends move by the same day count and are rendered to whole seconds before
            // conversion.
            fromDate = calendar.FromDate.AddDays(day).ToString("yyyy-MM-dd HH:mm:ss");
            toDate = calendar.ToDate.AddDays(day).ToString("yyyy-MM-dd HH:mm:ss");

            return string.Format(FunctionFormat.RightOpenIntervalFormat(true), columnField, FunctionFormat.ConvertToDateTime(fromDate, "DB_Default_Datetime"), FunctionFormat.ConvertToDateTime(toDate, "DB_Default_Datetime"));
        }
    }
}
