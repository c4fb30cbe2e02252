// Stands in for the AOF framework's Sage.AOF.ISessionFactory: hands out the current session.
namespace Sage.AOF
{
    public interface ISessionFactory
    {
        ISession GetSession();
    }
}
