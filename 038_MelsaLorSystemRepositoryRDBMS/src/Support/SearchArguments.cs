namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Search criterion arguments the repository handles itself.
    /// </summary>
    public static class SearchArguments
    {
        /// <summary>A criterion on the default primary key, which PruneSearchCriteria drops.</summary>
        public const string DefaultPrimaryKeyId = "DefaultPrimaryKeyId";
    }
}
