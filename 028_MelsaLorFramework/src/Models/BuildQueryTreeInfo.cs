/*
 * Bundles the settings a query-tree build receives: report definition, report-part index, expanded
 * level, a prerequisite-tree flag and paging information.
 */
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Models
{
	public class BuildQueryTreeInfo
	{
		#region Properties

		public ReportDefinition Report { get; set; }
		public int ReportPartIndex { get; set; }
		public int ExpandedLevel { get; set; }
		public bool IsPrerequisiteQueryTree { get; set; }
		public PagingInfo PagingInfo { get; set; }

		#endregion
	}
}
