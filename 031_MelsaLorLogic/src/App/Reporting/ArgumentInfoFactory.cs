// Stand-in for the maker of the argument-info arrays of the hidden dynamic binders: an empty array of the given length.
using Microsoft.CSharp.RuntimeBinder;

namespace App.Reporting
{
    internal static class ArgumentInfoFactory
    {
        internal static CSharpArgumentInfo[] CreateArguments(int length)
        {
            return new CSharpArgumentInfo[length];
        }

        internal static CSharpArgumentInfo[] CreateArray(int length)
        {
            return new CSharpArgumentInfo[length];
        }
    }
}
