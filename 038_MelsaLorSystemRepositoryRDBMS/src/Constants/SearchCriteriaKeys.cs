namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Criteria keys of the subscription search; each names the Subscription column it filters.
    /// </summary>
    public static class SearchCriteriaKeys
    {
        public const string ReportName = "ReportName";
        public const string Recipients = "Recipients";
        public const string Frequency = "Frequency";
        public const string Format = "Format";
        public const string Status = "Status";
        public const string LastScheduledRun = "LastScheduledRun";
        public const string NextScheduledRun = "NextScheduledRun";
    }
}
