namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    /// <summary>
    /// Comparison operators the paging builders write between a column and its parameter.
    /// </summary>
    public static class QueryNormalizeOperators
    {
        public const string LikeText = "LIKE";
    }
}
