namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Strings the repository compares member values with.
    /// </summary>
    public static class StringConstants
    {
        /// <summary>
        /// The value of the constant that marks a view or procedure class's id field.
        /// </summary>
        public const string Id = "Id";
    }
}
