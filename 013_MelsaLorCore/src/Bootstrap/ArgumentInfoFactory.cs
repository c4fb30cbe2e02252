using Microsoft.CSharp.RuntimeBinder;

namespace MelsaLor.Core
{
    /// <summary>
    /// Makes the argument-info arrays of the core's dynamic binders.
    /// </summary>
    internal static class ArgumentInfoFactory
    {
        public static CSharpArgumentInfo[] CreateArgumentInfoArray(int length)
        {
            return new CSharpArgumentInfo[length];
        }
    }
}
