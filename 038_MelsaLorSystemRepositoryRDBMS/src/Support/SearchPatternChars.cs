namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// The character that encloses a search value bound to a "column LIKE @param" condition
    /// (the SQL's wildcard, as in DBConstant.wildCard).
    /// </summary>
    public static class DatabaseField
    {
        public const string QUOTE_CHAR = "%";
    }

    /// <summary>
    /// The character put before a search value inside its LIKE pattern. Values are bound through
    /// Dapper parameters, so the pattern itself carries no parameter marker.
    /// </summary>
    public static class ParameterAdapter
    {
        public const string ADAPTER_PARAMETER_CHAR = "";
    }
}
