using System.Collections.Generic;
using MelsaLor.Utility;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Helpers the exporters share: an object's values by name and the data type names of a cell.
    /// </summary>
    public static class CommonHelper
    {
        public static IDictionary<string, object> AnonymousObjectToKeyValues(object value)
        {
            return ExpandoUtil.AnonymousObjectToDictionary(value);
        }

        /// <summary>
        /// Data type names of an export cell, as the format settings of a field give them.
        /// </summary>
        public static class DataType
        {
            public const string Numeric = "numeric";
            public const string Decimal = "decimal";
            public const string Boolean = "boolean";
        }
    }
}
