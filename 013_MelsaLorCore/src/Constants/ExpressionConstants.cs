namespace MelsaLor.Core
{
    /// <summary>
    /// Sub-tree positions of function tokens' parameters.
    /// </summary>
    public static class ExpressionConstants
    {
        public static class RunningSumToken
        {
            // RUNNINGSUM (column): the column is the only parameter.
            public const int ColumnName = 0;
        }
    }
}
