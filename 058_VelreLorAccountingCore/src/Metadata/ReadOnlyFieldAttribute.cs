using System;

namespace VelreLor.AccountingCore.Metadata
{
    /// <summary>
    /// Marks an entity property whose field is shown but not edited.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ReadOnlyFieldAttribute : Attribute
    {
    }
}
