using System.Threading.Tasks;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Logging;
using Quartz;

namespace MelsaLor.Logic.Job
{
    /// <summary>
    /// Base of the engine's Quartz jobs: the system repository and log of the given extensibility
    /// factory (a new one when the scheduler builds the job without it), and a synchronous Execute.
    /// </summary>
    public abstract class ScheduledJob : BusinessLogicBase, IJob
    {
        protected readonly ILog logger;

        protected ScheduledJob() : this(new ExtensibilityFactory())
        {
        }

        protected ScheduledJob(IExtensibilityFactory extensibility) : base(extensibility)
        {
            var logManager = extensibility.GetDefaultLogManager();
            logger = logManager == null ? LogBase.NullLog : logManager.GetLogger(GetType());
        }

        protected IExtensibilityFactory Extensibility
        {
            get { return extensibility; }
        }

        public abstract void Execute(IJobExecutionContext context);

        Task IJob.Execute(IJobExecutionContext context)
        {
            Execute(context);
            return Task.CompletedTask;
        }
    }
}
