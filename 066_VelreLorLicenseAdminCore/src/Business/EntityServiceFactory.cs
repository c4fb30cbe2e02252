// Placeholder for Sage.Business.AOF.EntityServiceFactory (issue 6's AOF layer, not built yet): internal so it hides nothing, and it refuses.
using System;

namespace Sage.Business.AOF
{
    internal static class EntityServiceFactory
    {
        public static IDisposable Create(object session)
        {
            throw new NotSupportedException("The entity service needs the AOF layer (Sage.Business.AOF), which is not built.");
        }
    }
}
