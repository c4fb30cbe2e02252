/*
 * Time period names as display strings, such as "Calendar Month" or "Long-term Period"; the spaces
 * and the hyphen are part of each value.
 */
using MelsaLor.Resource;

namespace MelsaLor.Framework.Constants
{
    public static class TimePeriodType
    {
        public const string CalendarMonth = "Calendar Month";
        public const string CalendarQuarter = "Calendar Quarter";
        public const string CalendarWeek = "Calendar Week";
        public const string CalendarYear = "Calendar Year";
        public const string Day = "Day";
        public const string FiscalQuarter = "Fiscal Quarter";
        public const string FiscalYear = "Fiscal Year";
        public const string LongTermPeriod = "Long-term Period";
    }
}
