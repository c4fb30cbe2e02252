// Stand-ins for the small helpers the obfuscator put beside the hidden readers: typed nulls, array factories, and a call proxy whose target is hidden (it refuses).
using System;
using DocumentFormat.OpenXml.Packaging;

namespace App.Resources
{
    internal static class CachedStringArray
    {
        // A side of a cell that takes no border: no border values.
        internal static readonly string[] adn = null;
    }

    internal static class CachedWorksheetPart
    {
        // Border cells are drawn without a worksheet part (and without hyperlinks).
        internal static readonly WorksheetPart adu = null;
    }

    internal static class CharBuffers
    {
        internal static char[] adk(int length)
        {
            return new char[length];
        }
    }

    internal static class StringArrays
    {
        internal static string[] ael(int length)
        {
            return new string[length];
        }
    }

    internal static class cu
    {
        internal static decimal aef(decimal value, decimal factor)
        {
            throw new NotSupportedException("The obfuscated call proxy of the Excel export names a hidden target.");
        }
    }
}
