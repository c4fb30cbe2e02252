using System;
using System.Resources;

namespace MelsaLor.Core
{
    /// <summary>
    /// Reader of the type handle the core's hidden bool conversions bind to. It is kept in the
    /// hidden resource, which is not shipped, so every read fails.
    /// </summary>
    internal static class BoolTypeHandles
    {
        public static RuntimeTypeHandle GetTypeHandle()
        {
            throw new MissingManifestResourceException("The hidden type resource of MelsaLor.Core is not shipped.");
        }
    }
}
