/*
 * Carries the single double Change_Request_Index that identifies a change request.
 */
using System.ComponentModel.DataAnnotations;
using Sage.Data.CRE;

namespace VelreLor.AccountingCore.Entities
{
	public class PJChangeRequestKey
	{
		public double Change_Request_Index { get; set; }

	}
}
