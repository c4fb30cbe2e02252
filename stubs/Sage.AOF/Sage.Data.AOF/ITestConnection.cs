// Stands in for the AOF framework's Sage.Data.AOF.ITestConnection: a connection info that can check that its database answers.
namespace Sage.Data.AOF
{
    public interface ITestConnection
    {
        void TestConnection();
    }
}
