/*
 * Registers SQL Server column types with their reporting types and .NET type names, and answers
 * whether a type allows DISTINCT aggregates by passing its name to the base lookup. The
 * constructor fills the registry, so the entries exist as soon as an instance is built.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.Constants
{
    /// <summary>
    /// The SQL Server column types the engine reads, with their reporting and .NET types.
    /// </summary>
    public class SQLSupportDataType : DatabaseSupportDataType
    {
        /// <summary>The reporting type given to columns the engine leaves out of the model.</summary>
        public string IgnoreField => string.Empty;

        /// <summary>
        /// Each reporting type has exactly one entry whose fifth argument is true; for text that
        /// entry is nvarchar, which is also the only one given a length, max.
        /// </summary>
        public SQLSupportDataType()
        {
            AddDatabaseDataType("int", TelteraDataType.NumericType, true, "System.Int32", true);
            AddDatabaseDataType("bigint", TelteraDataType.NumericType, true, "System.Int64");
            AddDatabaseDataType("smallint", TelteraDataType.NumericType, true, "System.Int16");
            // SQL Server tinyint is unsigned (0 to 255), hence System.Byte rather than a signed
            // byte.
            AddDatabaseDataType("tinyint", TelteraDataType.NumericType, true, "System.Byte");
            AddDatabaseDataType("decimal", TelteraDataType.NumericType, true, "System.Decimal");
            AddDatabaseDataType("numeric", TelteraDataType.NumericType, true, "System.Decimal");
            // float without a precision is 8 bytes in SQL Server, so it reads as System.Double,
            // while real reads as System.Single.
            AddDatabaseDataType("float", TelteraDataType.NumericType, true, "System.Double");
            AddDatabaseDataType("real", TelteraDataType.NumericType, true, "System.Single");
            AddDatabaseDataType("money", TelteraDataType.MoneyType, true, "System.Decimal", true);
            AddDatabaseDataType("smallmoney", TelteraDataType.MoneyType, true, "System.Decimal");
            AddDatabaseDataType("bit", TelteraDataType.BooleanType, true, "System.Boolean", true);
            AddDatabaseDataType("nvarchar", TelteraDataType.TextType, true, "System.String", true, "max");
            AddDatabaseDataType("varchar", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("nchar", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("char", TelteraDataType.TextType, true, "System.String");
            // uniqueidentifier reports as text but reads as System.Guid.
            AddDatabaseDataType("uniqueidentifier", TelteraDataType.TextType, true, "System.Guid");
            // ntext and text take false as the third argument, unlike the other character types.
            AddDatabaseDataType("ntext", TelteraDataType.TextType, false, "System.String");
            AddDatabaseDataType("text", TelteraDataType.TextType, false, "System.String");
            AddDatabaseDataType("datetime", TelteraDataType.DatetimeType, true, "System.DateTime", true);
            AddDatabaseDataType("datetime2", TelteraDataType.DatetimeType, true, "System.DateTime");
            AddDatabaseDataType("smalldatetime", TelteraDataType.DatetimeType, true, "System.DateTime");
            // datetimeoffset is the only date-and-time entry read as System.DateTimeOffset rather
            // than System.DateTime.
            AddDatabaseDataType("datetimeoffset", TelteraDataType.DatetimeType, true, "System.DateTimeOffset");
            AddDatabaseDataType("date", TelteraDataType.DateType, true, "System.DateTime", true);
            AddDatabaseDataType("time", TelteraDataType.TimeType, true, "System.TimeSpan", true);
            AddDatabaseDataType("xml", TelteraDataType.XMLType, false, "System.String", true);
            // image has its own reporting type, separate from varbinary and binary, though all
            // three read as System.Byte[].
            AddDatabaseDataType("image", TelteraDataType.ImageType, false, "System.Byte[]", true);
            AddDatabaseDataType("varbinary", TelteraDataType.BINARY, false, "System.Byte[]", true);
            AddDatabaseDataType("binary", TelteraDataType.BINARY, false, "System.Byte[]");
        }

        /// <summary>Whether DISTINCT aggregates (COUNT DISTINCT ...) may run on the type.</summary>
        public bool AllowDistinctAggregateFunction(string dataType) => GetAllowDistinct(dataType);
    }
}
