namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Query source field columns that the report filter field lists are ordered by.
    /// </summary>
    public static class Fields
    {
        public const string IZ_SOURCE_FIELD_NAME = "Name";
        public const string IZ_SOURCE_FIELD_ALIAS = "Alias";
    }
}
