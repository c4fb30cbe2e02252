namespace MelsaLor.Core
{
    /// <summary>
    /// The argument name the core's dynamic binders give their arguments: none.
    /// </summary>
    internal static class StringHolder
    {
        public static readonly string CachedString = null;
    }
}
