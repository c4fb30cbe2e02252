/*
 * Plain settable fields of one payroll tax reporting group. AatrixTaxCode is a ushort, which is
 * not CLS-compliant, so the class is marked CLSCompliant(false).
 */
using System;

namespace VelreLor.Accounting.Domain
{
	/// <summary>
	/// A payroll Aatrix tax reporting group.
	/// </summary>
	[CLSCompliant(false)]
	public class PRAatrixGroup : IPRAatrixGroup
	{
		public string AatrixGroupId { get; set; }
		public string GroupDescription { get; set; }
		public string State { get; set; }
		public ushort AatrixTaxCode { get; set; }
		public string EmployerId { get; set; }
		public string W2Description { get; set; }
		public short UseSubjectTo { get; set; }
		public bool GroupIsActive { get; set; }
	}
}
