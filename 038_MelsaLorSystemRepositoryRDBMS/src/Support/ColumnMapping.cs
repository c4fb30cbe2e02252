using System;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Names the column a model member is stored in when it differs from the member's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ColumnMapping : Attribute
    {
        public string ColumnName { get; set; }
    }
}
