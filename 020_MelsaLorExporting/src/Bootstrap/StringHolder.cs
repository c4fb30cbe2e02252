namespace Bootstrap
{
    /// <summary>
    /// The argument name ExportHelper.DynamicClosures.cs's dynamic binders give their arguments: none.
    /// </summary>
    internal static class StringHolder
    {
        public static readonly string Value = null;
    }
}
