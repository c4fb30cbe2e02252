using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// The teltera to .net type mapping
    /// </summary>
    public static class TelteraDotNetTypeMapping
    {
        /// <summary>
        /// Gets the dot net type.
        /// </summary>
        /// <param name="telteraType">Type of the teltera.</param>
        /// <returns></returns>
        public static string GetDotNetType(string telteraType)
        {
            // Lookups are case-sensitive, and an unknown type name gives an empty string.
            if (TelteraDotNetTypeDictionary.ContainsKey(telteraType))
            {
                return TelteraDotNetTypeDictionary[telteraType];
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the type of the teltera data.
        /// </summary>
        /// <param name="dotType">Type of the dot.</param>
        /// <returns></returns>
        public static string GetTelteraDataType(string dotType)
        {
            // This map is not the inverse of the other one; for example, varchar maps to Char, but
            // Char maps back to nchar.
            if (DotNetTelteraTypeDictionary.ContainsKey(dotType))
            {
                return DotNetTelteraTypeDictionary[dotType];
            }

            return string.Empty;
        }

        /// <summary>
        /// The teltera dot net type dictionary
        /// </summary>
        private static readonly Dictionary<string, string> TelteraDotNetTypeDictionary = new Dictionary<string, string>
            {
                { "nvarchar", "String" },
                { "datetimeoffset", "DateTimeOffset" },
                { "nchar", "Char" },
                { "xml", "XElement" },
                { "binary", "Byte[]" },
                { "varbinary", "SqlBinary" },
                { "varchar", "Char" },
                { "image", "SqlBytes" }
            };

        /// <summary>
        /// The dot net teltera type dictionary
        /// </summary>
        private static readonly Dictionary<string, string> DotNetTelteraTypeDictionary = new Dictionary<string, string>
            {
                { "sbyte", "nvarchar" },
                { "String", "nvarchar" },
                { "byte", "nvarchar" },
                { "short", "nvarchar" },
                { "int", "nvarchar" },
                { "SqlBinary", "varbinary" },
                { "Byte[]", "binary" },
                { "DateTimeOffset", "datetimeoffset" },
                { "Char", "nchar" },
                { "Char[]", "nchar" },
                { "XElement", "varchar" },
                { "XNode", "varchar" },
                { "SqlBytes", "image" }
            };
    }
}
