// Stand-in: in this deployment mode both ends take sign-in from an outside identity provider, which is not part of this project; every sign-in is refused.
using System;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.UserManagement;
using MelsaLor.Logic.Contracts;
using MelsaLor.SystemRepository;

namespace MelsaLor.Logic.Users
{
    public class AllIntergratedAuthenticationLogic : IAuthenticationLogic
    {
        public AllIntergratedAuthenticationLogic(ISystemRepository repository)
        {
        }

        public AccessToken Login(Credential userCredential, Func<AccessToken, User, AccessToken> func)
        {
            throw new UnAuthorizeException();
        }

        public bool Logout(string userName, Guid? tenantId)
        {
            return false;
        }

        public AccessTokenInfo ValidateAccessToken(string accessToken, Guid? selectedTenantId)
        {
            throw new UnAuthorizeException();
        }

        public AccessToken GetAutoAccessToken(string userName, Guid? tenantId, string tenantDisplayId = "")
        {
            return null;
        }
    }
}
