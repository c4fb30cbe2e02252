using Microsoft.Practices.Unity;
using Sage.BISQL;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    /// <summary>
    /// API for Observation Counts
    /// </summary>
    [RoutePrefix("api/fieldreport")]
    [SageLicense("MP")]
    public class PJFRObservationCountController : BaseApiController
    {
        /// <summary>
        /// Set per request by InitializeObservationCountService, so every endpoint that reads it
        /// must call that method first. Otherwise it holds whatever service an earlier call on this
        /// instance resolved, or null.
        /// </summary>
        private IPJFRObservationCountService _mainService;

        /// <summary>
        /// Gets the count of each observation on a field report.
        /// </summary>
        /// <param name="fieldReportId"><see cref="PJFRObservationCount"/></param>
        /// <returns><see cref="PJFFieldReportsObservationCountsDTO"/></returns>
        [HttpPost]
        [Route("observation/counts")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFFieldReportsObservationCountsDTO)), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetFieldReportObservationCounts(int fieldReportId)
        {
            // The server must be registered before any connection or repository registration,
            // because the later steps resolve from the same container.
            RegisterServer(_container);
            // This endpoint reads through the SQL connection, not the Pervasive one the other
            // count endpoints use, so it does not go through InitializeObservationCountService.
            RegisterSQLConnect(HttpRequestContext);
            // The repository configuration has to be added to the container before the Resolve
            // below. Reversing the two lines makes the Resolve fail.
            SQLServiceConfiguration.PJFieldReportObservationCountSQLRepository(_container);
            _SQLCountsRepository = _container.Resolve<IPJFieldReportObservationCountsSQLRepository>();

            // Returns the counts for every category in one call. The single-category endpoints
            // below each need their own request.
            var counts = _SQLCountsRepository.GetCounts(fieldReportId);

            return Ok(counts);
        }

        /// <summary>
        /// Assigned only inside GetFieldReportObservationCounts. No other member of this class
        /// reads it.
        /// </summary>
        private IPJFieldReportObservationCountsSQLRepository _SQLCountsRepository;

        /// <summary>
        /// Gets the count of PJFRObservations on a field report.
        /// </summary>
        /// <param name="fieldReportId"><see cref="PJFRObservationCount"/></param>
        /// <returns><see cref="PJFRObservationCount"/></returns>
        [HttpPost]
        [Route("equipment/count")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFRObservationCount)), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetEquipmentObservationCount(double fieldReportId)
        {
            // The id arrives as a double and is passed to the service unchanged. The same holds
            // for all the single-category count endpoints below.
            RegisterServer(_container);
            // Validates the context, opens the Pervasive connection and resolves _mainService. It
            // must run before _mainService is used on the next line.
            InitializeObservationCountService();

            var count = _mainService.GetEquipmentObservationCount(fieldReportId);
            return Ok(count);
        }

        /// <summary>
        /// Gets the count of PJFRObservations on a field report.
        /// </summary>
        /// <param name="fieldReportId"><see cref="PJFRObservationCount"/></param>
        /// <returns><see cref="PJFRObservationCount"/></returns>
        [HttpPost]
        [Route("event/count")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFRObservationCount)), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetEventObservationCount(double fieldReportId)
        {
            RegisterServer(_container);
            InitializeObservationCountService();

            var count = _mainService.GetEventObservationCount(fieldReportId);
            return Ok(count);
        }

        /// <summary>
        /// Gets the count of PJFRObservations on a field report.
        /// </summary>
        /// <param name="fieldReportId"><see cref="PJFRObservationCount"/></param>
        /// <returns><see cref="PJFRObservationCount"/></returns>
        [HttpPost]
        [Route("extra/count")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFRObservationCount)), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetExtraObservationCount(double fieldReportId)
        {
            RegisterServer(_container);
            InitializeObservationCountService();

            var count = _mainService.GetExtraObservationCount(fieldReportId);
            return Ok(count);
        }

        /// <summary>
        /// Gets the count of PJFRObservations on a field report.
        /// </summary>
        /// <param name="fieldReportId"><see cref="PJFRObservationCount"/></param>
        /// <returns><see cref="PJFRObservationCount"/></returns>
        [HttpPost]
        [Route("journal/count")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFRObservationCount)), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetJournalEntryObservationCount(double fieldReportId)
        {
            RegisterServer(_container);
            InitializeObservationCountService();

            var count = _mainService.GetJournalEntryObservationCount(fieldReportId);
            return Ok(count);
        }

        /// <summary>
        /// Gets the count of PJFRObservations on a field report.
        /// </summary>
        /// <param name="fieldReportId"><see cref="PJFRObservationCount"/></param>
        /// <returns><see cref="PJFRObservationCount"/></returns>
        [HttpPost]
        [Route("labor/count")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFRObservationCount)), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetLaborObservationCount(double fieldReportId)
        {
            RegisterServer(_container);
            InitializeObservationCountService();

            var count = _mainService.GetLaborObservationCount(fieldReportId);
            return Ok(count);
        }

        /// <summary>
        /// Gets the count of PJFRObservations on a field report.
        /// </summary>
        /// <param name="fieldReportId"><see cref="PJFRObservationCount"/></param>
        /// <returns><see cref="PJFRObservationCount"/></returns>
        [HttpPost]
        [Route("material/count")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFRObservationCount)), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetMaterialObservationCount(double fieldReportId)
        {
            RegisterServer(_container);
            InitializeObservationCountService();

            var count = _mainService.GetMaterialObservationCount(fieldReportId);
            return Ok(count);
        }

        /// <summary>
        /// Gets the count of PJFRObservations on a field report.
        /// </summary>
        /// <param name="fieldReportId"><see cref="PJFRObservationCount"/></param>
        /// <returns><see cref="PJFRObservationCount"/></returns>
        [HttpPost]
        [Route("payrolltime/count")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFRObservationCount)), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetPayrollTimeObservationCount(double fieldReportId)
        {
            RegisterServer(_container);
            InitializeObservationCountService();

            var count = _mainService.GetPayrollTimeObservationCount(fieldReportId);
            return Ok(count);
        }

        /// <summary>
        /// Gets the count of PJFRObservations on a field report.
        /// </summary>
        /// <param name="fieldReportId"><see cref="PJFRObservationCount"/></param>
        /// <returns><see cref="PJFRObservationCount"/></returns>
        [HttpPost]
        [Route("subcontractor/count")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFRObservationCount)), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetSubcontractorObservationCount(double fieldReportId)
        {
            RegisterServer(_container);
            InitializeObservationCountService();

            var count = _mainService.GetSubcontractorObservationCount(fieldReportId);
            return Ok(count);
        }

        /// <summary>
        /// Gets the count of PJFRObservations on a field report.
        /// </summary>
        /// <param name="fieldReportId"><see cref="PJFRObservationCount"/></param>
        /// <returns><see cref="PJFRObservationCount"/></returns>
        [HttpPost]
        [Route("visitor/count")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFRObservationCount)), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetVisitorObservationCount(double fieldReportId)
        {
            RegisterServer(_container);
            InitializeObservationCountService();

            var count = _mainService.GetVisitorObservationCount(fieldReportId);
            return Ok(count);
        }

        /// <summary>
        /// Gets the count of PJFRObservations on a field report.
        /// </summary>
        /// <param name="fieldReportId"><see cref="PJFRObservationCount"/></param>
        /// <returns><see cref="PJFRObservationCount"/></returns>
        [HttpPost]
        [Route("weather/count")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFRObservationCount)), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetWeatherSiteConditionObservationCount(double fieldReportId)
        {
            RegisterServer(_container);
            InitializeObservationCountService();

            var count = _mainService.GetWeatherSiteConditionObservationCount(fieldReportId);
            return Ok(count);
        }

        /// <summary>
        /// Gets the count of PJFRObservations on a field report.
        /// </summary>
        /// <param name="fieldReportId"><see cref="PJFRObservationCount"/></param>
        /// <returns><see cref="PJFRObservationCount"/></returns>
        [HttpPost]
        [Route("workactivity/count")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFRObservationCount)), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetWorkActivityObservationCount(double fieldReportId)
        {
            RegisterServer(_container);
            InitializeObservationCountService();

            // The route and method say WorkActivity but the service member is WorkActivities. Both
            // names refer to the same category.
            var count = _mainService.GetWorkActivitiesObservationCount(fieldReportId);
            return Ok(count);
        }

        /// <summary>
        /// Initializes Observation Count Service
        /// </summary>
        private void InitializeObservationCountService()
        {
            // The request context is checked before any connection is opened. An invalid context
            // therefore stops the call before the database is touched.
            ValidateContext(HttpRequestContext);

            // The connection is registered first and the service second, through the delegate, so
            // the service resolves against this request's connection.
            RegisterPervasiveConnectAndMainService(HttpRequestContext);
            // Resolved after registration on every call, so each request gets a service bound to
            // its own connection.
            _mainService = _container.Resolve<IPJFRObservationCountService>();
        }

        /// <summary>
        /// Registers PervasiveConnect and Main Service
        /// </summary>
        /// <param name="request"><see cref="IRequestContext" /></param>
        private void RegisterPervasiveConnectAndMainService(IRequestContext request)
        {
            // The delegate defers service configuration until the Pervasive connection has been
            // registered in the container.
            RegisterPervasiveConnectWithDelegates(request, () => ServiceConfiguration.PJFRObservationCountService(_container));
        }
    }
}
