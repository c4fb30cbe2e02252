/*
 * Declares two read-write job properties: a database name and a Guid for delayed-task execution
 * credentials.
 */
using System;

namespace VelreLor.WorkerEngineJobs.Common
{
    public interface IJobRequestContext
    {
        string DatabaseName { get; set; }
        
        Guid DelayedTaskExecutionCredentialsId { get; set; }
    }
}
