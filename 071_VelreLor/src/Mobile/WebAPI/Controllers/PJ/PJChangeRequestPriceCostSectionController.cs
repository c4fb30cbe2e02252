/*
 * Web API endpoint that saves a change request's price and cost section and wraps the outcome in a
 * JSON API single response. Save validates the context, registers the server and a Pervasive
 * connection, resolves the section service, and stores the errors it returns in _errors.
 * CreateApiResponse runs that handler and then checks _errors. If there are any errors, the
 * response carries them, converted by CreateError, and no data. Otherwise it carries the handler's
 * value. The handler must assign _errors before CreateApiResponse reads it.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.Mobile.WebAPI.Attributes;
using Sage.JsonApi;
using System;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    [RoutePrefix("api/changerequest/pricecostsection")]
    [SageLicense("MP")]
    public class PJChangeRequestPriceCostSectionController : BaseApiController
    {
        /// <summary>
        /// This field is written by the Save handler and read by CreateApiResponse right after the
        /// handler returns.
        /// </summary>
        private System.Collections.Generic.IEnumerable<ErrorDTO> _errors;

        [HttpPost, ResponseType(typeof(ApiSingleResponse<bool>)), SagePermission("PJ > Change Requests")]
        [Route("save")]
        [APIGroup("Project Management - Change Request")]
        public ApiSingleResponse<bool> Save(PJCRSavePriceCostSectionDTO request)
        {
            return CreateApiResponse(() =>
            {
                ValidateContext(HttpRequestContext);
                RegisterServer(_container);
                RegisterPervasiveConnectWithDelegates(HttpRequestContext, () =>
                    ServiceConfiguration.PJDCRPriceCostSectionService(_container));
                var sectionService = _container.Resolve<IPJDCRPriceCostSectionService>();
                _errors = sectionService.SavePriceCostSection(request);
                return true;
            });
        }

        private ApiSingleResponse<TResponse> CreateApiResponse<TResponse>(Func<TResponse> requestHandler)
        {
            var value = default(TResponse);
            value = requestHandler();
            // Any error wins over the value. For example, two errors give a response with two
            // Errors and no Data, even though the handler returned true.
            if (_errors.Any())
            {
                var r = new ApiSingleResponse<TResponse>()
                {
                    Errors = _errors.Select(e => CreateError(e)).ToArray()
                };
                return r;
            }
            var response = new ApiSingleResponse<TResponse>() { Data = value };
            return response;
        }

        private ApiError CreateError(ErrorDTO error)
        {
            // Each error gets a fresh Guid Id, and the error code fills both Code and Title.
            var apiResponseError = new ApiError()
            {
                Id = Guid.NewGuid(),
                Code = error.Code,
                Title = error.Code,
                Detail = error.Message
            };
            apiResponseError.Meta = new ApiMeta();
            apiResponseError.Meta.Custom = new System.Collections.Generic.Dictionary<string, object>();
            // Category and Type are stored as strings, while Index and Sequence keep their own
            // values, all in the Meta custom dictionary.
            apiResponseError.Meta.Custom.Add("Category", error.Category.ToString());
            apiResponseError.Meta.Custom.Add("Type", error.Type.ToString());
            apiResponseError.Meta.Custom.Add("Index", error.Index);
            apiResponseError.Meta.Custom.Add("Sequence", error.Sequence);
            return apiResponseError;
        }

    }
}
