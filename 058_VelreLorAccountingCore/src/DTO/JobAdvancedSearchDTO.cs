namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Job keyword search criteria, optionally kept to jobs that are in both job cost and project
    /// management, or to jobs set to use project change management.
    /// </summary>
    public class JobAdvancedSearchDTO : AdvancedSearchDTO
    {
        public bool RestrictToDualJobs { get; set; }
        public bool RestrictToJobsWithUsePJChangeManagementSetting { get; set; }
        public Enum.JobAdvancedSearchStatus Status { get; set; }
    }
}
