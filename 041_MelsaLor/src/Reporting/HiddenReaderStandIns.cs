// Stand-ins for the hidden readers of ReportRecord.cs (numbers and format strings kept in the assembly's encrypted resources). Nothing here decodes anything: each reader refuses, so ReportRecord's and QuerySourceKey's Equals, GetHashCode and ToString fail.
using System;
using System.IO;

namespace Reporting
{
    internal partial class EmbeddedResourceLoader
    {
        internal static int ResolveCode(int index)
        {
            throw new NotSupportedException("The encrypted number resources of this assembly cannot be read.");
        }
    }

    internal partial class EmbeddedResourceCache
    {
        internal static string fv(int index)
        {
            throw new NotSupportedException("The encrypted string resources of this assembly cannot be read.");
        }
    }

    internal static class ArgumentArrays
    {
        internal static object[] rd(int length)
        {
            return new object[length];
        }
    }

    internal static class SharedState
    {
        internal static byte[] jj(long key, Stream resource)
        {
            throw new NotSupportedException("The encrypted resources of this assembly cannot be read.");
        }
    }
}
