namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators
{
    /// <summary>
    /// Names the MySQL generators share.
    /// </summary>
    public static class CommandGenerator
    {
        /// <summary>The result table's name, as the total-count command names it.</summary>
        public const string TableName = "IZ_TABLE_RESULTS";
    }
}
