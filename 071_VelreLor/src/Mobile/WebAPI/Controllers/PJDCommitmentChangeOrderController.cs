/*
 * Exposes HTTP endpoints under api/commitment/co for searching, reading, saving, creating and
 * deleting commitment change orders and their detail lines. Every action runs the same sequence,
 * either directly or through a shared helper: validate the request context, register the server on
 * the shared _container, register a connection with a delegate that configures one service, then
 * resolve that service from _container and call it. The two list searches use the SQL
 * registration. Detail saves and detail creation use the hybrid registration. Change order reads,
 * deletes, saves, status checks and creation from a commitment use the Pervasive registration.
 * Paired v1 and v2 routes share one method: v1 wraps its result in Ok, while v2 hands the same
 * call and expectedExceptionTypes to APIResponseHelper.CreateApiResponse.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Services.PJ.CommitmentChangeOrder.BusinessProcess;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Controllers.PJ;
using VelreLor.Mobile.WebAPI.Helpers;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.JsonApi;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;


namespace VelreLor.Mobile.WebAPI.Controllers
{
	/// <summary>
	/// Controller for Commitment Change Order
	/// </summary>
	[RoutePrefix("api/commitment/co")]
	[SageLicense("MP")]
	public class PJDCommitmentChangeOrderController : PJBaseController
	{
		/// <summary>
		/// Seven exception types that are handed to APIResponseHelper.CreateApiResponse by each of
		/// the three v2 endpoints: ChangeOrderDetailsSaveV2, SaveV2 and CreateCCOFromCommitmentV2.
		/// No v1 endpoint and no other action reads this list, and nothing in the controller
		/// modifies it after construction. A change here therefore affects all three v2 routes at
		/// once.
		/// </summary>
		List<Type> expectedExceptionTypes = new List<Type>() {
			typeof(ConcurrencyException),
			typeof(TSMarshalDataException),
			typeof(DataConflictWithObjectException),
			typeof(InvalidOperationException),
			typeof(ArgumentNullException),
			typeof(AuthorizationException),
			typeof(ItemNotFoundException)
		};

		/// <summary>
		/// Gets a Commitment Change Order List
		/// </summary>
		/// <param name="searchColumns">Search Columns</param>
		/// <param name="skip">Pagination - Skip</param>
		/// <param name="take">Pagination - Take</param>
		/// <param name="sortDirection">The sort direction (asc/desc)</param>
		/// <param name="sortField">Sort Field</param>
		/// <param name="job">Filter - Job (optional)</param>
		/// <param name="keyword">Keyword (optional)</param>
		/// <param name="committedToJC">Filter - CommittedToJc (optional)</param>
		/// <param name="releasedToAcct">Filter - ReleasedToAcct(optional)</param>
		/// <param name="statuses">Filter - ChangeOrderStatus(optional)</param>
		[HttpGet]
		[Route("search")]
		[APIGroup("Project Management - Commitment Change Orders")]
		[SagePermission("MP > Commitment COs")]
		[ResponseType(typeof(PJDCommitmentChangeOrderListReturnDTO))]
		[SwaggerResponse(HttpStatusCode.OK, Type = typeof(PJDCommitmentChangeOrderListReturnDTO))]
		[SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
		[SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
		[SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
		public IHttpActionResult ChangeOrderSearch(string job = "", bool? committedToJC = null, bool? releasedToAcct = null, [FromUri] List<string> statuses = null, string keyword = null, [FromUri] List<string> searchColumns = null, SortDirection sortDirection = SortDirection.ASC, string sortField = null, int skip = 0, int take = 0)
		{
			// Runs before anything touches _container, so a request is checked before any server
			// or connection registration takes place for it.
			ValidateContext(HttpRequestContext);

			// The server is registered before the connection. Every action in this controller
			// keeps this order, so new endpoints should follow it as well.
			RegisterServer(_container);
			// The lambda is not run here; it is handed to the base class as the delegate for the
			// SQL connection. It names the configuration of the same service interface that is
			// resolved on the next line.
			RegisterSQLConnectWithDelegates(HttpRequestContext, () => SQLServiceConfiguration.PJDCommitmentChangeOrderSQLService(_container));
			// Resolved only after both registrations. This keeps the container lookup behind the
			// same setup that every other action performs first.
			var service = _container.Resolve<IPJDCommitmentChangeOrderSQLService>();
			// Query values map one to one into the search DTO. A missing searchColumns becomes an
			// empty list, but a missing statuses stays null, so the service may see null for
			// Statuses but never for SearchColumns. For example, ?statuses=A&statuses=B binds
			// through [FromUri] to a two-item list. With no other parameters, SortDirection is
			// ASC, SortField is null and skip and take are both 0, all forwarded unchanged.
			var result = service.Search(new PJDCommitmentChangeOrderListSearchDTO()
			{
				CommittedToJC = committedToJC,
				Job = job,
				Keyword = keyword,
				ReleasedToAcct = releasedToAcct,
				SearchColumns = searchColumns ?? new List<string>(),
				Skip = skip,
				SortDirection = sortDirection,
				SortField = sortField,
				Statuses = statuses,
				Take = take
			});
			// The service result goes back in a 200 response as it is. No paging, sorting or
			// filtering is applied in the controller itself.
			return Ok(result);
		}

		/// <summary>
		/// Gets a List of Change Order Details.
		/// </summary>
		[HttpGet]
		[Route("details")]
		[APIGroup("Project Management - Commitment Change Orders")]
		[SagePermission("MP > Commitment COs")]
		[ResponseType(typeof(PJDCommitmentChangeOrderDetailListReturnDTO))]
		[SwaggerResponse(HttpStatusCode.OK, Type = typeof(PJDCommitmentChangeOrderDetailListReturnDTO))]
		[SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
		[SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
		[SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
		public IHttpActionResult ChangeOrderDetailsSearch(decimal commitmentCOIndex = 0, SortDirection sortDirection = SortDirection.ASC, string sortField = null, int skip = 0, int take = 0)
		{
			// Follows the same validate, register and resolve sequence as ChangeOrderSearch, but
			// it is bound to the detail SQL service instead.
			ValidateContext(HttpRequestContext);

			RegisterServer(_container);
			// Like ChangeOrderSearch, this uses the SQL registration. The delegate names the
			// detail SQL service configuration rather than the change order one.
			RegisterSQLConnectWithDelegates(HttpRequestContext, () => SQLServiceConfiguration.PJDCommitmentChangeOrderDetailSQLService(_container));
			var service = _container.Resolve<IPJDCommitmentChangeOrderDetailSQLService>();
			// Only the change order index and the paging and sort values are passed. When the
			// query omits commitmentCOIndex, it defaults to 0, and that 0 is forwarded to the
			// service without any check here.
			var result = service.Search(new PJDCommitmentChangeOrderDetailListSearchDTO()
			{
				commitmentCOIndex = commitmentCOIndex,
				Skip = skip,
				SortDirection = sortDirection,
				SortField = sortField,
				Take = take
			});
			// The detail list is returned in a 200 response exactly as the service produced it.
			return Ok(result);
		}

		/// <summary>
		/// Create or Update Change Order Detail using pervasive
		/// </summary>
		[Route("details/save/v1")]
		[HttpPost]
		[APIGroup("Project Management - Commitment Change Orders")]
		[SagePermission("MP > Commitment COs")]
		[ResponseType(typeof(PJDCommitmentChangeOrderDetailSaveDTO))]
		[SwaggerResponse(HttpStatusCode.OK, Type = typeof(PJDCommitmentChangeOrderDetailSaveDTO))]
		[SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
		[SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
		[SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
		public IHttpActionResult ChangeOrderDetailsSaveV1(PJDCommitmentChangeOrderDetailSaveDTO dto)
		{
			// v1 places the saved detail DTO straight into Ok. An exception thrown from
			// ChangeOrderDetailsSave is not caught in this method.
			return Ok(ChangeOrderDetailsSave(dto));
		}

		/// <summary>
		/// Create or Update Change Order Detail using pervasive
		/// </summary>
		[Route("details/save/v2")]
		[HttpPost]
		[APIGroup("Project Management - Commitment Change Orders")]
		[SagePermission("MP > Commitment COs")]
		[ResponseType(typeof(ApiSingleResponse<PJDCommitmentChangeOrderDetailSaveDTO>))]
		[SwaggerResponse(HttpStatusCode.OK, Type = typeof(ApiSingleResponse<PJDCommitmentChangeOrderDetailSaveDTO>))]
		[SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
		[SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
		[SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
		public ApiSingleResponse<PJDCommitmentChangeOrderDetailSaveDTO> ChangeOrderDetailsSaveV2(PJDCommitmentChangeOrderDetailSaveDTO dto)
		{
			// v2 passes the same save as a lambda, so APIResponseHelper.CreateApiResponse performs
			// the call together with expectedExceptionTypes. The method returns ApiSingleResponse
			// rather than IHttpActionResult, so the helper's return value, not Ok, becomes the
			// response.
			return APIResponseHelper.CreateApiResponse(() => ChangeOrderDetailsSave(dto), expectedExceptionTypes);
		}

		/// <summary>
		/// Create CCOD from one commitment item
		/// </summary>
		[Route("details/createFromCoItem")]
		[HttpPost]
		[APIGroup("Project Management - Commitment Change Orders")]
		[SagePermission("MP > Commitment COs")]
		[ResponseType(typeof(List<PJDCommitmentChangeOrderDetailSaveDTO>))]
		[SwaggerResponse(HttpStatusCode.OK, Type = typeof(PJDCommitmentChangeOrderDetailCreateFromCommitmentItemSaveDTO))]
		[SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
		[SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
		[SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
		public IHttpActionResult CreateCCODsFromCommitmentItem(PJDCommitmentChangeOrderDetailCreateFromCommitmentItemSaveDTO dto)
		{
			ValidateContext(HttpRequestContext);

			RegisterServer(_container);
			// Detail creation uses the hybrid registration and the detail service, the same pair
			// used by ChangeOrderDetailsSave. The change order endpoints use the Pervasive
			// registration instead.
			RegisterHybridConnectAndDelegateService(HttpRequestContext, () => ServiceConfiguration.PJDCommitmentChangeOrderDetailService(_container));

			var commitmentChangeOrderDetailService = _container.Resolve<IPJDCommitmentChangeOrderDetailService>();
			// The whole request DTO goes to the detail service. This route has no v2 counterpart,
			// so its call is never passed through APIResponseHelper.
			var result = commitmentChangeOrderDetailService.CreateCCODsFromCommitmentItem(dto);

			return Ok(result);
		}

		/// <summary>
		/// Create CCOD from one commitment other direct cost
		/// </summary>
		[Route("details/createFromCRD")]
		[HttpPost]
		[APIGroup("Project Management - Commitment Change Orders")]
		[SagePermission("MP > Commitment COs")]
		[ResponseType(typeof(PJDCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO))]
		[SwaggerResponse(HttpStatusCode.OK, Type = typeof(PJDCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO))]
		[SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
		[SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
		[SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
		public IHttpActionResult CreateCCODsFromCRDetails(PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO dto)
		{
			ValidateContext(HttpRequestContext);

			RegisterServer(_container);
			// Registration and resolution are identical to CreateCCODsFromCommitmentItem.
			RegisterHybridConnectAndDelegateService(HttpRequestContext, () => ServiceConfiguration.PJDCommitmentChangeOrderDetailService(_container));

			var commitmentChangeOrderDetailService = _container.Resolve<IPJDCommitmentChangeOrderDetailService>();
			// The only differences from CreateCCODsFromCommitmentItem are the request DTO type and
			// the service method that is called.
			var result = commitmentChangeOrderDetailService.CreateCCODsFromCRDetails(dto);

			return Ok(result);
		}

		/// <summary>
		/// A GET on the bare route prefix, for example api/commitment/co?ccoIndex=12, reads one
		/// change order from the full service. Here the index is a double, whereas the detail
		/// search takes a decimal.
		/// </summary>
		[HttpGet]
		[Route("")]
		[APIGroup("Project Management - Commitment Change Orders")]
		[SagePermission("MP > Commitment COs")]
		[ResponseType(typeof(PJDCommitmentChangeOrderItemFullDTO))]
		[SwaggerResponse(HttpStatusCode.OK, Type = typeof(PJDCommitmentChangeOrderItemFullDTO))]
		[SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
		[SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
		[SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
		public IHttpActionResult GetByCCOIndex(double ccoIndex)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			// Pervasive registration for the full change order service. Delete, Save and
			// CreateCCOFromCommitment register the same delegate.
			RegisterPervasiveConnectWithDelegates(HttpRequestContext, () => ServiceConfiguration.PJDCommitmentChangeOrderFullService(_container));

			var commitmentChangeOrderService = _container.Resolve<IPJDCommitmentChangeOrderFullService>();
			// The service's return value is passed to Ok unchanged, because the controller makes
			// no not-found check of its own.
			var commitmentChangeOrder = commitmentChangeOrderService.GetByCCOIndex(ccoIndex);
			return Ok(commitmentChangeOrder);
		}

		/// <summary>
		/// A POST to api/commitment/co/delete. Because ccoIndex is a simple type with no
		/// [FromBody], Web API binds it from the query string by default.
		/// </summary>
		[HttpPost]
		[SagePermission("MP > Commitment COs")]
		[Route("delete")]
		[APIGroup("Project Management - Commitment Change Orders")]
		[ResponseType(typeof(void))]
		[SwaggerResponse(HttpStatusCode.OK, Type = typeof(void))]
		[SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
		[SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
		[SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
		public IHttpActionResult Delete(double ccoIndex)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			RegisterPervasiveConnectWithDelegates(HttpRequestContext, () => ServiceConfiguration.PJDCommitmentChangeOrderFullService(_container));
			var commitmentChangeOrderService = _container.Resolve<IPJDCommitmentChangeOrderFullService>();
			// Unlike Save, no replication wait follows the delete.
			commitmentChangeOrderService.Delete(ccoIndex);
			// Once the service call returns, the response is an empty 200.
			return Ok();
		}

		/// <summary>
		/// Create or Update Change Order using pervasive
		/// </summary>
		[SagePermission("MP > Commitment COs")]
		[Route("save/v1")]
		[HttpPost]
		[APIGroup("Project Management - Commitment Change Orders")]
		[SagePermission()]
		[ResponseType(typeof(PJDCommitmentChangeOrderSaveDTO))]
		[SwaggerResponse(HttpStatusCode.OK, Type = typeof(PJDCommitmentChangeOrderSaveDTO))]
		[SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
		[SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
		[SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
		public IHttpActionResult SaveV1(PJDCommitmentChangeOrderSaveDTO commitmentChangeOrder)
		{
			// The v1 save returns the DTO produced by Save. By that point Save has already
			// notified the replicator.
			return Ok(Save(commitmentChangeOrder));
		}

		/// <summary>
		/// Create or Update Change Order using pervasive
		/// </summary>
		[Route("save/v2")]
		[HttpPost]
		[APIGroup("Project Management - Commitment Change Orders")]
		[SagePermission("MP > Commitment COs")]
		[SagePermission()]
		[ResponseType(typeof(ApiSingleResponse<PJDCommitmentChangeOrderSaveDTO>))]
		[SwaggerResponse(HttpStatusCode.OK, Type = typeof(ApiSingleResponse<PJDCommitmentChangeOrderSaveDTO>))]
		[SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
		[SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
		[SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
		public ApiSingleResponse<PJDCommitmentChangeOrderSaveDTO> SaveV2(PJDCommitmentChangeOrderSaveDTO commitmentChangeOrder)
		{
			// The v2 save passes Save as a lambda to the response helper along with
			// expectedExceptionTypes. Validation, registration and the replication wait therefore
			// all run inside the helper's call.
			return APIResponseHelper.CreateApiResponse(() => Save(commitmentChangeOrder), expectedExceptionTypes);
		}

		/// <summary>
		/// This read-only check carries a bare SagePermission() with no permission name, whereas
		/// the other GET routes name MP &gt; Commitment COs.
		/// </summary>
		[HttpGet]
		[Route("isreadonly")]
		[APIGroup("Project Management - Commitment Change Orders")]
		[SagePermission()]
		[ResponseType(typeof(bool))]
		[SwaggerResponse(HttpStatusCode.OK, Type = typeof(void))]
		[SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
		[SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
		[SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
		public IHttpActionResult CurrentUserHasReadOnlyView(double ccoIndex)
		{
			ValidateContext(HttpRequestContext);

			RegisterServer(_container);
			// Resolves the change order status service rather than the full service. It still uses
			// the Pervasive registration.
			RegisterPervasiveConnectWithDelegates(HttpRequestContext, () => ServiceConfiguration.PJCommitmentChangeOrderStatusService(_container));
			var commitmentChangeOrderStatusService = _container.Resolve<IPJCommitmentChangeOrderStatusService>();
			// The boolean answer for the current user becomes the body of the 200 response.
			bool result = commitmentChangeOrderStatusService.IsReadOnlyForCurrentUser(ccoIndex);
			return Ok(result);
		}

		/// <summary>
		/// Create Commitment Change Order from commitment using pervasive
		/// </summary>
		/// <param name="createFromCommitmentDTO"></param>
		[Route("create/v1")]
		[HttpPost]
		[APIGroup("Project Management - Commitment Change Orders")]
		[SagePermission("MP > Commitment COs")]
		[ResponseType(typeof(PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO))]
		[SwaggerResponse(HttpStatusCode.OK, Type = typeof(PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO))]
		[SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
		[SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
		[SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
		public IHttpActionResult CreateCCOFromCommitmentV1(PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO createFromCommitmentDTO)
		{
			// The v1 create returns the response DTO from CreateCCOFromCommitment inside Ok. Any
			// exception is not caught here.
			return Ok(CreateCCOFromCommitment(createFromCommitmentDTO));
		}

		/// <summary>
		/// Create Commitment Change Order from commitment using pervasive
		/// </summary>
		[Route("create/v2")]
		[HttpPost]
		[APIGroup("Project Management - Commitment Change Orders")]
		[SagePermission("MP > Commitment COs")]
		[ResponseType(typeof(ApiSingleResponse<PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO>))]
		[SwaggerResponse(HttpStatusCode.OK, Type = typeof(ApiSingleResponse<PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO>))]
		[SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
		[SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
		[SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
		[SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
		public ApiSingleResponse<PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO> CreateCCOFromCommitmentV2(PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO createFromCommitmentDTO)
		{
			// The v2 create passes the same call and expectedExceptionTypes to
			// APIResponseHelper.CreateApiResponse.
			return APIResponseHelper.CreateApiResponse(() => CreateCCOFromCommitment(createFromCommitmentDTO), expectedExceptionTypes);
		}

		/// <summary>
		/// Create or Update Commitment Change Order 
		/// </summary>
		private PJDCommitmentChangeOrderSaveDTO Save(PJDCommitmentChangeOrderSaveDTO commitmentChangeOrder)
		{
			// Save is private and is reached only through SaveV1 and SaveV2. Both routes therefore
			// share the same validation, registration and replication wait.
			ValidateContext(HttpRequestContext);

			RegisterServer(_container);
			// Pervasive registration for the full service. The delegate spans two lines but is the
			// same one used by GetByCCOIndex and Delete.
			RegisterPervasiveConnectWithDelegates(HttpRequestContext, () =>
				ServiceConfiguration.PJDCommitmentChangeOrderFullService(_container));

			// The full service is resolved only after the registration above has been made.
			IPJDCommitmentChangeOrderFullService service = _container.Resolve<IPJDCommitmentChangeOrderFullService>();
			// The action is chosen before the service saves, because the save fills in the index
			// of a new record. An index of zero means the order has not been stored yet and
			// selects ReplicatorAction.Insert; any other index selects ReplicatorAction.Update.
			ReplicatorAction action = commitmentChangeOrder.CommitmentCOIndex.Equals(0) ? ReplicatorAction.Insert : ReplicatorAction.Update;
			// The returned DTO, not the incoming one, provides the RowID handed to
			// WaitForReplication.
			PJDCommitmentChangeOrderSaveDTO result = service.Save(commitmentChangeOrder);
			// The table name is fixed, the row version is passed as null and the action comes from
			// the check made before saving. For example, a save with CommitmentCOIndex 0 sends
			// Insert for result.RowID, while a save with index 57 sends Update. Save is the only
			// caller of WaitForReplication in this controller.
			WaitForReplication("JCM_MASTER__COMMITMENT_CO", result.RowID, null, action);
			return result;
		}

		/// <summary>
		/// Create Commitment Change Order from commitment using pervasive
		/// </summary>
		public PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO CreateCCOFromCommitment(PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO createFromCommitmentDTO)
		{
			// A public helper shared by CreateCCOFromCommitmentV1 and CreateCCOFromCommitmentV2,
			// so the setup sequence runs inside whichever route called it.
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			RegisterPervasiveConnectWithDelegates(HttpRequestContext, () => ServiceConfiguration.PJDCommitmentChangeOrderFullService(_container));

			var commitmentChangeOrderFullService = _container.Resolve<IPJDCommitmentChangeOrderFullService>();
			// The service builds the new change order from the commitment. Unlike Save, no
			// replication wait follows, even though both use the same full service registration.
			PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO createFromCommitmentResult = commitmentChangeOrderFullService.CreateCCOFromCommitment(createFromCommitmentDTO);

			return createFromCommitmentResult;
		}

		/// <summary>
		/// Create or Update Change Order Detail
		/// </summary>
		public PJDCommitmentChangeOrderDetailSaveDTO ChangeOrderDetailsSave(PJDCommitmentChangeOrderDetailSaveDTO dto)
		{
			// A public helper shared by ChangeOrderDetailsSaveV1 and ChangeOrderDetailsSaveV2. It
			// repeats the validate and register steps so that each route gets them.
			ValidateContext(HttpRequestContext);

			RegisterServer(_container);
			RegisterHybridConnectAndDelegateService(HttpRequestContext, () => ServiceConfiguration.PJDCommitmentChangeOrderDetailService(_container));
			var commitmentChangeOrderDetailService = _container.Resolve<IPJDCommitmentChangeOrderDetailService>();
			// The service's saved DTO is returned directly, with no replication step for detail
			// rows.
			return commitmentChangeOrderDetailService.Save(dto);
		}

		/// <summary>
		/// The shared replication step. It takes the Pervasive table name, the row ID, a row
		/// version that Save passes as null, and the insert or update action.
		/// </summary>
		private void WaitForReplication(string pervasiveTableName, string rowID, string rowVersion, ReplicatorAction action)
		{
			// Called with the key string ReplicatorWaitTimeout_PJDCommitmentChangeOrder. It fills
			// both out values: the replicator service and timeoutSeconds, an int? that may be null
			// and is forwarded unchanged. It must come first because it supplies the service used
			// on the next line.
			ClosePervasiveAndGetReplicator(out IReplicatorNotificationService replicatorService, out int? timeoutSeconds, "ReplicatorWaitTimeout_PJDCommitmentChangeOrder");
			// All five values go straight to the replicator. Save returns its result only after
			// this call completes.
			replicatorService.NotifyReplicator(pervasiveTableName, rowID, rowVersion, action, timeoutSeconds);
		}
	}
}
