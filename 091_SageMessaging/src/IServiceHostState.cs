namespace Sage.Messaging
{
	/// <summary>
	/// State of the service host.
	/// </summary>
    public interface IServiceHostState
	{
        // properties
        bool IsServerResponsive { get; }
	}
}
