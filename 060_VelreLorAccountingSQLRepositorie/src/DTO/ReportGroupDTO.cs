/*
 * Holds a report group's Id and name. The parameterless constructor leaves both unset; the other
 * copies them from a ReportGroup record and throws ArgumentNullException when given null.
 */
using System;
using Sage.GeneratedORM.Common;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class ReportGroupDTO
	{
        public ReportGroupDTO()
        {
        }

        public ReportGroupDTO(ReportGroup reportGroup)
        {
            if(reportGroup == null)
                throw new ArgumentNullException(nameof(reportGroup));

            this.Id = reportGroup._Id;
            this.Name = reportGroup.Name;
        }

        public Guid Id { get; set; }

        public string Name { get; set; }
	}
}
