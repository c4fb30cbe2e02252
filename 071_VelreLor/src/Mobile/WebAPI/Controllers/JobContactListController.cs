using VelreLor.Mobile.WebAPI.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Practices.Unity;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using Sage.ALLAREL.dbo;
using VelreLor.AccountingServiceConfiguration;


namespace VelreLor.Mobile.WebAPI.Controllers
{
    /// <summary>
    /// Every action in this controller requires the license listed in the attribute.
    /// </summary>
    [RoutePrefix("api/jobcontactlist")]
    [SageLicense(new string[] { "MP" })]
    public sealed class JobContactListController : BaseApiController

    {
        ///<summary>
        ///Retrieves Job Contact List. This API is supported on Windows desktops and mobile devices.
        ///</summary>
        ///<returns>  This API returns the Job Contact List.</returns>
        ///<remarks>
        /// An HTTP 500 response code and a validation exception message are returned if the request doesn't contain a valid validation token.
        ///<para>An HTTP 500 response code and an error message are returned if an expected information is not present in the response.</para>         
        /// </remarks>
        [HttpPost]
        [Route("search")]
        [ResponseType(typeof(List<VelreLor.Mobile.JobContactListService.JobContact>))]
        [APIGroup("JobCost")]
        public IHttpActionResult Search(int jobIndex, string[] types, string keyword = "", int pageNo = 1, int pageSize = 5)
        {
            // A search with no contact types is rejected before any context validation or service
            // registration takes place.
            if (types == null || types.Length == 0)
            {
                return BadRequest(Strings.ArgumentExceptionFriendlyMessage);
            }

            // Validation and server registration run before the connection delegate is registered,
            // so the container is ready when the contact list service is configured.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            // The delegate registers the SQL-backed contact list service in the container, so the
            // resolve below depends on this call coming first.
            RegisterSQLConnectWithDelegates(HttpRequestContext, delegate
            {
                SQLServiceConfiguration.JobContactListService(_container);
            });
            JobContactListService.IJobContactListService jobContactListService = _container.Resolve<JobContactListService.IJobContactListService>();
            
            
            // Page numbers start at 1, so page 1 gives offset 0; with pageSize 5, page 3 starts at
            // offset 10. A pageNo of 0 or less gives a negative offset, and no bounds check is
            // made here.
            int start = pageSize * (pageNo - 1);
            var result = jobContactListService.SearchJobContactList(keyword, jobIndex, types, start, pageSize);

            return Ok(result);
        }


        ///<summary>
        /// Adds the contact list entry from contact table. TEType to the given job in accounting.
        ///</summary>
        ///<returns> This API returns a Boolean that indicates whether the contacts were added.</returns>       
        ///<remarks> This API is supported on Windows desktops and mobile devices from  PelraRo Version 20.3.</remarks> 
        [HttpPost]
        [Route("addjclcontactsbyjobindex")]
        [ResponseType(typeof(bool))]
        [APIGroup("JobCost")]
        public IHttpActionResult AddJCLContactsToJob(PJJobJCLAddDTO pjJobJCLAddDTO)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterPervasiveConnectAndMainService(HttpRequestContext);

            // The group service is resolved only after the Pervasive connection registration has
            // configured it in the container.
            IPJJCLGroupService jclGroupService = _container.Resolve<IPJJCLGroupService>();           
            bool success = jclGroupService.AddContactsToJob(pjJobJCLAddDTO);
            return Ok(success);
        }

        ///<summary>
        /// Deprecated and will be removed. Use /api/addressbook/getcontactbyid instead.Retrieves the contact entry from contact. TEType. This API is supported on Windows desktops and mobile devices.
        ///</summary>
        ///<returns> This API returns a JobContactList Object.</returns>       
        ///<remarks> This API is supported on Windows desktops and mobile devices from  PelraRo Version 20.3.</remarks> 
        [Obsolete("Deprecated and will be removed. Use /api/addressbook/getcontactbyid instead.")]
        [HttpPost]
        [Route("getcontactbyid")]
        [ResponseType(typeof(JobContactList))]
        [APIGroup("JobCost")]
        public IHttpActionResult GetContactById(string contact_id)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            // Uses the same SQL registration as the search action, so both actions resolve the
            // same service type.
            RegisterSQLConnectWithDelegates(HttpRequestContext, delegate
            {
                SQLServiceConfiguration.JobContactListService(_container);
            });

            JobContactListService.IJobContactListService jobContactListService = _container.Resolve<JobContactListService.IJobContactListService>();

            JobContactList contact= jobContactListService.GetContactById(contact_id);

            return Ok(contact);
        }

        #region private

        // Registers the Pervasive connection for the request and, through the delegate, the JCL
        // group service that the add action resolves.
        private void RegisterPervasiveConnectAndMainService(IRequestContext request)
        {
            RegisterPervasiveConnectWithDelegates(request, () =>
            {
                ServiceConfiguration.PJJCLGroupService(_container);
            });
        }
        #endregion
    }
}
