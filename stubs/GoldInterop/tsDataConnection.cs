// Stand-in for the COM interop library Interop.tsDataConnection (the accounting data engine's connection interface; no COM here).
namespace Interop.tsDataConnection
{
	/// <summary>
	/// A connection to one of the data engine's files, named by its gateway abbreviation (QXM, QYM, SDM, QLM).
	/// </summary>
	public interface IDataConnection
	{
		void Connect(string gatewayName);

		void Disconnect();
	}
}
