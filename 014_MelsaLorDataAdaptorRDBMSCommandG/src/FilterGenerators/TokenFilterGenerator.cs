namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
    /// <summary>
    /// Separators of the values in a filter's value text.
    /// </summary>
    public static class TokenFilterGenerator
    {
        public const string Comma = ",";
        public const string PipeComma = "|,";
    }
}
