/*
 * Attribute holding a column name for any member; with no argument the name is the empty string.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class ColumnNameAttribute : Attribute
    {
        public ColumnNameAttribute(string name = "")
        {
            ColumnName = name;
        }

        public string ColumnName { get; set; }
    }
}
