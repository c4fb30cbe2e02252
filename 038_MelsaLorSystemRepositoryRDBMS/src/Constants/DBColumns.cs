namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Column (and parameter) names the user search binds.
    /// </summary>
    public static class DBColumns
    {
        public static class User
        {
            public const string TenantId = "TenantId";
        }
    }
}
