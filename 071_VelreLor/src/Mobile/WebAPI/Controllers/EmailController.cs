using VelreLor.AccountingCore.DTO;
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using Sage.ALLAREL.dbo;
using Microsoft.Practices.Unity;
using System.Data.SqlClient;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using VelreLor.AccountingServices.Send.Interfaces;
using VelreLor.Mobile.WebAPI.Attributes;

namespace VelreLor.Mobile.WebAPI.Controllers
{
    /// <summary>
    /// Exposes APIs to Sage 300 Construction and Real Estate Connect Edition users.
    /// </summary>
    [RoutePrefix("api/email")]
    public class EmailController : BaseApiController
    {

        #region SuiteEmailSetup GetEmailPrefill

        /// <summary>
        /// Get Email prefill data from related Email Send Src, such as "PM_Letters", "PM_Submittals", "EN_Decision_Items"
        /// </summary>
        /// <returns>This API returns the Response  Object </returns>
        /// <remarks>This API is not supported in PelraRo Version 14.I3.</remarks>
        [HttpPost]
        [Route("getemailprefill")]
        [ResponseType(typeof(EmailDTO))]
        [SagePermission]       
        public IHttpActionResult GetEmailPrefill( PrefillEmailDTO entity)
        {
            // Each action repeats the same steps in the same order: validate, register the server,
            // register the connection with the email service, then resolve. Resolving earlier
            // would not find the service configured.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterPervasiveConnectAndMainService(HttpRequestContext);

            AccountingServices.Send.Interfaces.IEmailService emailService = _container.Resolve<AccountingServices.Send.Interfaces.IEmailService>();

            EmailDTO result = emailService.GetEmailPrefill(entity);

            return Ok(result);
        }
        #endregion

        #region SuiteEmailSetup SendEmail
        /// <summary>
        /// Send an email.
        /// </summary>
        /// <returns>This API doesn't have a response object. </returns>
        /// <remarks>This API is not supported in PelraRo Version 14.I3.</remarks>
        [HttpPost]
        [SagePermission]
        [Route("sendemail")]
        public void SendEmail(EmailDTO emailData)
        {
            // There is no return value, so the caller learns of success only from the status code;
            // a failure in the email service surfaces as an exception.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterPervasiveConnectAndMainService(HttpRequestContext);

            AccountingServices.Send.Interfaces.IEmailService emailService = _container.Resolve<AccountingServices.Send.Interfaces.IEmailService>();

            emailService.SendEmail(emailData);
        }
        #endregion

        #region SuiteEmailSetup DEV IMPL - DEFAULT SENDER EMAIL FOR E&M CONFIGURATION
        /// <summary>
        /// Gets default sender email.
        /// </summary>
        /// <returns>This API returns the default sender email.</returns>
        /// <remarks>This API is not supported in PelraRo Version 14.I3.</remarks>
        [HttpGet]
        [Route("getdefaultsenderemail")]
        [ResponseType(typeof(string))]
        [SagePermission]
        public IHttpActionResult GetDefaultSenderEmail()
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			RegisterPervasiveConnectAndMainService(HttpRequestContext);

			AccountingServices.Send.Interfaces.IEmailService emailService = _container.Resolve<AccountingServices.Send.Interfaces.IEmailService>();

			string defaultEmailSender = emailService.GetDefaultSenderEmail();
			return Ok(defaultEmailSender);
		}

        #endregion

        #region SuiteEmailSetup DEV IMPL - USE SMTP SETTING FOR E&M CONFIGUTATION
        /// <summary>
        /// Gets SMTP settings.
        /// </summary>
        /// <returns>This API returns the SMTP settings.</returns>
        /// <remarks>This API is not supported in PelraRo Version 14.I3.</remarks>
        [HttpGet]
        [Route("getusesmtpsetting")]
        [ResponseType(typeof(bool))]
        [SagePermission]
        public IHttpActionResult GetUseSMTPSetting()
		{
			// Returns only a flag saying whether SMTP settings are used, not the settings
			// themselves.
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			RegisterPervasiveConnectAndMainService(HttpRequestContext);

			AccountingServices.Send.Interfaces.IEmailService emailService = _container.Resolve<AccountingServices.Send.Interfaces.IEmailService>();

			bool useSMTPSetting = emailService.GetUseSMTPSetting();
			return Ok(useSMTPSetting);
		}
		#endregion

		/// <summary>
		/// Despite the name, the delegate passed to the Pervasive connection registration
		/// configures the email service from the SQL service configuration, and every action in
		/// this controller depends on it.
		/// </summary>
		private void RegisterPervasiveConnectAndMainService(IRequestContext request)
        {
            RegisterPervasiveConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.EmailService(_container);           
            });
        }
    }
}
