using Microsoft.CSharp.RuntimeBinder;

namespace Bootstrap
{
    /// <summary>
    /// Makes the argument-info arrays of ExportHelper.DynamicClosures.cs's dynamic binders.
    /// </summary>
    internal static class ArgumentInfoFactory
    {
        public static CSharpArgumentInfo[] CreateArray(int length)
        {
            return new CSharpArgumentInfo[length];
        }
    }
}
