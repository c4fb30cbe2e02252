namespace MelsaLor.Logic
{
    /// <summary>
    /// The entries put ahead of a parameter filter's values: all values, null and blank.
    /// </summary>
    public static class ParameterConstant
    {
        public const string QueryAll = "[All]";
        public const string QueryNull = "[Null]";
        public const string QueryBlank = "[Blank]";
    }
}
