namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Property names of a form part.
    /// </summary>
    public static class FormConstant
    {
        public const string PageBreakAfterEachEntry = StyleConstants.PageBreakAfterEachEntry;
    }
}
