namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// All dot net system types
    /// </summary>
    public static class DotNetType
    {
        /// <summary>
        /// String type
        /// </summary>
        public const string StringType = "System.String";
    }
}
