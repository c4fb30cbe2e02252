/*
 * Names a change request to delete by its index and date-time stamp.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
	public class PJDChangeRequestDeleteDTO
	{
		public DateTime DateTimeStamp { get; set; }
		public double ChangeRequestIndex { get; set; }
	}
}
