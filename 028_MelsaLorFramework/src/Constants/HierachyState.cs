namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// States of a hierarchy compare result, held as strings so they can be compared ignoring case.
    /// </summary>
    public static class HierachyState
    {
        public const string Created = "Created";
        public const string Moved = "Moved";
    }
}
