using VelreLor.AccountingCore.Metadata;
using static VelreLor.AccountingServices.MetaData.MetaDataMappings;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.MetaData;
using Sage.JsonApi;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.DppApi.Controllers
{
    [RoutePrefix("api/metadata")]
    [DPPAuthorization]
    public class DppMetaDataController : BaseApiController
    {
        private readonly IDppMetaDataService _metaDataService;

        #region .ctor

        /// <summary>
        /// Constructor with resolved type.
        /// </summary>
        /// <param name="metaDataService">Resolved dpp meta-data service</param>
        public DppMetaDataController(IDppMetaDataService metaDataService)
        {
            _metaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
        }

        #endregion .ctor

        /// <summary>
        /// Gets a collection of meta-data classes that are registered in this api.
        /// </summary>
        /// <returns>Collection of metaDataClass names.</returns>
        [HttpGet]
        [Route("classes")]
        [ResponseType(typeof(ApiSingleResponse<IEnumerable<string>>))]
        [SagePermission]
        [APIGroup("Common")]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, "", typeof(ApiSingleResponse<IEnumerable<string>>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<IEnumerable<string>> GetMetadataAliases()
        {
            // Needs a database name even though the list comes only from the enum and reads no
            // company data.
            ValidateContext();
            // The class names returned are the DppMetaDataAlias enum names, in declaration order.
            IEnumerable<string> dppMetaDataAliases = Enum.GetNames(typeof(DppMetaDataAlias));
            return ResponseHandler.CreateApiSingleResponse(null, dppMetaDataAliases);
        }

        /// <summary>
        /// Gets a collection of meta-data PropertyMetadataList based on the class names being passed in.
        /// </summary>
        /// <param name="classNames">Collection of names of metaData to query for.</param>
        /// <returns>Collection of Metadata matching the list of names queried for.</returns>
        [HttpGet]
        [Route()]
        [ResponseType(typeof(ApiSingleResponse<IEnumerable<PropertyMetadataList>>))]
        [SagePermission]
        [APIGroup("Common")]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, "", typeof(ApiSingleResponse<IEnumerable<PropertyMetadataList>>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<IEnumerable<PropertyMetadataList>> GetMetadata([FromUri] IEnumerable<string> classNames)
        {
            // Null only when no classNames value binds from the query string; checked before the
            // database name so this error wins.
            if (classNames == null)
            {
                throw new ArgumentNullException(nameof(classNames));
            }

            ValidateContext();

            // Only the requested class names are looked up; how unknown names are handled is up to
            // the service.
            IEnumerable<PropertyMetadataList> result = _metaDataService.GetPropertyMetadataList(classNames);
            return ResponseHandler.CreateApiSingleResponse(null, result);
        }
    }
}
