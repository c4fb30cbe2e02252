// Stand-in for the reader of the context type handle the hidden dynamic binders take: it is kept in the encrypted resource, which is not shipped, so every read refuses (see README).
using System;

namespace App.Reporting
{
    internal static class TypeHandles5
    {
        internal static RuntimeTypeHandle GetContextHandle()
        {
            throw new NotSupportedException("The encrypted type resources of this assembly cannot be read.");
        }
    }
}
