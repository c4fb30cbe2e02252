/*
 * Fills the base type table with Oracle entries in its constructor, so every new instance holds
 * the full set. One group of calls maps generic type names to an Oracle type and a default length.
 * The other registers Oracle's own column type names against a reporting type category and a .NET
 * type name. The cast and convert generators query this table through GetDatabaseDataTypeMapping
 * and GetDatabaseDataType.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.Constants
{
    public class OracleSupportDataType : DatabaseSupportDataType
    {
        public OracleSupportDataType(): base() {
            // Every character alias becomes VARCHAR2 with default length 4000. A cast to NVARCHAR
            // therefore comes out as VARCHAR2(4000) when the cast generator appends the reported
            // length.
            base.AddDatabaseDataType("VARCHAR", "VARCHAR2", hasLength: true, defaultDatabaseLength: "4000");
            base.AddDatabaseDataType("VARCHAR2", "VARCHAR2", hasLength: true, defaultDatabaseLength: "4000");
            base.AddDatabaseDataType("NVARCHAR", "VARCHAR2", hasLength: true, defaultDatabaseLength: "4000");
            base.AddDatabaseDataType("NVARCHAR2", "VARCHAR2", hasLength: true, defaultDatabaseLength: "4000");
            // Numeric and boolean aliases all map to INTEGER. The ones with an empty length add no
            // bracketed length in a cast, and the rest carry 38, 3 or 1.
            base.AddDatabaseDataType("INTEGER", "INTEGER", hasLength: false, defaultDatabaseLength: "");
            base.AddDatabaseDataType("NUMBER", "INTEGER", hasLength: false, defaultDatabaseLength: "38");
            base.AddDatabaseDataType("INT", "INTEGER", hasLength: false, defaultDatabaseLength: "");
            base.AddDatabaseDataType("NUMERIC", "INTEGER", hasLength: false, defaultDatabaseLength: "");
            base.AddDatabaseDataType("BIGINT", "INTEGER", hasLength: false, defaultDatabaseLength: "");
            base.AddDatabaseDataType("SMALLINT", "INTEGER", hasLength: false, defaultDatabaseLength: "38");
            base.AddDatabaseDataType("TINYINT", "INTEGER", hasLength: false, defaultDatabaseLength: "38");
            base.AddDatabaseDataType("DEC", "INTEGER", hasLength: false, defaultDatabaseLength: "");
            base.AddDatabaseDataType("REAL", "INTEGER", hasLength: false, defaultDatabaseLength: "38");
            base.AddDatabaseDataType("SINGLE", "INTEGER", hasLength: false, defaultDatabaseLength: "38");
            base.AddDatabaseDataType("DOUBLE", "INTEGER", hasLength: false, defaultDatabaseLength: "38");
            base.AddDatabaseDataType("DECIMAL", "INTEGER", hasLength: false, defaultDatabaseLength: "3");
            base.AddDatabaseDataType("Bit", "INTEGER", hasLength: false, defaultDatabaseLength: "1");
            base.AddDatabaseDataType("BOOL", "INTEGER", hasLength: false, defaultDatabaseLength: "1");
            base.AddDatabaseDataType("BOOLEAN", "INTEGER", hasLength: false, defaultDatabaseLength: "1");
            base.AddDatabaseDataType("FLOAT", "FLOAT", hasLength: false, defaultDatabaseLength: "38");
            // MONEY is the only entry that also passes defaultOracleLength.
            base.AddDatabaseDataType("MONEY", "BINARY_FLOAT", hasLength: false, defaultDatabaseLength: "38", defaultOracleLength: "126");

            // Oracle's own column types, as the schema loader reads them, with their reporting types.
            AddDatabaseDataType("varchar2", TelteraDataType.TextType, true, "System.String", true, "4000");
            // These names are lower case, unlike the alias group. Only varchar2, timestamp and
            // blob pass the extra trailing arguments.
            AddDatabaseDataType("nvarchar2", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("char", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("nchar", TelteraDataType.TextType, true, "System.String");
            AddDatabaseDataType("clob", TelteraDataType.TextType, false, "System.String");
            AddDatabaseDataType("nclob", TelteraDataType.TextType, false, "System.String");
            AddDatabaseDataType("long", TelteraDataType.TextType, false, "System.String");
            // Numeric columns all report NumericType but keep distinct .NET types: Decimal for
            // number and integer, Double or Single for the float forms.
            AddDatabaseDataType("number", TelteraDataType.NumericType, true, "System.Decimal");
            AddDatabaseDataType("integer", TelteraDataType.NumericType, true, "System.Decimal");
            AddDatabaseDataType("float", TelteraDataType.NumericType, true, "System.Double");
            AddDatabaseDataType("binary_float", TelteraDataType.NumericType, true, "System.Single");
            AddDatabaseDataType("binary_double", TelteraDataType.NumericType, true, "System.Double");
            // Both date and timestamp report as DatetimeType with System.DateTime.
            AddDatabaseDataType("date", TelteraDataType.DatetimeType, true, "System.DateTime");
            AddDatabaseDataType("timestamp", TelteraDataType.DatetimeType, true, "System.DateTime", true);
            // Binary columns map to the BINARY category and a byte array type.
            AddDatabaseDataType("blob", TelteraDataType.BINARY, false, "System.Byte[]", true);
            AddDatabaseDataType("raw", TelteraDataType.BINARY, false, "System.Byte[]");
        }
    }
}
