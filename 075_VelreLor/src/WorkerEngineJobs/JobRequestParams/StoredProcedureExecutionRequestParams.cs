/*
 * Carries what ExecuteStoredProcedureJob reads: the instance, the database on it and the procedure
 * name; Description is not read there.
 */
using RemotePrintCommonInterface;
using VelreLor.WorkerEngineJobs.Common;

namespace VelreLor.WorkerEngineJobs.JobRequestParams
{
    public class StoredProcedureExecutionRequestParams
    {
        public string DatabaseInsance { get; set; }
        public string Database { get; set; }
        public string StoredProcedureName { get; set; }
        public string Description { get; set; }
    }
}
