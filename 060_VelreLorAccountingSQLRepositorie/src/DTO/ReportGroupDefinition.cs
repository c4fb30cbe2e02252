/*
 * Pairs a report group record with the list entries of its reports.
 */
using Sage.GeneratedORM.Common;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class ReportGroupDefinition
	{
		public ReportGroup ReportGroup { get; set; }

		public List<Report_List> Reports { get; set; }
	}
}
