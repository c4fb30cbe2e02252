// Written from its caller (ConnectionFactory's "Core" provider); no source of it was in the first commit.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>The "Core" provider: a connection to an accounting data folder, opened and read as AccountingDataConnection does.</summary>
	internal sealed class CoreConnection : AccountingDataConnection
	{
	}
}
