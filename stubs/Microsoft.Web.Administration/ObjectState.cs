// Stand-in for Microsoft.Web.Administration.ObjectState, the run state of an IIS object.
namespace Microsoft.Web.Administration
{
    public enum ObjectState
    {
        Starting,
        Started,
        Stopping,
        Stopped,
        Unknown
    }
}
