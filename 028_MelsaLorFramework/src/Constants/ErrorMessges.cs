namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Formats of external API error texts.
    /// </summary>
    public static class ErrorMessges
    {
        // A model error's field: the model's key, then the member, for example "reports[2].fileId".
        public const string CommonExternalModelFieldFormat = "{0}.{1}";
    }
}
