/*
 * Offers one deprecated endpoint that saves a user's favorite report. It validates the request
 * context, registers the server and a favorite-report SQL service delegate, and resolves
 * IUserFavoriteReportSQLService to save the posted DTO.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.Mobile.WebAPI.Attributes;
using System;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.Mobile.WebAPI.Services.Configuration;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    [RoutePrefix("api/userfavoritereport")]
    public class UserFavoriteReportController : BaseApiController
    {
        [HttpPost]
        [Route("save")]
        [SageLicense("MR")]
        [SagePermission("MI > Reports")]
        [ResponseType(typeof(UserFavoriteReportDTO))]
        [APIGroup("Common - Reporting")]
        [Obsolete("Deprecated and will be removed. Use /api/report/userfavorite/save instead.")]
        public IHttpActionResult Save(UserFavoriteReportDTO dto)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLService(HttpRequestContext);

            var userFavoriteReportService = _container.Resolve<IUserFavoriteReportSQLService>();
            // The save result is not read, so the action's reply does not depend on anything the
            // service returns.
            userFavoriteReportService.Save(dto);
            // Replies with the same DTO object that was posted instead of a record read back after
            // saving.
            return Ok(dto);
        }

        private void RegisterSQLService(IRequestContext request) => RegisterSQLConnectWithDelegates(request, () => SQLServiceConfiguration.UserFavoriteReportSQLService(_container));
    }
}
