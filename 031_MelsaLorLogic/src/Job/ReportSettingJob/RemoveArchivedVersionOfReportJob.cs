/*
 * Quartz job that loads the stored report setting from the system repository and has the
 * repository clear report versions according to that setting; the job context is not used. Quartz
 * can build it with the parameterless constructor, while the other accepts a factory for
 * injection. Disposal releases the factory only when it implements IDisposable.
 */
using System;
using System.Threading.Tasks;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using Quartz;

namespace MelsaLor.Logic.Job.ReportSettingJob
{
	public class RemoveArchivedVersionOfReportJob : IJob, IDisposable
	{
		private bool _isDisposed;
		private readonly IExtensibilityFactory _extensibility;

		public RemoveArchivedVersionOfReportJob()
		{
			_extensibility = new ExtensibilityFactory();
		}

		public RemoveArchivedVersionOfReportJob(IExtensibilityFactory extensibility)
		{
			_extensibility = extensibility;
		}

		private static readonly object Locker = new object();

		public void Execute(IJobExecutionContext context)
		{
			var extensibility = _extensibility;
			var repository = extensibility.GetSystemRepository(null);
			var reportSetting = repository.GetReportSetting();

			repository.ClearReportVersionFollowSetting(reportSetting);
		}

		/// <summary>
		/// Quartz calls this async entry point; the work runs synchronously on the calling thread
		/// and an already completed task is returned.
		/// </summary>
		Task IJob.Execute(IJobExecutionContext context)
		{
			Execute(context);
			return Task.CompletedTask;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (_isDisposed)
				return;

			if (disposing)
			{
				(_extensibility as IDisposable)?.Dispose();
			}

			_isDisposed = true;
		}

		~RemoveArchivedVersionOfReportJob()
		{
			Dispose(false);
		}
	}
}
