namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Sort columns of the system scheduling list (SystemSchedulingOrderingBuilder).
    /// </summary>
    public static class SchedulingTableDefinition
    {
        public const string USERNAME = "UserName";
        public const string REPORTNAME = "ReportName";
        public const string NEW_NEXT_RUN = "NextRun ";
    }
}
