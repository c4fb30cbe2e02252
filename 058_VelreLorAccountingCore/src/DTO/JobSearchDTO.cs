namespace VelreLor.AccountingCore.DTO
{
    using VelreLor.AccountingCore.DTO.Enum;

    /// <summary>
    /// A page of jobs whose code or name contains Criteria, in the given status.
    /// </summary>
    public class JobSearchDTO
    {
        public string Criteria { get; set; }
        public PJJobStatus JobStatus { get; set; }
        public bool IncludeDualJobsOnly { get; set; }
        public bool IncludeJobsWithUsePJChangeManagementSettingOnly { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
        public string SortField { get; set; }
        public SortDirection SortDirection { get; set; }
    }
}
