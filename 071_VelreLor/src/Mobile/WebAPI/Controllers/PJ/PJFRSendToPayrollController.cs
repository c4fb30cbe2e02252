using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.Mobile.WebAPI.Attributes;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
	/// <summary>
	/// Sends field report time to payroll inside a Pervasive transaction and then waits for
	/// replication of the rows written.
	/// </summary>
	[RoutePrefix("api/fieldreport/payrolltime")]
    [SageLicense("MP")]
    public class PJFRSendToPayrollController : PJBaseController
	{
		[HttpPost]
		[Route("sendtopayroll")]
		[ResponseType(typeof(IEnumerable<PJFRPayrollTimeFull>))]
		[SagePermission("MP > Field Reports")]
		[SwaggerElement("X-PRMFileName", false, "header", "string", "The name of the PRM file. Must be entered if named files are on for PRM.")]
		[SwaggerElement("X-PRSFileName", false, "header", "string", "The name of the PRS file. Must be entered if named files are on for PRS.")]
		[SwaggerElement("X-PRTNewFileName", false, "header", "string", "The name of the New PRT file. Must be entered if named files are on for PRT.")]

        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult SendToPayroll(PJFRSendToPayrollDTO sendToPayrollDto)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			// The hybrid connection opens the payroll files SYSTEM.PRS, MASTER.PRM and NEW.PRT;
			// the X-PRSFileName, X-PRMFileName and X-PRTNewFileName headers name them when named
			// files are on.
			RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
			{
				ServiceConfiguration.PJFRSendToPayrollService(_container);
			}, new string[] { "SYSTEM.PRS", "MASTER.PRM", "NEW.PRT" });

			// The null check comes after the connection is registered, so a missing body still
			// goes through setup before the BadRequest is returned.
			if (sendToPayrollDto == null)
			{
				// No body was passed, report this as an error - BadRequest
				return ErrorResult(new ArgumentNullException(ValidationMessages.NoValuePassed));
			}

			// OK, let's hand this off to the service now
			var sendToPayrollService = ResolveSendToPayrollService();

			// Let's do this in a TRANS/END
			var result = ExecuteInPervasiveTransaction(() =>
				sendToPayrollService.SendToPayroll(sendToPayrollDto.FieldReportIndex,
					sendToPayrollDto.PeriodBeginDate,
					sendToPayrollDto.PeriodEndDate
				));

			// After the transaction, we wait for replication to complete
			WaitForReplication(result);

			return Ok(result);
		}

		/// <summary>
		/// This method just calls DI's Resolve method returns us a properly built PJFRSend...
		/// </summary>
		/// <returns>A properly wired instance of an IPJFRSendToPayrollService</returns>
		private IPJFRSendToPayrollService ResolveSendToPayrollService()
		{
			return _container.Resolve<IPJFRSendToPayrollService>();
		}

		/// <summary>
		/// This method blocks whilst we wait for replication to complete for these PRT rows
		/// </summary>
		/// <param name="result">A list of PRT rows to look for replication to be complete with</param>
		private void WaitForReplication(IEnumerable<PJFRPayrollTimeFull> result)
		{
			// Create a local copy of the replicator notification service
			IReplicatorNotificationService replicatorNotificationService;
			// Both out values come from ClosePervasiveAndGetReplicator, read with the
			// "ReplicatorWaitTimeout_FieldReport" setting; the Pervasive connection is closed
			// before any notify call.
			int? replicatorTimeout;
			// Close the pervasive connection and return the duration we have to wait for the replicator to complete
			ClosePervasiveAndGetReplicator(out replicatorNotificationService, out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");
			// Let's let them know that we did finish the processing of the query - they will want to know.
			System.Threading.Tasks.Parallel.ForEach(result, item =>
			{
				// Each PRT row is reported as an insert on PJF_FIELDREPORTS__PAYROLL_TIME, in
				// parallel; a null item or payroll time passes null row id and version.
				replicatorNotificationService.NotifyReplicator("PJF_FIELDREPORTS__PAYROLL_TIME", item?.PayrollTime?.Row_ID, item?.PayrollTime?.Row_Version, ReplicatorAction.Insert, replicatorTimeout);
			});
		}
	}
}
