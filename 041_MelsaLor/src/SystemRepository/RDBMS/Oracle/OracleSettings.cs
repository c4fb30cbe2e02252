namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    /// <summary>
    /// How QueryCommand writes a time into an Oracle TIMESTAMP literal.
    /// </summary>
    public static class OracleSettings
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";
    }
}
