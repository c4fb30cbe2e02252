using System;

namespace VelreLor.AccountingCore.Helpers
{
    /// <summary>
    /// Static helper class for selecting types.
    /// </summary>
    public static class TypeSelectHelper
    {
        /// <summary>
        /// Determines whether the assembly-qualified name of the type starts with "Sage.".
        /// </summary>
        /// <param name="type">The type to check.</param>
        /// <returns>True if the type is selected; otherwise false.</returns>
        public static bool Select(Type type)
        {
            // A type whose AssemblyQualifiedName is null, such as a generic parameter, makes this
            // throw; the check is case-sensitive.
            return type.AssemblyQualifiedName.StartsWith("Sage.", StringComparison.Ordinal);
        }
    }
}
