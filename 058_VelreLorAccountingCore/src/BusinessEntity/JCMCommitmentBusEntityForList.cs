namespace VelreLor.AccountingCore.BusinessEntity
{
	using System;
	using System.Linq;

	/// <summary>
	/// No given name, but it convenietly holds the fields we need for output,
	/// avoiding the entire Default Template being passed up to the client
	/// This is differnet from the Entities/JCMCommitment.cs, which is an SData default template
	/// Will only be used for returning JCMCommitment lists
	/// </summary>
	public class JCMCommitmentBusEntityForList
	{		
		/// <summary>
		/// Subcontracts and POs come from the same table but they have different 
		/// business rules.  This enumeration is for tracking what the object holds
		/// for these merged entities.
		/// </summary>
		public enum CommitmentTypes
		{
			Subcontract = 1,
			PurchaseOrder = 2,
			// The name JCCommitmentListService gives type 1.
			CostToComplete = Subcontract
		}

		public string Commitment { get; set; }
		public CommitmentTypes CommitmentType { get; set; }
		/// <summary>
		/// Any value other than PurchaseOrder, including an unset 0, is shown as "Subcontract".
		/// </summary>
		public string CommitmentTypeString
		{
			get
			{
				return (CommitmentType == CommitmentTypes.PurchaseOrder) ? "Purchase Order" : "Subcontract";
			}
		}
		public string Description { get; set; }
		public string VendorId { get; set; }
		public string VendorName { get; set; }
		public DateTime? Date { get; set; }

		public string JobId { get; set; }
		public string JobDescription { get; set; }
		public bool ReleasetoAccounting { get; set; }
		public bool CommittedtoJC { get; set; }
		public bool OnHold { get; set; }
		public bool Closed { get; set; }
		public bool Printed { get; set; }

		/// <summary>
		/// Notice that, like the POITCommitment.Status enum, there is a precedence order for fields here
		/// (e.g. if the record is closed, we ignore the other fields)
		/// </summary>
		public string Status
		{
			get
			{
				// Precedence is Closed, then Committed, then Released, then Open; for example, a
				// closed record that is also committed still shows "Closed", and OnHold and
				// Printed never affect this text.
				if (Closed)
					return "Closed";
				else
				{
					if (CommittedtoJC)
						return "Committed";
					else
					{
						if (ReleasetoAccounting)
							return "Released";
						else
							return "Open"; // default in this last case
					}
				}
			}
		}
	}
}
