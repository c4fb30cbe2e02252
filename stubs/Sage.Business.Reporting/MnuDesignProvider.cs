// Stand-in for the report designer library: the designs of the report menus (.MNU), whose format only the native report engine reads.
namespace Sage.Business.Reporting
{
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// The report engine that reads the menus is not rebuilt, so no menu lists a design here.
	/// </summary>
	public class MnuDesignProvider : ProviderBase
	{
		public override IEnumerable<IDesignInfo> DesignsFromAppAbbreviation(string appAbbreviation)
		{
			return Enumerable.Empty<IDesignInfo>();
		}
	}
}
