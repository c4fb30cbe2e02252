using System.Data.Common;

namespace Sage.Data.Common
{
	/// <summary>
	/// The command of the CRE data provider ("Call assembly;type;procedure" stored procedures over
	/// the data folders): the provider's connections create it.
	/// </summary>
	public abstract class tsDbCommand : DbCommand
	{
	}
}
