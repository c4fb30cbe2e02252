// Stand-ins for the missing members of namespace A, which read the assembly's encrypted string, number and assembly resources. Nothing here decodes anything: each member refuses, so whatever depends on these resources (see README) does not work.
using System;
using System.IO;
using System.Reflection;

namespace A
{
    internal static class j
    {
        internal static byte[] uc(long seed, Stream resource)
        {
            throw new NotSupportedException("The encrypted resources of this assembly cannot be read.");
        }
    }

    internal partial class i
    {
        internal static string tq(int index)
        {
            throw new NotSupportedException("The encrypted string resources of this assembly cannot be read.");
        }
    }

    internal partial class h
    {
        internal static int tg(int index)
        {
            throw new NotSupportedException("The encrypted number resources of this assembly cannot be read.");
        }
    }

    internal partial class c
    {
        private static string sq(Assembly assembly)
        {
            throw new NotSupportedException("The encrypted assembly resources of this assembly cannot be read.");
        }

        private static Assembly sr(object sender, ResolveEventArgs args)
        {
            return null;
        }

        private static Assembly sp(object sender, ResolveEventArgs args)
        {
            return null;
        }
    }
}
