/*
 * Carries the fields a client posts to create a change request on a job, plus its nested price and
 * cost items. Each scalar property has a PervasiveName naming its counterpart field, which may
 * differ from the property name. Job is the only property marked ValueRequired.
 */
using VelreLor.DppApi.DTO.MetaData;
using VelreLor.DppApi.DTO.Validators;
using System;
using System.Collections.Generic;

namespace VelreLor.DppApi.DTO.ChangeRequests
{
	public class PJDChangeRequestCreateDTO
	{
		/// <summary>
		/// The one ValueRequired property; every other field may be omitted.
		/// </summary>
		[ValueRequired]
		[PervasiveName("Job")]
		public string Job { get; set; }
		[PervasiveName("Number")]
		public string Number { get; set; }
		[PervasiveName("Date")]
		public DateTime? Date { get; set; }
		[PervasiveName("Description")]
		public string Description { get; set; }
		/// <summary>
		/// Source and SourceNumber map to Source_Type and Source_Type_Number, names unlike the
		/// property names.
		/// </summary>
		[PervasiveName("Source_Type")]
		public string Source { get; set; }
		[PervasiveName("Source_Type_Number")]
		public string SourceNumber { get; set; }
		[PervasiveName("Schedule_Impact")]
		public string ScheduleImpact { get; set; }
		[PervasiveName("Scope")]
		public string Scope { get; set; }
		/// <summary>
		/// ToContact, FromContact, CcContacts, InitiatedByContact, NoticeGivenByContact and
		/// CrMiscContact all carry the same Contact_ID name, so that name alone does not tell them
		/// apart.
		/// </summary>
		[PervasiveName("Contact_ID")]
		public Guid? ToContact { get; set; }
		[PervasiveName("Contact_ID")]
		public Guid? FromContact { get; set; }
		[PervasiveName("Contact_ID")]
		public IEnumerable<Guid> CcContacts { get; set; }
		[PervasiveName("Response_Due_Date")]
		public DateTime? ResponseDue { get; set; }
		[PervasiveName("Urgency")]
		public string Urgency { get; set; }
		[PervasiveName("Start_On_Date")]
		public DateTime? StartedOn { get; set; }
		[PervasiveName("Reason")]
		public string Reason { get; set; }
		[PervasiveName("Contact_ID")]
		public Guid? InitiatedByContact { get; set; }
		/// <summary>
		/// NoticeDate maps to Proceed_or_Approval_Date and NoticeCompletedDate to Completed_On.
		/// </summary>
		[PervasiveName("Proceed_or_Approval_Date")]
		public DateTime? NoticeDate { get; set; }
		[PervasiveName("Completed_On")]
		public DateTime? NoticeCompletedDate { get; set; }
		[PervasiveName("Contact_ID")]
		public Guid? NoticeGivenByContact { get; set; }
		/// <summary>
		/// Internal and CrMisc are non-nullable, so an omitted value arrives as false.
		/// </summary>
		[PervasiveName("Internal")]
		public bool Internal { get; set; }
		[PervasiveName("Contract")]
		public string Contract { get; set; }
		[PervasiveName("Contract_Item")]
		public string ContractItem { get; set; }
		[PervasiveName("Extra")]
		public string Extra { get; set; }
		[PervasiveName("Spec_Section")]
		public string SpecSection { get; set; }
		[PervasiveName("Work_Order")]
		public string WorkOrder { get; set; }
		[PervasiveName("Cr_Misc")]
		public bool CrMisc { get; set; }
		[PervasiveName("Cr_Misc_Text")]
		public string CrMiscText { get; set; }
		[PervasiveName("Contact_ID")]
		public Guid? CrMiscContact { get; set; }
		[PervasiveName("Cr_Misc_Date")]
		public DateTime? CrMiscDate { get; set; }
		[PervasiveName("Cr_Misc_List")]
		public string CrMiscList { get; set; }
		[PervasiveName("Cr_Misc_Amount")]
		public double? CrMiscAmount { get; set; }
		[PervasiveName("Pricing_Method")]
		public string PricingMethod { get; set; }
		/// <summary>
		/// The only property without a PervasiveName; it holds the nested items.
		/// </summary>
		public IEnumerable<PJDChangeRequestPriceCostItemCreateDTO> PriceCostItems { get; set; }

	}
}
