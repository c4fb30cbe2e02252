namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Database data type names of a field that the exporters treat as numbers or flags.
    /// </summary>
    public static class FieldDataTypes
    {
        public const string DATA_TYPE_INT = "int";
        public const string DATA_TYPE_MONEY = "money";
        public const string DATA_TYPE_BIT = "bit";
    }
}
