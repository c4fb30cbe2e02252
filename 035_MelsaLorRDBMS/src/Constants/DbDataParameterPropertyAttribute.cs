using System;

namespace MelsaLor.RDBMS.Constants
{
    /// <summary>
    /// Names the column a filter-key constant compares and the placeholder its value fills.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DbDataParameterPropertyAttribute : Attribute
    {
        public DbDataParameterPropertyAttribute(string columnName, string parameterName)
        {
            ColumnName = columnName;
            ParameterName = parameterName;
        }

        public string ColumnName { get; }

        public string ParameterName { get; }
    }
}
