/*
 * Builds a rolling window of seconds around the current UTC time and fills the BetweenFormat
 * template with its bounds.
 */
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Utility;
using System;
using System.Web;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class Second : FilterGeneratorBase
    {
        public Second()
            : base()
        {
        }

        public string CustomInTimePeriod(string fieldName, string value)
        {
            return GetDayFormat(long.Parse(value), fieldName);
        }

        private string GetDayFormat(long secondValue, string columnField)
        {
            var currentDate = DateTime.UtcNow;
            var dateFrom = currentDate;
            var dateTo = currentDate;

            // Positive values extend forward from now and others reach back: 30 gives now to
            // now+30s, -30 gives now-30s to now, and 0 leaves both bounds at now. Bounds lose
            // fractional seconds when rendered. An offset beyond DateTime's range makes AddSeconds
            // throw.
            if (secondValue > 0)
            {
                dateTo = dateTo.AddSeconds(secondValue);
            }
            else
            {
                dateFrom = dateFrom.AddSeconds(secondValue);
            }

            var formatStr = FunctionFormat.BetweenFormat(true);

            return string.Format(formatStr, columnField, FunctionFormat.ConvertToDateTime(dateFrom.ToString("yyyy-MM-dd HH:mm:ss"), "DB_Default_Datetime"), FunctionFormat.ConvertToDateTime(dateTo.ToString("yyyy-MM-dd HH:mm:ss"), "DB_Default_Datetime"));
        }
    }
}
