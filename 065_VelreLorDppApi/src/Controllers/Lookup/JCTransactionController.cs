/*
 * Lists postable job cost transaction batches and posts chosen batches, under api/transactions.
 * Both actions validate the request context and then the named-file headers for the sections they
 * need. The batch service is Lazy, so it is created only when an action first reads it. Posting
 * reads the new and current file names from the injected named-file dictionary, hands them to a
 * per-request JCPostingServiceFactory, and posts each requested batch in turn, recording each
 * batch's error text and journal path in its own response entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using Sage.Business.CRE.JobCost;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingServices.Company;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.DTO.Mappers;
using VelreLor.DppApi.DTO.Transactions;
using VelreLor.DppApi.NamedFiles;
using Sage.JsonApi;
using Swashbuckle.Swagger.Annotations;

namespace VelreLor.DppApi.Controllers.Lookup
{
    /// <summary>
    /// Requires the job cost product license and the API license together, plus DPP authorization
    /// for the job cost API identifier.
    /// </summary>
    [RoutePrefix("api/transactions")]
    [SageLicense(new[] { Constant.JC_PRODUCTCODE, Constant.API_LICENSE }, Operator = SageAuthorizationOperator.AND)]
    [DPPAuthorization(ApiId = Constant.ApiIdentifiers.JobCost)]
    [ApplicationVersionHeader]
    public class JCTransactionController : BaseApiController
    {
        // Lazy defers building the batch service until .Value is first read inside an action.
        private readonly Lazy<IJCTBatchService> _batchService;

        // Keyed by a (section, sort index) tuple; PostJCBatches reads both file names from it.
        private readonly INamedFileDictionary _namedFileDictionary;

        /// <summary>Constructor for JC Transaction Controller</summary>
        /// <param name="namedFileRequestProcessor">The <see cref="INamedFileRequestProcessor"/> for this request.</param>
        /// <param name="namedFileDictionary">The <see cref="INamedFileDictionary"/> for this request.</param>
        public JCTransactionController(ICompanyService companyService,
            IPervasiveTransactionFactory pervasiveTransactionFactory, 
            INamedFileRequestProcessor namedFileRequestProcessor,
            INamedFileDictionary namedFileDictionary,
            Lazy<IJCTBatchService> batchService)
            : base(companyService, pervasiveTransactionFactory, namedFileRequestProcessor)
        {
            // A null Lazy wrapper is rejected here; the wrapped service itself is not checked
            // until .Value is read.
            _batchService = batchService ?? throw new ArgumentNullException(nameof(batchService));
            _namedFileDictionary = namedFileDictionary ?? throw new ArgumentNullException(nameof(namedFileDictionary));
        }

        /// <summary>Queries for JC transaction batches.</summary>
        /// <param name="applicationOfOrigin">Required - Application of Origin.</param>
        /// <returns>
        ///     An <see cref="ApiSingleResponse{T}" /> of <see cref="JCBatchGetResponseDTO" /> with an empty result set for
        ///     no-matching results.
        /// </returns>
        [HttpGet]
        [Route("batch")]
        [APIGroup(Constant.ApiGroup.JobCost)]
        [VelreLor.DppApi.Attributes.SagePermission(Constant.SecurityTasks.PostJobCostTransactions)]
        [ResponseType(typeof(ApiSingleResponse<JCBatchGetResponseDTO[]>))]
        [SwaggerResponse(HttpStatusCode.OK, "", Type = typeof(ApiSingleResponse<JCBatchGetResponseDTO[]>))]
        [SwaggerElement(Constant.HttpHeaderDatabaseAlias, description: Constant.HttpHeaderDatabaseAliasDescription)]
        [SwaggerElement(Constant.HttpHeaderCredentials, description: Constant.HttpHeaderCredentialsDescription)]
        [SwaggerElement(Constant.HttpHeaderDppKey, description: Constant.HttpHeaderDppKeyDescription)]
        [SwaggerElement(Constants.SwaggerElementConstants.Name.XJCTNewFileName, false, 
            description: Constants.SwaggerElementConstants.Description.XJCTNewFileName)]
        public ApiSingleResponse<JCBatchGetResponseDTO[]> GetJCTransactionBatches([FromUri]string applicationOfOrigin)
        {
            // Order matters: the context is validated before the named-file headers, and both
            // before any batch query.
            this.ValidateContext();
            // Listing needs only the new JCT file name section, whereas posting also needs the
            // current one.
            this.ValidateNamedFileHeaderAndConfigureNamedFiles(NamedFilesConstants.NewJctFileNameSection);

            // applicationOfOrigin comes from the query string and is passed on without a null or
            // empty check here.
            var batches = _batchService.Value.PostableBatches(applicationOfOrigin);

            // Each batch is mapped with ToBatchDTO; no matching batch gives an empty array rather
            // than an error, and the errors argument is null.
            return this.ResponseHandler.CreateApiSingleResponse(null, batches.Select(b => b.ToBatchDTO()).ToArray());
        }

        /// <summary>Posts JC transaction batches.</summary>
        /// <param name="requests">Required - Expects a valid <see cref="JCBatchPostRequestDTO"/> listing.</param>
        /// <returns>
        ///     An <see cref="ApiSingleResponse{T}" /> of the <see cref="JCBatchPostResponseDTO" />.
        /// </returns>
        [HttpPost]
        [Route("post")]
        [APIGroup(Constant.ApiGroup.JobCost)]
        [VelreLor.DppApi.Attributes.SagePermission(Constant.SecurityTasks.PostJobCostTransactions)]
        [ResponseType(typeof(ApiSingleResponse<JCBatchPostResponseDTO[]>))]
        [SwaggerResponse(HttpStatusCode.OK, "", Type = typeof(ApiSingleResponse<JCBatchPostResponseDTO[]>))]
        [SwaggerElement(Constant.HttpHeaderDatabaseAlias, description: Constant.HttpHeaderDatabaseAliasDescription)]
        [SwaggerElement(Constant.HttpHeaderCredentials, description: Constant.HttpHeaderCredentialsDescription)]
        [SwaggerElement(Constant.HttpHeaderDppKey, description: Constant.HttpHeaderDppKeyDescription)]
        [SwaggerElement(Constants.SwaggerElementConstants.Name.XJCTNewFileName, false,
            description: Constants.SwaggerElementConstants.Description.XJCTNewFileName)]
        [SwaggerElement(Constants.SwaggerElementConstants.Name.XJCTCurrentFileName, false,
            description: Constants.SwaggerElementConstants.Description.XJCTCurrentFileName)]
        public ApiSingleResponse<JCBatchPostResponseDTO[]> PostJCBatches(IEnumerable<JCBatchPostRequestDTO> requests)
        {
            this.ValidateContext();
            // Both sections are checked because the factory below receives both file names.
            this.ValidateNamedFileHeaderAndConfigureNamedFiles(NamedFilesConstants.CurrentJctFileNameSection, 
                NamedFilesConstants.NewJctFileNameSection);

            var batchPostResponses = new List<JCBatchPostResponseDTO>();

            // The bool from TryGetValue is ignored; if the key is missing, newFileName keeps its
            // type's default value and that is what the factory receives.
            this._namedFileDictionary.TryGetValue(new Tuple<string, int>(NamedFilesConstants.NewJctFileNameSection, NamedFilesConstants.NewJctSortIndex), out var newFileName);
            // Same lookup for the current file name, keyed by its own section and sort index.
            this._namedFileDictionary.TryGetValue(new Tuple<string, int>(NamedFilesConstants.CurrentJctFileNameSection, NamedFilesConstants.CurrentJctSortIndex), out var currentFileName);

            // The factory is this request's own, so the file names set next apply only to its
            // posts and not to those of another request served at the same time.
            var jcPostingServiceFactory = new JCPostingServiceFactory();
            // The names are set once before the loop, so every batch in this request posts with
            // the same pair.
            jcPostingServiceFactory.SetFileNames(newFileName, currentFileName);

            // An empty request list yields an empty response array; a null list throws here, since
            // foreach cannot enumerate null.
            foreach (var request in requests)
            {
                // A failure reported through this out value is stored in that batch's entry, and
                // the loop moves on to the next request.
                string error;
                // The batch key is built from the request's three fields; fullJournal receives the
                // journal path that comes back with the post.
                var response = _batchService.Value.PostJCBatch(
                    new JCBatchKey { ApplicationofOrigin = request.ApplicationOfOrigin, Batch = request.Batch, Source = request.Source }, jcPostingServiceFactory, out error, out var fullJournal);
                // Echoes the request's key fields so the caller can match each result to its
                // batch; entries follow the input order.
                batchPostResponses.Add(new JCBatchPostResponseDTO
                {
                    ApplicationOfOrigin = request.ApplicationOfOrigin,
                    Batch = request.Batch,
                    JournalPath = fullJournal,
                    PostError = error,
                    Source = request.Source
                });
            }

            // The errors argument is null even when some batches failed; those failures appear
            // only in each entry's PostError.
            return this.ResponseHandler.CreateApiSingleResponse(null, batchPostResponses.ToArray());
        }
    }
}
