/*
 * Builds open-ended filters that compare a date column with the current UTC time cut to whole
 * seconds. GreaterThanFormat gives the future filter and SmallerThanFormat the past one.
 */
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Utility;
using System;
using System.Web;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class LongTermPeriod : FilterGeneratorBase
    {
        public LongTermPeriod()
            : base()
        {
        }

        public string InTheFuture(string fieldName)
        {
            // The variable named dateTo is the single comparison point in either direction.
            // Fractional seconds are dropped by the format string.
            var dateTo = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
            var format = FunctionFormat.GreaterThanFormat;

            return string.Format(format, fieldName, FunctionFormat.ConvertToDateTime(dateTo, "DB_Default_Datetime"));
        }

        public string InThePast(string fieldName)
        {
            var dateTo = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
            var format = FunctionFormat.SmallerThanFormat;

            return string.Format(format, fieldName, FunctionFormat.ConvertToDateTime(dateTo, "DB_Default_Datetime"));
        }
    }
}
