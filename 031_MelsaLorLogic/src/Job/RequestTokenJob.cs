/*
 * Scheduled job that, when a license setting exists, computes and saves a performance statistics
 * trend. For online licenses it then requests a token using that trend and records the token key
 * with the current UTC time. Any exception is logged and swallowed, so a failed run does not
 * propagate to the scheduler.
 */
using System;
using App.Reporting;
using MelsaLor.Core.Factories;
using MelsaLor.Logic.License;
using Quartz;
using Teltera.Licensing;

namespace MelsaLor.Logic.Job
{

	public class RequestTokenJob : ScheduledJob
	{
		private readonly ILicenseLogic _licenseLogic;

		public RequestTokenJob()
		{
			_licenseLogic = new LicenseLogic(new TelteraLicenseValidator(), new LicenseManagerProxy(Extensibility), Extensibility);
		}

		public RequestTokenJob(ILicenseLogic licenseLogic, IExtensibilityFactory extensibility) : base(extensibility)
		{
			_licenseLogic = licenseLogic;
		}

		public override void Execute(IJobExecutionContext context)
		{
			try
			{
				// With no license setting stored, the run does nothing.
				var license = Repository.GetLicenseSetting();
				if (license != null)
				{					
					// calculate performance statistics trend					
					var trend = _licenseLogic.CalculatePerformanceStatisticsTrend();
					_licenseLogic.SavePerformanceStatisticsTrend(trend);

					// Offline licenses still get their trend saved, but no token is requested for
					// them.
					if (license.Online)
					{
						var licenseKey = license.LicenseKey;

						//request token
						var token = _licenseLogic.RequestToken(licenseKey, trend);

						//save to db
						var updated = Repository.UpdateLicenseToken(licenseKey, token.TokenKey, DateTime.UtcNow);						
					}					
				}
			}
			catch (Exception ex)
			{
				logger.Error("RequestTokenJob - encountered an error", ex);
			}
		}
	}
}
