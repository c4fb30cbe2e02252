using System;
using System.Collections.Generic;

namespace MelsaLor.Core.CalculatedFields
{
    /// <summary>
    /// Token white lists the calculated-field parser starts with.
    /// </summary>
    internal static class FieldNameAliasPattern
    {
        // No white list: the base parser accepts any token; InitParser sets the real list later.
        public static readonly List<Type> AnyExceptRoot = null;
    }
}
