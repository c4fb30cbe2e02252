/*
 * Registers PostgreSQL column types under both their SQL names and their short internal aliases
 * (int4, float8, bpchar, timestamptz and others), so a type matches whichever spelling the catalog
 * query or the data reader reports. FormalizeProviderType trims and lower-cases a reported name so
 * that it can match these all-lowercase entries.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.Constants
{
    /// <summary>
    /// The PostgreSQL column types the engine reads, with their reporting and .NET types.
    /// </summary>
    public class PostgreSQLSupportDataType : DatabaseSupportDataType
    {
        /// <summary>
        /// Each reporting type has exactly one entry whose fifth argument is true. The aliases of a
        /// type repeat its reporting and .NET types, so either spelling resolves the same way.
        /// </summary>
        public PostgreSQLSupportDataType()
        {
            AddDatabaseDataType("integer", TelteraDataType.NumericType, true, "System.Int32", true);
            AddDatabaseDataType("int", TelteraDataType.NumericType, true, "System.Int32");
            AddDatabaseDataType("int4", TelteraDataType.NumericType, true, "System.Int32");
            AddDatabaseDataType("smallint", TelteraDataType.NumericType, true, "System.Int16");
            AddDatabaseDataType("int2", TelteraDataType.NumericType, true, "System.Int16");
            AddDatabaseDataType("bigint", TelteraDataType.NumericType, true, "System.Int64");
            AddDatabaseDataType("int8", TelteraDataType.NumericType, true, "System.Int64");
            AddDatabaseDataType("numeric", TelteraDataType.NumericType, true, "System.Decimal");
            AddDatabaseDataType("decimal", TelteraDataType.NumericType, true, "System.Decimal");
            AddDatabaseDataType("real", TelteraDataType.NumericType, true, "System.Single");
            AddDatabaseDataType("float4", TelteraDataType.NumericType, true, "System.Single");
            // Multi-word names such as double precision are matched whole, so a reported name must
            // keep its inner spaces; formalizing trims only the ends.
            AddDatabaseDataType("double precision", TelteraDataType.NumericType, true, "System.Double");
            AddDatabaseDataType("float8", TelteraDataType.NumericType, true, "System.Double");
            // money gets its own reporting type rather than numeric, though both read as
            // System.Decimal.
            AddDatabaseDataType("money", TelteraDataType.MoneyType, true, "System.Decimal", true);
            AddDatabaseDataType("character varying", TelteraDataType.TextType, true, "System.String", true, "255");
            AddDatabaseDataType("varchar", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("character", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("char", TelteraDataType.TextType, true, "System.String");
            // bpchar is the internal name of character, the blank-padded fixed-length type.
            AddDatabaseDataType("bpchar", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("text", TelteraDataType.TextType, true, "System.String");
            // uuid reports as text but reads as System.Guid, so its .NET type differs from that of
            // the other text entries.
            AddDatabaseDataType("uuid", TelteraDataType.TextType, true, "System.Guid");
            AddDatabaseDataType("boolean", TelteraDataType.BooleanType, true, "System.Boolean", true);
            AddDatabaseDataType("bool", TelteraDataType.BooleanType, true, "System.Boolean");
            AddDatabaseDataType("date", TelteraDataType.DateType, true, "System.DateTime", true);
            // Both timestamp types read as System.DateTime, and only the one without time zone is
            // flagged for its reporting type.
            AddDatabaseDataType("timestamp without time zone", TelteraDataType.DatetimeType, true, "System.DateTime", true);
            AddDatabaseDataType("timestamp with time zone", TelteraDataType.DatetimeType, true, "System.DateTime");
            AddDatabaseDataType("timestamp", TelteraDataType.DatetimeType, true, "System.DateTime");
            AddDatabaseDataType("timestamptz", TelteraDataType.DatetimeType, true, "System.DateTime");
            AddDatabaseDataType("time without time zone", TelteraDataType.TimeType, true, "System.TimeSpan", true);
            AddDatabaseDataType("time", TelteraDataType.TimeType, true, "System.TimeSpan");
            // bytea, xml and json are registered with false as the third argument, unlike the
            // scalar and text types above.
            AddDatabaseDataType("bytea", TelteraDataType.BINARY, false, "System.Byte[]", true);
            AddDatabaseDataType("xml", TelteraDataType.XMLType, false, "System.String", true);
            AddDatabaseDataType("json", TelteraDataType.JSONType, false, "System.String", true);
            AddDatabaseDataType("jsonb", TelteraDataType.JSONType, false, "System.String");
        }

        /// <summary>
        /// The type name as the catalog and the reader give it, trimmed and lower case, so that
        /// both match the registered names.
        /// </summary>
        public string FormalizeProviderType(string dataType)
        {
            // For example, " Character Varying " becomes "character varying"; null stays null
            // through the conditional access rather than throwing.
            return dataType?.Trim().ToLowerInvariant();
        }
    }
}
