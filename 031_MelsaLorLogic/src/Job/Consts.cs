namespace MelsaLor.Logic.Job
{
    /// <summary>
    /// Quartz names of the report version clean-up: its job group and the job data key of the setting id.
    /// </summary>
    public static class Consts
    {
        public static class Logic
        {
            public const string ReportSettingJobId = "ReportSettingJob";
            public const string ReportSettingJobDataMapKey = "ReportSettingId";
        }
    }
}
