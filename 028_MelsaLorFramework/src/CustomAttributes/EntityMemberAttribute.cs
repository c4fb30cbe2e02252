/*
 * Attribute marking an entity member, with an optional column name that the parameterless
 * constructor leaves null.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    public class EntityMemberAttribute : Attribute
    {
        public string ColumnName { get; }

        public EntityMemberAttribute()
        {
        }

        public EntityMemberAttribute(string columnName)
        {
            ColumnName = columnName;
        }
    }
}
