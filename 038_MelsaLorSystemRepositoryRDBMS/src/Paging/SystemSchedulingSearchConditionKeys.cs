namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    /// <summary>
    /// Criteria keys of the schedule list; each is also the column and the parameter it filters.
    /// </summary>
    public static class SystemSchedulingSearchConditionKeys
    {
        public const string Name = "Name";
        public const string ReceiverIds = "ReceiverIds";
        public const string ExcludeIds = "ExcludeIds";
        public const string Shared = "Shared";
        public const string ModifiedDate = "ModifiedDate";
        public const string StartDate = "StartDate";
        public const string EndDate = "EndDate";
        public const string LastExecutionTime = "LastExecutionTime";
        public const string Categories = "Categories";
    }
}
