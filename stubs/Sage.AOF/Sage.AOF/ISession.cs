// Stands in for the AOF framework's Sage.AOF.ISession: a connected application session whose named values (connections, user, company) are read by name.
namespace Sage.AOF
{
    public interface ISession
    {
        object GetObject(string name);
        string GetString(string name);
    }
}
