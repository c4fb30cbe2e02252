/*
 * Registers the MySQL column types, each with a reporting type and a .NET type name. Reader
 * columns report only a .NET type, so they are first resolved back to one registered name before
 * the base lookups for reporting type or distinct support run. The constructor fills the registry,
 * so every entry exists as soon as an instance is built.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Constants;
using System.Linq;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.Constants
{
    /// <summary>
    /// The MySQL column types the engine reads, with their reporting and .NET types.
    /// </summary>
    public class MySQLSupportDataType : DatabaseSupportDataType
    {
        /// <summary>
        /// Each reporting type has exactly one entry whose fifth argument is true; for text that
        /// entry is varchar, which is also the only one given a length, 255.
        /// </summary>
        public MySQLSupportDataType()
        {
            AddDatabaseDataType("int", TelteraDataType.NumericType, true, "System.Int32", true);
            AddDatabaseDataType("integer", TelteraDataType.NumericType, true, "System.Int32");
            // Here tinyint is read as a signed byte, unlike SQL Server's tinyint, which maps to
            // System.Byte.
            AddDatabaseDataType("tinyint", TelteraDataType.NumericType, true, "System.SByte");
            AddDatabaseDataType("smallint", TelteraDataType.NumericType, true, "System.Int16");
            AddDatabaseDataType("mediumint", TelteraDataType.NumericType, true, "System.Int32");
            AddDatabaseDataType("bigint", TelteraDataType.NumericType, true, "System.Int64");
            AddDatabaseDataType("decimal", TelteraDataType.NumericType, true, "System.Decimal");
            AddDatabaseDataType("numeric", TelteraDataType.NumericType, true, "System.Decimal");
            AddDatabaseDataType("float", TelteraDataType.NumericType, true, "System.Single");
            AddDatabaseDataType("double", TelteraDataType.NumericType, true, "System.Double");
            AddDatabaseDataType("bit", TelteraDataType.BooleanType, true, "System.Boolean", true);
            AddDatabaseDataType("varchar", TelteraDataType.TextType, true, "System.String", true, "255");
            AddDatabaseDataType("char", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("text", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("tinytext", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("mediumtext", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("longtext", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("enum", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("date", TelteraDataType.DateType, true, "System.DateTime", true);
            AddDatabaseDataType("datetime", TelteraDataType.DatetimeType, true, "System.DateTime", true);
            // timestamp is registered after date and datetime, so DatabaseTypeOf resolves
            // System.DateTime to it and such a column reports as date and time.
            AddDatabaseDataType("timestamp", TelteraDataType.DatetimeType, true, "System.DateTime");
            AddDatabaseDataType("time", TelteraDataType.TimeType, true, "System.TimeSpan", true);
            // year is the last System.Int32 entry, so a reader column of that .NET type resolves
            // to year; its reporting type is numeric, the same as int.
            AddDatabaseDataType("year", TelteraDataType.NumericType, true, "System.Int32");
            AddDatabaseDataType("blob", TelteraDataType.BINARY, false, "System.Byte[]", true);
            AddDatabaseDataType("longblob", TelteraDataType.BINARY, false, "System.Byte[]");
            AddDatabaseDataType("json", TelteraDataType.JSONType, false, "System.String", true);
        }

        /// <summary>The reporting type of a reader column, given by the .NET type of its schema row.</summary>
        public string GetTelteraDataType(object netType) => base.GetTelteraDataType(DatabaseTypeOf(netType));

        /// <summary>
        /// Resolves the .NET type the same way GetTelteraDataType does, so both answers come from
        /// the same registered entry.
        /// </summary>
        public bool GetAllowDistinct(object netType) => base.GetAllowDistinct(DatabaseTypeOf(netType));

        /// <summary>
        /// A database type registered with the given .NET type; of the names in order, the last,
        /// so System.DateTime reads as timestamp (date and time), not date.
        /// </summary>
        private string DatabaseTypeOf(object netType)
        {
            var name = netType?.ToString();
            // A .NET type with no entry is passed on under its own name, and null stays null,
            // leaving the decision to the base lookup.
            return GetBaseDataTypes().LastOrDefault(t => t.NetFrameworkType == name)?.DataType ?? name;
        }
    }
}
