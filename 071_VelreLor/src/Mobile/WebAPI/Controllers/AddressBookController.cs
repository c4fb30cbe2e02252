/*
 * Exposes address book endpoints that search and read contacts through SQL-backed services and
 * save contacts through a Pervasive-backed service. Every action runs the same sequence on the
 * shared _container. It validates the request context, registers the server, and registers a
 * connection whose delegate registers the needed service. It then resolves that service by
 * interface and returns its result with Ok. The search and lookup actions use the SQL connection
 * helper, while the two save actions use the Pervasive one.
 */
namespace VelreLor.Mobile.WebAPI.Controllers
{
    using Microsoft.Practices.Unity;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingServices.AB.Interfaces;
    using VelreLor.AccountingServices.Interfaces.Services;
    using VelreLor.AccountingServiceConfiguration;
    using VelreLor.Mobile.WebAPI.Attributes;
    using VelreLor.Mobile.WebAPI.Services.Configuration;
    using System.Web.Http;
    using System.Web.Http.Description;

    /// <summary>
    /// Address Book controller
    /// </summary>
    [RoutePrefix("api/addressbook")]
    [SageLicense("MP")]
    public sealed class AddressBookController : BaseApiController
    {
        /// <summary>
        /// Gets person contacts for the search criteria.
        /// </summary>        
        [HttpPost]
        [Route("search/person")]
        [ResponseType(typeof(AccountingSQLRepositories.DTO.PersonContactReturn))]
        [SagePermission()]
        [APIGroup("Address Book")]
        public IHttpActionResult SearchPerson(AdvancedSearchDTO dto)
        {
            // Each action repeats this order: validate, register the server, register the
            // connection, then resolve. A new action should keep that order, because the service
            // interface is registered only by the delegate given to the connection helper.
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);

            // The delegate registers IAddressBookSQLService in _container, which the Resolve call
            // below looks up by interface; the five search and lookup actions share this same
            // registration.
            RegisterSQLConnectWithDelegates(HttpRequestContext, () =>
            {
                SQLServiceConfiguration.AddressBookSQLService(_container);
            });

            // The AdvancedSearchDTO body goes to the service unchanged, so filtering, paging and
            // the handling of an empty or null body are decided by SearchPersonContacts.
            var addressBookSearchResult = _container.Resolve<IAddressBookSQLService>().SearchPersonContacts(dto);

            return Ok(addressBookSearchResult);
        }

        /// <summary>
        /// Gets company contacts for the search criteria.
        /// </summary>
        [HttpPost]
        [Route("search/company")]
        [ResponseType(typeof(AccountingSQLRepositories.DTO.CompanyContactReturn))]
        [SagePermission()]
        [APIGroup("Address Book")]
        public IHttpActionResult SearchCompany(AdvancedSearchDTO dto)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);

            RegisterSQLConnectWithDelegates(HttpRequestContext, () =>
            {
                SQLServiceConfiguration.AddressBookSQLService(_container);
            });

            // Same flow as SearchPerson; only the service method called on the address book
            // service differs.
            var addressBookSearchResult = _container.Resolve<IAddressBookSQLService>().SearchCompanyContacts(dto);

            return Ok(addressBookSearchResult);
        }

        /// <summary>
        /// Gets company contacts and its primary contant for the search criteria.
        /// </summary>
        [HttpPost]
        [Route("search/personcompany")]
        [ResponseType(typeof(AccountingSQLRepositories.DTO.PersonCompanyContactReturn))]
        [SagePermission()]
        [APIGroup("Address Book")]
        public IHttpActionResult SearchPersonCompany(AdvancedSearchDTO dto)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);

            RegisterSQLConnectWithDelegates(HttpRequestContext, () =>
            {
                SQLServiceConfiguration.AddressBookSQLService(_container);
            });

            var addressBookSearchResult = _container.Resolve<IAddressBookSQLService>().SearchPersonCompanyContacts(dto);

            return Ok(addressBookSearchResult);
        }

        /// <summary>
        /// Gets job contacts for the search criteria.        
        /// </summary>
        [HttpPost]
        [Route("advancedsearch")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.JobContactAdvancedList.EnhancedList))]        
        [SagePermission()]
        [APIGroup("Address Book")]
        public IHttpActionResult AdvancedSearch(JCLAdvancedSearchDTO dto)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);

            RegisterSQLConnectWithDelegates(HttpRequestContext, () =>
            {
                SQLServiceConfiguration.AddressBookSQLService(_container);
            });

            // Unlike the three searches above, this one takes a JCLAdvancedSearchDTO and calls
            // AdvancedSearch on the same address book service.
            var addressBookSearchResult = _container.Resolve<IAddressBookSQLService>().AdvancedSearch(dto);

            return Ok(addressBookSearchResult);
        }

        /// <summary>
        /// Gets the specified ABC_MASTER__CONTACT record
        /// <para>
        /// contact_id: Identity assigned to Contact. (Key)
        /// </para>
        /// </summary>
        [HttpPost]
        [Route("getcontactbyid")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.ABM_MASTER__CONTACT_VIEW))]
        [SagePermission()]
        [APIGroup("Address Book")]
        public IHttpActionResult GetContactById(string contact_id)
        {
            // contact_id is a simple string parameter, so Web API binds it from the query string
            // rather than the POST body, even though the action is HttpPost.
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);

            RegisterSQLConnectWithDelegates(HttpRequestContext, () =>
            {
                SQLServiceConfiguration.AddressBookSQLService(_container);
            });

            var service = _container.Resolve<IAddressBookSQLService>();

            // The id is passed through unchecked; what an empty or unknown id returns is decided
            // by the service's GetContactById.
            return Ok(service.GetContactById(contact_id));
        }

        /// <summary>
        /// Gets the list of PJ Job Distribution Lists for the specified job
        /// </summary>
        [HttpPost]
        [Route("pjjobdistributionlist/getlistofdlsbyjob")]
        [ResponseType(typeof(AccountingSQLRepositories.DTO.DistributionListContactReturn))]
        [SagePermission()]
        [APIGroup("Address Book")]
        public IHttpActionResult GetListOfDLsByJob(PJJobDistributionListDTO request)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);

            // This action registers IPJJobDistributionListSQLService instead of the address book
            // service, so the registration here and the Resolve below must name the same service.
            RegisterSQLConnectWithDelegates(HttpRequestContext, () =>
            {
                SQLServiceConfiguration.PJJobDistributionListSQLService(_container);
            });

            var service = _container.Resolve<IPJJobDistributionListSQLService>();

            var result = service.GetListOfDLsByJob(request);

            return Ok(result);
        }

        /// <summary>
        /// Save company contact
        /// </summary>        
        [HttpPost]
        [Route("save/savecompany")]
        [ResponseType(typeof(ABContactFull))]
        [SagePermission("MB > Quick Add Contact")]
        [APIGroup("Address Book")]
        public IHttpActionResult SaveCompany(ABContactFull company)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);

            // Saves use the Pervasive connection helper and ServiceConfiguration rather than the
            // SQL helper used by the searches, and IABContactService is registered only in this
            // action and in SavePerson.
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () =>
            {
                ServiceConfiguration.ABContactService(_container);
            });

            // The whole ABContactFull body is handed to SaveCompany and the service's result is
            // returned as the response body.
            var operationResult = _container.Resolve<IABContactService>().SaveCompany(company);
            return Ok(operationResult);
        }

        /// <summary>
        /// Save person contact
        /// </summary>        
        [HttpPost]
        [Route("save/saveperson")]
        [ResponseType(typeof(ABContactFull))]
        [SagePermission("MB > Quick Add Contact")]
        [APIGroup("Address Book")]
        public IHttpActionResult SavePerson(ABContactFull saveContact)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);

            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () =>
            {
                ServiceConfiguration.ABContactService(_container);
            });

            // SavePerson shares the ABContactFull type and the Quick Add Contact permission with
            // SaveCompany; only the service method called differs.
            var operationResult = _container.Resolve<IABContactService>().SavePerson(saveContact);
            return Ok(operationResult);
        }
    }    
}
