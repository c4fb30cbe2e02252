namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Database type names of report fields.
    /// </summary>
    public static class DbTypeName
    {
        public const string Bool = "bit";
        public const string DateTime = "datetime";
        public const string DatetimeOffset = "datetimeoffset";
        public const string Time = "time";
    }
}
