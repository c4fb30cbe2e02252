/*
 * Provides a single tag search endpoint. It validates the request context, registers the server
 * and a tag SQL service delegate, resolves ITagSQLService and returns its EnhancedList result.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.SQL.Common;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    [RoutePrefix("api/tag")]
    public class TagController : BaseApiController
    {
        [HttpPost]
        [Route("search")]
        [SageLicense("MR")]
        [SagePermission("MI > Reports")]
        [ResponseType(typeof(Tag.EnhancedList))]
        [APIGroup("Common")]
        public IHttpActionResult GetList(TagSearchDTO dto)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLService(HttpRequestContext);

            var searchService = _container.Resolve<ITagSQLService>();
            // The request DTO goes straight to the service, and the returned list is passed back
            // unchanged.
            Tag.EnhancedList searchResult = searchService.GetList(dto);
            return Ok(searchResult);
        }

        /// <summary>
        /// The registered delegate builds the tag service from the shared container when it is
        /// needed.
        /// </summary>
        private void RegisterSQLService(IRequestContext request) => RegisterSQLConnectWithDelegates(request, () => SQLServiceConfiguration.TagSQLService(_container));
    }
}
