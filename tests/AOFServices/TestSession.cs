using Sage.AOF;

namespace Backend.Tests.AOFServices
{
    /// <summary>
    /// A session that holds no values, for the tests that hand one to the AOF services.
    /// </summary>
    internal class TestSession : ISession
    {
        public object GetObject(string name) { return null; }
        public string GetString(string name) { return null; }
    }
}
