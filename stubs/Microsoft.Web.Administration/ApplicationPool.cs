// Stand-in for Microsoft.Web.Administration.ApplicationPool, an IIS application pool: Start and Stop only change its state.
namespace Microsoft.Web.Administration
{
    public sealed class ApplicationPool
    {
        public string Name { get; set; }

        public ObjectState State { get; private set; } = ObjectState.Stopped;

        public ObjectState Start()
        {
            return State = ObjectState.Started;
        }

        public ObjectState Stop()
        {
            return State = ObjectState.Stopped;
        }
    }
}
