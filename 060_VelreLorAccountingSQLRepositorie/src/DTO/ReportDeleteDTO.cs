/*
 * Identifies a report to delete by its Id and the RowVersion the caller holds.
 */
using System;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class ReportDeleteDTO
	{
		public Guid Id { get; set; }

		public byte[] RowVersion { get; set; }
	}
}
