/*
 * Bundles a change request with its detail lines, add-ons, totals and the contacts filling each
 * role, so a caller can read or pass the whole change request as one object.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.BusinessEntity
{
	public class PJChangeRequestFull
	{
		public IEnumerable<PJDocumentContactEntry> CcContacts { get; set; }
		public PJDocumentContactEntry CrMiscContact { get; set; }
		public PJDocumentContactEntry FromContact { get; set; }
		public PJDocumentContactEntry InitiatedByContact { get; set; }
		public PJDocumentContactEntry ProceedApprovalByContact { get; set; }
		public PJChangeRequest PJChangeRequest { get; set; }
		public IEnumerable<PJChangeRequestDetailFull> PJChangeRequestDetails { get; set; }
		public IEnumerable<PJDAddOn> Addons { get; set; }
		public PJChangeRequestTotal PJChangeRequestTotal { get; set; }
		public PJDocumentContactEntry ToContact { get; set; }
	}
}
