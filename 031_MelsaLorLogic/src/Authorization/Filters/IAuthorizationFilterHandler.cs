/*
 * Generic contract for a filter step that maps a context to a result.
 */
namespace MelsaLor.Logic.Authorization.Filters
{
    public interface IAuthorizationFilterHandler<TContext, TResult>
    {
        TResult Execute(TContext context);
    }
}
