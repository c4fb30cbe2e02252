/*
 * Hangfire job filter that only writes log lines and changes nothing about the jobs it sees. On
 * the client it logs before and after a job is created, and on the server before and after a job
 * runs. During state handling it logs failed candidate states and every state that is applied or
 * unapplied.
 */
using Hangfire.Client;
using Hangfire.Common;
using Hangfire.Logging;
using Hangfire.Server;
using Hangfire.States;
using Hangfire.Storage;

namespace VelreLor.WorkerEngine.Helpers
{
    /// <summary>
    /// Global Hangfire filter that logs each stage of every job: creation, execution, state
    /// election and state changes.
    /// </summary>
    public class LogEverythingAttribute : JobFilterAttribute, IClientFilter, IServerFilter, IElectStateFilter, IApplyStateFilter
    {
        /// <summary>
        /// One static logger is shared by every instance of the filter, and its entries carry this
        /// class as their source.
        /// </summary>
        private static readonly ILog Logger = LogProvider.GetLogger(typeof(LogEverythingAttribute));

        public void OnCreating(CreatingContext filterContext)
        {
            Logger.InfoFormat("Creating a job based on method `{0}`...", filterContext.Job.Method.Name);
        }

        public void OnCreated(CreatedContext filterContext)
        {
            // The null-conditional operator leaves the id blank, instead of throwing, when the
            // context carries no background job.
            Logger.InfoFormat("Job that is based on method `{0}` has been created with id `{1}`", filterContext.Job.Method.Name, filterContext.BackgroundJob?.Id);
        }

        public void OnPerforming(PerformingContext filterContext)
        {
            Logger.InfoFormat("Starting to perform job `{0}`", filterContext.BackgroundJob.Id);
        }

        public void OnPerformed(PerformedContext filterContext)
        {
            Logger.InfoFormat("Job `{0}` has been performed", filterContext.BackgroundJob.Id);
        }

        public void OnStateElection(ElectStateContext context)
        {
            // Only a failed candidate is logged. The candidate state is read but never replaced,
            // so the election carries on unchanged.
            var failedState = context.CandidateState as FailedState;
            if (failedState != null)
            {
                Logger.WarnFormat("Job `{0}` has failed due to an exception `{1}`", context.BackgroundJob.Id, failedState.Exception);
            }
        }

        public void OnStateApplied(ApplyStateContext context, IWriteOnlyTransaction transaction)
        {
            Logger.InfoFormat("Job `{0}` state was changed from `{1}` to `{2}`", context.BackgroundJob.Id, context.OldStateName, context.NewState.Name);
        }

        public void OnStateUnapplied(ApplyStateContext context, IWriteOnlyTransaction transaction)
        {
            Logger.InfoFormat("Job `{0}` state `{1}` was unapplied.", context.BackgroundJob.Id, context.OldStateName);
        }
    }
}
