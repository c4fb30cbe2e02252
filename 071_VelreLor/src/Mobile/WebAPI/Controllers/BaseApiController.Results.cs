using System;
using System.Net;
using System.Web.Http;
using Microsoft.Practices.Unity;
using VelreLor.Mobile.WebAPI.Helpers;
using IPervasiveTransactionFactory = VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces.IPervasiveTransactionFactory;

namespace VelreLor.Mobile.WebAPI.Controllers
{
    public abstract partial class BaseApiController
    {
        /// <summary>
        /// The exception's message as a plain-text response with the given status code.
        /// </summary>
        protected IHttpActionResult ErrorResult(Exception ex, HttpStatusCode code)
        {
            return new TextPlainErrorResult
            {
                StatusCode = code,
                Content = ex.Message,
                Request = Request
            };
        }

        /// <summary>
        /// Runs the function in one Pervasive transaction of the factory that RegisterHybridConnect registers,
        /// committed when it returns; an exception rolls it back.
        /// </summary>
        protected T ExecuteInPervasiveTransaction<T>(Func<T> func)
        {
            using (var transaction = _container.Resolve<IPervasiveTransactionFactory>().CreateTransaction())
            {
                var result = func();
                transaction.Commit();
                return result;
            }
        }
    }
}
