/*
 * Reads a comma-separated schedule file and mirrors it into Hangfire recurring jobs held in one
 * instance's SQL Server configuration database. LoadSchedule adds or updates a job per line, and
 * ClearSchedule removes the jobs for the same lines. Both resolve the instance name the same way,
 * open their own storage on that database, and share one line parser and one id format. Clearing
 * therefore only finds the jobs whose lines are still in the file.
 */
using Hangfire;
using Hangfire.Common;
using Hangfire.SqlServer;
using Sage.BISQL;
using System;
using System.Collections.Generic;
using System.IO;
using VelreLor.WorkerEngineJobs.JobRequestParams;
using VelreLor.WorkerEngineJobs.Jobs;

namespace VelreLor.WorkerEngine.Helpers
{
    /// <summary>
    /// Turns a CSV schedule file into Hangfire recurring jobs that run stored procedures through the
    /// WorkerEngineJobs' ExecuteStoredProcedureJob. One line per job:
    /// Database,StoredProcedureName,Cron,Description (blank lines and lines starting with # are skipped).
    /// </summary>
    public static class ScheduleCSVHelper
    {
        /// <summary>
        /// Adds or updates one recurring job for each line of the file. No file name means no schedule.
        /// </summary>
        public static void LoadSchedule(string scheduledFile, string instanceName)
        {
            if (string.IsNullOrEmpty(scheduledFile))
            {
                return;
            }

            // An empty or null name falls back to Server_Extensions.GetIxvafenCREInstanceName. The
            // resolved name then goes into the storage, the request and the job id alike.
            instanceName = ResolveInstanceName(instanceName);
            var manager = new RecurringJobManager(GetStorage(instanceName));
            // ReadLines is lazy, so a malformed line throws only when it is reached, after the
            // jobs for earlier lines have already been added or updated.
            foreach (string[] fields in ReadLines(scheduledFile))
            {
                var request = new StoredProcedureExecutionRequestParams
                {
                    DatabaseInsance = instanceName,
                    Database = fields[0],
                    StoredProcedureName = fields[1],
                    Description = fields.Length > 3 ? fields[3] : null
                };
                var job = Job.FromExpression<ExecuteStoredProcedureJob>(j => j.ExecuteStoredProcedure(request));
                // For example, the line "Payroll , usp_Close , 0 2 * * *" for instance INST1 gives
                // the id "INST1.Payroll.usp_Close" and the cron "0 2 * * *". A later line with the
                // same database and procedure reuses that id and replaces the job.
                manager.AddOrUpdate(GetRecurringJobId(instanceName, fields), job, fields[2]);
            }
        }

        /// <summary>
        /// Removes the recurring jobs that LoadSchedule added for the same file.
        /// </summary>
        public static void ClearSchedule(string scheduledFile, string instanceName)
        {
            if (string.IsNullOrEmpty(scheduledFile))
            {
                return;
            }

            instanceName = ResolveInstanceName(instanceName);
            var manager = new RecurringJobManager(GetStorage(instanceName));
            foreach (string[] fields in ReadLines(scheduledFile))
            {
                manager.RemoveIfExists(GetRecurringJobId(instanceName, fields));
            }
        }

        private static string ResolveInstanceName(string instanceName)
        {
            return !string.IsNullOrEmpty(instanceName) ? instanceName : Server_Extensions.GetIxvafenCREInstanceName();
        }

        private static JobStorage GetStorage(string instanceName)
        {
            return new SqlServerStorage(HangFire.GetConnectionStringForIxvafenGlobalConfigurationDatabase(instanceName),
                new SqlServerStorageOptions { SchemaName = HangFire.SQLSchemaName });
        }

        private static string GetRecurringJobId(string instanceName, string[] fields)
        {
            return instanceName + "." + fields[0] + "." + fields[1];
        }

        private static IEnumerable<string[]> ReadLines(string scheduledFile)
        {
            foreach (string line in File.ReadAllLines(scheduledFile))
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                {
                    continue;
                }

                // Split does no quoting, so no field may contain a comma. Fields after the fourth
                // are trimmed but never read.
                string[] fields = line.Split(',');
                if (fields.Length < 3)
                {
                    throw new FormatException("Schedule line needs Database,StoredProcedureName,Cron: " + line);
                }
                for (int i = 0; i < fields.Length; i++)
                {
                    fields[i] = fields[i].Trim();
                }
                yield return fields;
            }
        }
    }
}
