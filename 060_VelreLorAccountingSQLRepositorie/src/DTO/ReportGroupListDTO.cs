/*
 * Holds a report group's Id and name with a report count set by the caller.
 */
using System;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class ReportGroupListDTO
	{
		public Guid ReportGroupId { get; set; }

		public string Name { get; set; }

		public int CountOfReports { get; set; }
	}
}
