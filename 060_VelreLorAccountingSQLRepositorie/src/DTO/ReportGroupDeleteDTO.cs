/*
 * Identifies a report group to delete by its Id and RowVersion.
 */
using System;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class ReportGroupDeleteDTO
	{
		public Guid Id { get; set; }

		public byte[] RowVersion { get; set; }
	}
}
