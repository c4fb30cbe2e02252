namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// Signs of a column list in a generated command.
    /// </summary>
    public static class SqlConstant
    {
        public const string ColumPrefix = "\"";
        public const string ColumSurfix = "\"";
        public const string Comma = ", ";
    }
}
