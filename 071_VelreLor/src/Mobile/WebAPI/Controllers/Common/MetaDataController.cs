/*
 * Answers two metadata queries. One lists the member names of the MetaDataAlias enum; the other
 * returns property metadata for the class names a caller passes. Only the second goes to the
 * database: it validates the request context, registers server and SQL connection details,
 * registers the master metadata service, and then resolves and calls it. Results come back with
 * 200 unless the list is empty.
 */
using Microsoft.Practices.Unity;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using VelreLor.AccountingCore.Metadata;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using VelreLor.AccountingServices;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Controllers.v1;
using VelreLor.AccountingServices.MetaData.Interfaces;
using System.Web.Http.Description;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    [RoutePrefix("api/metadata")]
    [SageLicense(SageLicenseAttribute.LicenseLevels.ProjectManagement)]
    public class MetaDataController : BaseApiController
    {
        /// <summary>
        /// Gets the list of MetaDataAlias enumerated values.
        /// </summary>
        [HttpGet]
        [Route("Classes")]
        [ResponseType(typeof(IEnumerable<string>))]
        [APIGroup(v1_0.ApiGroupKeys.ApiGroupCommon)]
        public IHttpActionResult GetMetadataAliases()
        {
            // Enum.GetNames returns the names sorted by their underlying values, so this action
            // needs no database or container setup.
            var classNames = Enum.GetNames(typeof(AccountingServices.MetaData.MetaDataMappings.MetaDataAlias));
            return Ok(classNames);
        }

        /// <summary>
        /// Gets the property metadata for the classNames passed in
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("get")]
        [ResponseType(typeof(List<PropertyMetadataList>))]
        [SagePermission()]
        [APIGroup(v1_0.ApiGroupKeys.ApiGroupCommon)]
        public IHttpActionResult GetMetadata([FromUri] IEnumerable<string> classNames)
        {
            // With [FromUri], the names come from repeated query-string values such as
            // ?classNames=A&classNames=B.
            if (classNames == null)
            {
                throw new ArgumentNullException("classNames");
            }
            List<PropertyMetadataList> metadataCollection = null;

            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnect(HttpRequestContext);
            SQLServiceConfiguration.MasterSQLMetaDataService(_container);

            var metadata = _container.Resolve<IMasterSQLMetaDataService>();
            metadataCollection = metadata.GetPropertyMetadataList(classNames).ToList();

            // An empty result becomes 404 Not Found rather than 200 with an empty array, so
            // clients must read 404 as "no metadata found".
            if (metadataCollection.Count > 0)
            {
                return Ok(metadataCollection);
            }
            return NotFound();
        }
    }
}
