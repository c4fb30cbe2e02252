/*
 * Attribute that attaches one identifier string to a property, at most once per property; a null
 * identifier is stored as empty.
 */
using System;

namespace VelreLor.AccountingCore
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PervasiveIdentifierAttribute : Attribute
    {
        public string PervasiveIdentifier { get; }

        public PervasiveIdentifierAttribute(string pervasiveIdentifier)
        {
            PervasiveIdentifier = pervasiveIdentifier ?? string.Empty;
        }
    }
}
