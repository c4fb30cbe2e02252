namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// The data field types of fields built from expressions.
    /// </summary>
    public static class ExpressiveDataFieldTypeEnum
    {
        public const string Date = "Date";
        public const string DateTime = "DateTime";
        public const string Number = "Number";
        public const string String = "String";
    }
}
