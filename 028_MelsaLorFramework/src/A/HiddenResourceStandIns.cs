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

namespace A
{
    // Call proxies of the same hidden layer, given the plain operation their callers need (a cast,
    // a type comparison, an array); none of them reads a hidden resource.
    internal static class rq
    {
        internal static MelsaLor.Framework.Models.ReportDesigner.ReportPartContent ght(object value)
        {
            return (MelsaLor.Framework.Models.ReportDesigner.ReportPartContent)value;
        }
    }

    internal static class qx
    {
        internal static bool gha(System.Type left, System.Type right)
        {
            return left == right;
        }
    }

    internal static class rf
    {
        internal static System.Text.RegularExpressions.Match ghi(object value)
        {
            return (System.Text.RegularExpressions.Match)value;
        }
    }

    internal static class qy
    {
        internal static char[] ghb(int length)
        {
            return new char[length];
        }
    }

    // A hidden string, and the hidden connection-string cipher: they refuse, as the members above do.
    internal static class rg
    {
        internal static string ghj
        {
            get { throw new System.NotSupportedException("The encrypted string resources of this assembly cannot be read."); }
        }
    }

    internal static class __n21ade3108aec22a58372b4c5
    {
        internal static string __n67586e98fad27da0b9968bc0(string value, string passPhrase)
        {
            throw new System.NotSupportedException("The hidden connection-string cipher is not available.");
        }

        internal static string __n4d7b3ef7300acf70c892d832(string value, string passPhrase)
        {
            throw new System.NotSupportedException("The hidden connection-string cipher is not available.");
        }
    }
}
