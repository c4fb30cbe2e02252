/*
 * Each constant's text equals its own field name. Being const, the values are copied into calling
 * assemblies when they compile, so changing one needs those callers rebuilt.
 */
namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// The data categories that ConvertTelteraDataTypeMapping keys its conversions on.
    /// </summary>
    public static class DataCategory
    {
        public const string Text = "Text";
        public const string Numeric = "Numeric";
        public const string Boolean = "Boolean";
        public const string YearOnly = "YearOnly";
        public const string QuarterOnly = "QuarterOnly";
        public const string MonthOnly = "MonthOnly";
        public const string MonthDay = "MonthDay";
        public const string WeekOnly = "WeekOnly";
        public const string WeekDayOnly = "WeekDayOnly";
        public const string DayOnly = "DayOnly";
    }
}
