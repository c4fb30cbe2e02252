// Stand-in: in this deployment mode the front end signs users in through an outside identity provider, which is not part of this project; every sign-in is refused.
using MelsaLor.SystemRepository;

namespace MelsaLor.Logic.Users
{
    /// <summary>
    /// Refuses every sign-in, as <see cref="AllIntergratedAuthenticationLogic"/> does.
    /// </summary>
    public class BEStandAloneFEIntegratedAuthenticationLogic : AllIntergratedAuthenticationLogic
    {
        public BEStandAloneFEIntegratedAuthenticationLogic(ISystemRepository repository)
            : base(repository)
        {
        }
    }
}
