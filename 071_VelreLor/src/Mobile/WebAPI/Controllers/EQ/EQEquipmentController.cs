/*
 * Serves the equipment list at api/Equipment/get. The action validates the request context and
 * registers the server. It then registers a SQL connection whose delegate configures the equipment
 * list service in _container, resolves that service and returns its list.
 */
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.ALLAREL.dbo;

namespace VelreLor.Mobile.WebAPI.Controllers.EQ
{
    [RoutePrefix("api/Equipment")]
    [SageLicense(new[] { "MP" })]
    public class EQEquipmentController : BaseApiController
    {
        [HttpPost]
        [Route("get")]
        [SagePermission()]
        [ResponseType(typeof(IEnumerable<EQM_MASTER__EQUIPMENT_FORLIST>))]
        [APIGroup("Equipment")]
        public IHttpActionResult GetEquipmentList()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var equipmentList = _container.Resolve<IEQEquipmentListSQLService>().GetList();

            return Ok(equipmentList);
        }

        // The delegate passes _container to the equipment list configuration. GetEquipmentList
        // calls this helper before its Resolve, so IEQEquipmentListSQLService is configured by
        // then.
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.EQEquipmentListSQLService(_container);
            });
        }
    }
}
