/*
 * Input for saving a report group: an optional Id, the group's name and the Ids of the reports it
 * holds.
 */
using System;
using System.Collections.Generic;
using GeneratedORM = Sage.GeneratedORM;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class ReportGroupSaveDTO
	{
        public Guid? Id { get; set; }

		public string Name { get; set; }

		public List<Guid> ReportIds { get; set; }
	}
}
