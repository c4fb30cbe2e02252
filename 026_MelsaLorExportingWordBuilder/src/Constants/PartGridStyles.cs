namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Grid style names the Word grid compares beside GridStyle.
    /// </summary>
    public static class PartGridStyles
    {
        public const string MatrixStyle = "Matrix";
    }
}
