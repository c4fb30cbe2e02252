// Stands in for the AOF framework's Sage.AOF.ISession: a connected application session.
namespace Sage.AOF
{
    public interface ISession
    {
    }
}
