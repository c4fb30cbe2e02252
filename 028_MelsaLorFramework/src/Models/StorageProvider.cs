namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// Names of the storage data types that a report function takes and returns.
    /// </summary>
    public static class StorageProvider
    {
        public static class StorageFieldType
        {
            public const string Byte = "Byte";
            public const string DateTime = "DateTime";
            public const string Decimal = "Decimal";
            public const string Integer = "Integer";
            public const string Number = "Number";
            public const string Single = "Single";
            public const string String = "String";
            public const string UInt16 = "UInt16";
            public const string UInt32 = "UInt32";
            public const string UInt64 = "UInt64";
        }
    }
}
