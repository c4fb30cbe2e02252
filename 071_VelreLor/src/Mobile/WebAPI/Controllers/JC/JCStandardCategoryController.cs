/*
 * Returns the standard category list at api/jobstandardcategory/getbyid. Unlike the other
 * controllers, this one builds its service by hand inside the SQL connection delegate, from a
 * repository given the container's ISQLConnection and IServer. The service is stored in
 * _mainService, which the action reads after registration.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Services;
using VelreLor.AccountingSQLRepositories;
using VelreLor.Mobile.WebAPI.Attributes;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.JC
{
    [RoutePrefix("api/jobstandardcategory")]
    [SageLicense(new string[] { "MP" })]
    public class JCStandardCategoryController : BaseApiController
    {
        // Assigned only inside the registration delegate, so it holds no service until
        // RegisterSQLConnectAndMainService has run that delegate.
        private IJCMStandardCategorySQLService _mainService;

        [HttpGet]
        [Route("getbyid")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCMStandardCategoryForList>))]
        [APIGroup("JobCost")]
        public IHttpActionResult GetStandardCategoryList()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);
 
            var List = _mainService.GetList();
            return Ok(List);
        }

        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () =>
            {
                // ISQLConnection and IServer are resolved from _container when the delegate runs,
                // after RegisterServer in the action, and passed straight into the repository.
                _mainService = new JCMStandardCategorySQLService(
                                    new JCMStandardCategorySQLRepository(
                                           _container.Resolve<VelreLor.AccountingCore.Interfaces.DataConnection.ISQLConnection>(),
                                           _container.Resolve<Sage.PersistentStorage.Interfaces.IServer>())
                    );
            });
        }
    }
}
