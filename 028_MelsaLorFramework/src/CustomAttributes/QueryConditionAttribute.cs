/*
 * Attribute naming a column, a parameter and a data type for a query condition. Each defaults to
 * the empty string and can be reassigned.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class QueryConditionAttribute : Attribute
    {
        public QueryConditionAttribute(string columnName = "", string paramName = "", string dataType = "")
        {
            ColumnName = columnName;
            ParameterName = paramName;
            DataType = dataType;
        }

        public string ColumnName { get; set; }
        public string ParameterName { get; set; }

        public string DataType { get; set; }
    }
}
