// Stand-in for the COM interop library Interop.tsGoldDataConnection (the accounting data engine's core connection; the engine is not rebuilt).
namespace Interop.tsGoldDataConnection
{
	using System;
	using Interop.tsDataConnection;

	public interface CoreDataConnection : IDataConnection
	{
	}

	/// <summary>
	/// Holds which gateway file is connected; it opens no data engine.
	/// </summary>
	public class CoreDataConnectionClass : CoreDataConnection
	{
		public string ConnectedGateway { get; private set; }

		public void Connect(string gatewayName)
		{
			if (ConnectedGateway != null)
				throw new InvalidOperationException("Already connected to " + ConnectedGateway + ".");
			ConnectedGateway = gatewayName;
		}

		public void Disconnect()
		{
			ConnectedGateway = null;
		}
	}
}
