/*
 * Generic contract for an authorization check that runs against a context and returns nothing.
 */
namespace MelsaLor.Logic.Authorization.AuthorizeHandler
{
    public interface IAuthorizationValidatorHandler<in TContext>
    {
        void Execute(TContext context);
    }
}
