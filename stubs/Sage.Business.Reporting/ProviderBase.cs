// Stand-in for the report designer library: a source of report designs.
namespace Sage.Business.Reporting
{
	using System.Collections.Generic;

	public abstract class ProviderBase
	{
		public abstract IEnumerable<IDesignInfo> DesignsFromAppAbbreviation(string appAbbreviation);
	}
}
