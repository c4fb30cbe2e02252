/*
 * Builds day-range BETWEEN filters for a date column around the current UTC day. Each named range
 * is a fixed day offset passed to GetDayFormat, which turns it into whole-day bounds.
 * NextAndLast30Days ORs the two 30-day windows.
 */
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Utility;
using System;
using System.Web;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class Day : FilterGeneratorBase
    {
        public Day()
            : base()
        {
        }

        public string Today(string fieldName)
        {
            return GetDayFormat(0, fieldName);
        }

        public string Yesterday(string fieldName)
        {
            return GetDayFormat(-1, fieldName);
        }

        public string Tomorrow(string fieldName)
        {
            return GetDayFormat(1, fieldName);
        }

        public string Last7Days(string fieldName)
        {
            return GetDayFormat(-7, fieldName);
        }

        public string Last30Days(string fieldName)
        {
            return GetDayFormat(-30, fieldName);
        }

        public string Last60Days(string fieldName)
        {
            return GetDayFormat(-60, fieldName);
        }

        public string Last90Days(string fieldName)
        {
            return GetDayFormat(-90, fieldName);
        }

        public string Last120Days(string fieldName)
        {
            return GetDayFormat(-120, fieldName);
        }

        public string Next7Days(string fieldName)
        {
            return GetDayFormat(7, fieldName);
        }

        public string Next30Days(string fieldName)
        {
            return GetDayFormat(30, fieldName);
        }

        public string Next60Days(string fieldName)
        {
            return GetDayFormat(60, fieldName);
        }

        public string Next90Days(string fieldName)
        {
            return GetDayFormat(90, fieldName);
        }

        public string Next120Days(string fieldName)
        {
            return GetDayFormat(120, fieldName);
        }

        public string NextAndLast30Days(string fieldName)
        {
            string nextDayFormat = GetDayFormat(30, fieldName),
                preDayFormat = GetDayFormat(-30, fieldName);

            // The next 30 days are ORed with the previous 30 days.
            return string.Format("({0}) or (({1}))", nextDayFormat, preDayFormat);
        }

        public string CustomInTimePeriod(string fieldName, string value)
        {
            // Any integer is accepted as a day offset and follows the same window rules as the
            // named ranges. int.Parse throws on non-numeric text.
            return GetDayFormat(int.Parse(value), fieldName);
        }

        private string GetDayFormat(int dayValue, string columnField)
        {
            var currentDate = DateTime.UtcNow;
            // Bounds start at UTC midnight and 23:59:59 of the same day, so every window covers
            // whole days. A value such as 23:59:59.5 on the last day lies past the end bound.
            var dateFrom = currentDate.Date;
            var dateTo = dateFrom.Add(new TimeSpan(23, 59, 59));

            // An offset of 0 covers today only.
            if (dayValue == 0)
            {
                dateFrom = dateFrom.AddDays(dayValue);
                dateTo = dateTo.AddDays(dayValue);
            }

            else if (dayValue < 0)
            {
                // A negative offset excludes today. With today as D, -7 gives D-7 00:00:00 to D-1
                // 23:59:59, seven full days ending yesterday.
                dateFrom = dateFrom.AddDays(dayValue);
                dateTo = dateTo.AddDays(-1);
            }

            else if (dayValue > 0)
            {
                // A positive offset also excludes today. 7 gives D+1 00:00:00 to D+7 23:59:59.
                dateFrom = dateFrom.AddDays(1);
                dateTo = dateTo.AddDays(dayValue);
            }

            var formatStr = FunctionFormat.BetweenFormat(true);

            // Both bounds are rendered to whole seconds before conversion, which keeps the
            // 23:59:59 end exact.
            return string.Format(formatStr, columnField, FunctionFormat.ConvertToDateTime(dateFrom.ToString("yyyy-MM-dd HH:mm:ss"), "DB_Default_Datetime"), FunctionFormat.ConvertToDateTime(dateTo.ToString("yyyy-MM-dd HH:mm:ss"), "DB_Default_Datetime"));
        }
    }
}
