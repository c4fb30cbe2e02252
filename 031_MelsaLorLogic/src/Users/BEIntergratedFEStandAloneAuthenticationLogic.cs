// Stand-in: in this deployment mode the back end takes its users from an outside identity provider, which is not part of this project; every sign-in is refused.
using MelsaLor.Logic.Contracts;
using MelsaLor.SystemRepository;

namespace MelsaLor.Logic.Users
{
    /// <summary>
    /// Refuses every sign-in, as <see cref="AllIntergratedAuthenticationLogic"/> does.
    /// </summary>
    public class BEIntergratedFEStandAloneAuthenticationLogic : AllIntergratedAuthenticationLogic
    {
        public BEIntergratedFEStandAloneAuthenticationLogic(ISystemRepository repository, IAuthenticationService authenticationService)
            : base(repository)
        {
        }
    }
}
