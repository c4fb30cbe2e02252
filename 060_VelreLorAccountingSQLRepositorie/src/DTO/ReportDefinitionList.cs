/*
 * Holds one batch of report definitions. Capacity, Count and TotalRowCount are each set
 * separately, not worked out from ReportsList.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class ReportDefinitionList
	{
		public int Capacity { get; set; }

		public int Count { get; set; }

		public long TotalRowCount { get; set; }

		public List<ReportDefinition> ReportsList { get; set; }
	}
}
