namespace MelsaLor.Core
{
    /// <summary>
    /// Names the map-reduce jobs give themselves in the query trace.
    /// </summary>
    internal static class SystemConstants
    {
        public const string JOB_NAME_CONVERT_NULL_TO_EMPTY_JOB = "ConvertNullToEmptyMapReduceJob";
        public const string JOB_NAME_PAGING_JOB = "PagingMapReduceJob";
        public const string JOB_NAME_PROJECTION_JOB = "ProjectionMapReduceJob";
        public const string JOB_NAME_RESULT_LIMIT_JOB = "ResultLimitMapReduceJob";
    }
}
