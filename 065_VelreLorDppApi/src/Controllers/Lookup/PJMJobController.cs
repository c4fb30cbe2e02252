using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Entities;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Company;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.DTO.Lookup;
using VelreLor.DppApi.DTO.Mappers;
using Sage.JsonApi;
using Swashbuckle.Swagger.Annotations;
using System.Net;

namespace VelreLor.DppApi.Controllers.Lookup
{
    /// <summary>
    /// Routes under api/jobs answer only when both the project product code and the API license are
    /// held, since the license check uses AND. Calls must also pass authorization for the project
    /// management API.
    /// </summary>
    [RoutePrefix("api/jobs")]
    [SageLicense(new[] { Constant.PJ_PRODUCTCODE, Constant.API_LICENSE }, Operator = SageAuthorizationOperator.AND)]
    [DPPAuthorization(ApiId = Constant.ApiIdentifiers.ProjectManagement)]
    [ApplicationVersionHeader]
    public class PJMJobController : BaseApiController
    {
        // Wrapped in Lazy so the service is only built on first use, when an action calls Value.
        private readonly Lazy<IPJJCLGroupService> _pjJclGroupService;

        private readonly Lazy<IPJFRHeaderJobRepository> _pjfrHeaderJobRepository;

        /// <summary>Constructor for PJM Job Controller</summary>
        /// <param name="pjJclGroupService">The pertinent job contact look-up service.</param>
        /// <param name="pjfrHeaderJobRepository">The <see cref="IPJFRHeaderJobRepository"/> for pulling back pending PJFR Jobs.</param>
        /// <param name="companyService">
        ///     The <see cref="ICompanyService" />
        /// </param>
        /// <param name="pervasiveTransactionFactory">
        ///     The <see cref="IPervasiveTransactionFactory" />
        /// </param>
        public PJMJobController(
            Lazy<IPJJCLGroupService> pjJclGroupService,
            Lazy<IPJFRHeaderJobRepository> pjfrHeaderJobRepository,
            ICompanyService companyService,
            IPervasiveTransactionFactory pervasiveTransactionFactory)
            : base(companyService, pervasiveTransactionFactory)
        {
            // A null dependency fails at construction rather than at the first request that
            // touches it.
            _pjJclGroupService = pjJclGroupService ?? throw new ArgumentNullException(nameof(pjJclGroupService));
            // The argument name reported here is the field name, not the parameter name, so the
            // exception text differs from the one above.
            _pjfrHeaderJobRepository = pjfrHeaderJobRepository ?? throw new ArgumentNullException(nameof(_pjfrHeaderJobRepository));
        }

        /// <summary>Deleted a contact from a job.</summary>
        /// <param name="pjJob">The Index of the Pertinent Job for which to delete the record.</param>
        /// <param name="contactId">The Contact record for which to delete.</param>
        /// <returns>An empty http result for a successful request, otherwise an http error.</returns>
        /// <remarks>This end-point is excluded from the public swagger documentation (ignored), though swagger-codegen may prohibit / preempt that definition
        /// (meaning, it won't exclude operations from the API, it will only exclude the operations from being recognized and associated with the API.
        /// For remote use in code where it is unused.</remarks>
        [HttpDelete]
        [Route("Contacts/{pjJob}/{contactId}")]
        [ResponseType(typeof(ApiSingleResponse<JobContactListDTO>))]
        [VelreLor.DppApi.Attributes.SagePermission(Constant.SecurityTasks.SecurityTaskMobileProjects)]
        [ApiExplorerSettings(IgnoreApi = true)]
        [DPPAuthorization(ApiId = Constant.ApiIdentifiers.SageInternal)]
        public ApiSingleResponse<JobContactListDTO> DeleteJobContact(long pjJob, string contactId)
        {
            // The delete runs inside a Pervasive transaction through the base controller, which is
            // where commit and rollback of the removal are handled.
            this.ExecuteInPervasiveTransaction(
                () => { _pjJclGroupService.Value.DeleteContactFromJob(pjJob, contactId); });

            // On success the reply echoes the job index with an empty contact list rather than the
            // remaining contacts. Callers must query again to see what is left.
            return this.ResponseHandler.CreateApiSingleResponse(null, new JobContactListDTO()
            {
                PjJobIndex = pjJob,
                JobContacts = Enumerable.Empty<JobContactDTO>()
            });
        }

        /// <summary>Queries for job contacts for PJM Field Reports based on an index.</summary>
        /// <param name="pjJob">The Index of the Pertinent Job (pjJob) to query for.</param>
        /// <returns>An <see cref="ApiSingleResponse{T}" /> of the <see cref="JobContactListDTO"/> with an empty result set for no-matching results.</returns>
        [HttpGet]
        [Route("contacts")]
        [ResponseType(typeof(ApiSingleResponse<JobContactListDTO>))]
        [VelreLor.DppApi.Attributes.SagePermission(Constant.SecurityTasks.SecurityTaskMobileProjects)]
        [APIGroup(Constant.ApiGroup.ProjectManagement)]
        [SwaggerResponse(HttpStatusCode.OK, "", Type = typeof(ApiSingleResponse<JobContactListDTO>))]
        [SwaggerElement(Constant.HttpHeaderDatabaseAlias, description: Constant.HttpHeaderDatabaseAliasDescription)]
        [SwaggerElement(Constant.HttpHeaderCredentials, description: Constant.HttpHeaderCredentialsDescription)]
        [SwaggerElement(Constant.HttpHeaderDppKey, description: Constant.HttpHeaderDppKeyDescription)]
        public ApiSingleResponse<JobContactListDTO> JobContacts([FromUri] long? pjJob)
        {
            // Validation runs before the service call, so a request with a bad context never
            // reaches the contact lookup.
            this.ValidateContext();

            // pjJob may be null here, and the null goes straight to the service as is.
            var jobList = _pjJclGroupService.Value.GetContactsForJob(pjJob);

            // A null job index is reported back as 0, so callers cannot tell an omitted index from
            // a real index of 0 by the response alone.
            return ResponseHandler.CreateApiSingleResponse(null, new JobContactListDTO()
            {
                PjJobIndex = pjJob ?? 0,
                JobContacts = jobList.ToJobContacts().ToArray()
            });
        }

        /// <summary>Queries for all a single jobcost job based on job name.</summary>
        /// <param name="jcJob">The jcJob name of jcJob to query for.</param>
        /// <returns>
        ///     An <see cref="ApiSingleResponse{T}" /> of the <see cref="JobLookupDTO" /> with an empty result set for no-matching
        ///     results.
        /// </returns>
        /// <remarks>This is specifically used for backward compatibility for requesting JC query information on remote sites.</remarks>
        [HttpGet]
        [Route("jobindex")]
        [ResponseType(typeof(ApiSingleResponse<JobLookupDTO>))]
        [VelreLor.DppApi.Attributes.SagePermission(Constant.SecurityTasks.SecurityTaskMobileProjects)]
        [APIGroup(Constant.ApiGroup.ProjectManagement)]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerResponse(HttpStatusCode.OK, "", Type = typeof(ApiSingleResponse<JobLookupDTO>))]
        [SwaggerElement(Constant.HttpHeaderDatabaseAlias, description: Constant.HttpHeaderDatabaseAliasDescription)]
        [SwaggerElement(Constant.HttpHeaderCredentials, description: Constant.HttpHeaderCredentialsDescription)]
        [SwaggerElement(Constant.HttpHeaderDppKey, description: Constant.HttpHeaderDppKeyDescription)]
        public ApiSingleResponse<JobLookupDTO> JobContactsByIndex([FromUri] string jcJob)
        {
            // Validation runs before the repository is touched.
            this.ValidateContext();

            // The result is null when no pending job matches the name, and the branch below relies
            // on that.
            PJFRHeaderJob pjfrHeaderJob = _pjfrHeaderJobRepository.Value.GetByJcJob(jcJob);

            // Left null when the job is found, and null errors are what select the success payload
            // below.
            ApiError[] errors = null;
            if (pjfrHeaderJob == null)
            {
                // A missing job yields a record-not-found error with code 12 and the requested job
                // name in its metadata. This comes back as a response body rather than an
                // exception.
                errors = new[]
                {
                    this.ResponseHandler.CreateApiError(
                        12,
                        ApiErrorResponseTitles.RecordNotFound,
                        "Job not found",
                        null,
                        new Dictionary<string, object> { { "jcJob", jcJob } })
                };
            }

            // The payload is built only when errors is null, so pjfrHeaderJob is never
            // dereferenced when it is null. JobIndex is cast to long for the DTO.
            return this.ResponseHandler.CreateApiSingleResponse(errors, errors == null
                ? new JobLookupDTO {Job = pjfrHeaderJob.Job, JobIndex = (long)pjfrHeaderJob.JobIndex}
                : null);
        }
    }
}
