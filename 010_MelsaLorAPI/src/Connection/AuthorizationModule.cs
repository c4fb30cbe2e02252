/*
 * Exposes permission lookups as HTTP routes: one checks a posted list of authorization keys, and
 * the other loads the current user's permissions, optionally narrowed to a section. Both run
 * through ExecuteInMornitoringContext with no parameter object.
 */
using MelsaLor.Logic.Contracts;
using System.Collections.Generic;
using MelsaLor.API.Helper;
using MelsaLor.Core.Factories;
using MelsaLor.Logic.Tenant;
using Nancy;
using Nancy.ModelBinding;

namespace MelsaLor.API.Connection
{
	public class AuthorizationModule : TelteraModule
	{
		public AuthorizationModule(IUserLogic userLogic,
									IAuthorizationLogic authenticationLogic,
									ITenantLogic tenantLogic,
									IExtensibilityFactory extensibility)
					: base(extensibility, authenticationLogic, userLogic, tenantLogic, "authorization")
		{
			Post["/checkPermissions"] = parameters =>
			{
				var authrizationKeys = this.Bind<List<string>>();
				return ExecuteInMornitoringContext(true, null, () =>
				{
					var results = authenticationLogic.LoadPermissionByKeys(authrizationKeys);
					return JsonUtcResult.CreateResponse(results, HttpStatusCode.OK);
				});
			};

			Get["/permission/{section?}"] = parameters => ExecuteInMornitoringContext(true, null, () =>
			{
				// The trailing ? makes the section segment optional. Because parameters.section is
				// dynamic, this call and its result are resolved at runtime.
				var result = authenticationLogic.LoadPermissionForCurrentUser(parameters.section);
				var returnResult = JsonUtcResult.CreateResponse(result);
				return returnResult;
			});
		}
	}
}
