namespace MelsaLor.Logic
{
    /// <summary>
    /// Names of the data types a stored procedure's parameter may take.
    /// </summary>
    public static class AdHocDataType
    {
        public const string Integer = "Integer";
        public const string DateTime = "DateTime";
        public const string Date = "Date";
        public const string Time = "Time";
        public const string Bool = "Bool";
        public const string String = "String";
    }
}
