using System;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Resets a nullable id to its default, no value.
    /// </summary>
    public static class NullableGuidHelper
    {
        public static void Reset(ref Guid? value)
        {
            value = default(Guid?);
        }
    }
}
