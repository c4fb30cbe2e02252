/*
 * Holds one batch of report group definitions. Capacity, Count and TotalRowCount are plain
 * settable values, not computed from ReportsList.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class ReportGroupDefinitionList
	{
		public int Capacity { get; set; }

		public int Count { get; set; }

		public long TotalRowCount { get; set; }

		public List<ReportGroupDefinition> ReportsList { get; set; }
	}
}
