/*
 * Holds one change request as a set of typed values, each exposed through a property that reads
 * from and writes to a single private struct. Every setter then raises a change notification named
 * after that property. Each property carries a PervasiveIdentifier attribute with a short code,
 * which this class never reads. The primary key is Change_Request_Index alone, and it is wrapped
 * in a PJChangeRequestKey on each read. A static table maps property names to display labels, and
 * GetHumanReadableDescription looks them up. Status numbers and status names are published as
 * constants for callers.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System;
using System.Collections;
using Sage.Data.CRE;

namespace VelreLor.AccountingCore.Entities
{
	public class PJChangeRequest : EntityBaseNotesAndAttachments<PJChangeRequestKey>
	{
		// The status numbers, as NumberDescriptionHelper.ChangeRequestStatus describes them (1 "Not issued" to 9 "Voided").
		public const short PJCRStatus_Pending = 1;
		public const short PJCRStatus_Potential = 2;
		public const short PJCRStatus_COsubmitted = 3;
		public const short PJCRStatus_Verbal = 4;
		public const short PJCRStatus_Approved = 5;
		public const short PJCRStatus_Complete = 6;
		public const short PJCRStatus_Invoiced = 7;
		public const short PJCRStatus_CODenied = 8;
		public const short PJCRStatus_Voided = 9;

		// The status names a caller may send in place of the numbers.
		public const string PJCRStatus_STRING_PotentialCO = "PotentialCO";
		public const string PJCRStatus_STRING_COSubmitted = "COSubmitted";
		public const string PJCRStatus_STRING_Verbal = "Verbal";
		public const string PJCRStatus_STRING_Approved = "Approved";
		public const string PJCRStatus_STRING_Complete = "Complete";
		public const string PJCRStatus_STRING_Invoiced = "Invoiced";
		public const string PJCRStatus_STRING_Denied = "Denied";
		public const string PJCRStatus_STRING_DeniedNotBilled = "DeniedNotBilled";

		/// <summary>
		/// The key is not stored separately. The getter builds a new PJChangeRequestKey from
		/// Change_Request_Index on each read, so two reads give distinct objects with equal values.
		/// Changing the index on a returned key leaves this entity unchanged.
		/// </summary>
		public override PJChangeRequestKey PrimaryKey
		{
			get { return new PJChangeRequestKey { Change_Request_Index = Change_Request_Index }; }
			set
			{
				// This assigns through the Change_Request_Index property, so one assignment raises
				// two notifications: first "Change_Request_Index", then "PrimaryKey". A null key
				// throws NullReferenceException here, before anything is changed.
				Change_Request_Index = value.Change_Request_Index;
				OnPropertyChanged("PrimaryKey");
			}
		}

		/// <summary>
		/// Returns the display label for a property name from PropertyDescriptionMappingDictionary.
		/// Labels need not follow the names: "CO_Request_Price" gives "Submitted Price" and
		/// "Potential_CO_Price" gives "Potential Price".
		/// </summary>
		public static string GetHumanReadableDescription(string propertyName)
		{
			// Dictionary.TryGetValue would also throw on a null key. Checking here first makes the
			// exception name propertyName.
			if (propertyName == null)
				throw new ArgumentNullException("propertyName");

			string description = null;

			// The lookup is case-sensitive and its bool result is ignored. A miss, such as
			// "status" or "DateTimeStamp", leaves description at null instead of throwing.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);

			// Null means no label is known, so callers must handle it rather than display it
			// directly.
			return description;
		}

		/// <summary>
		/// Keeps every value behind the tagged properties in one value-type block held by a single
		/// field. On a new entity, all numbers are 0, booleans are false, strings and nullable
		/// dates are null, and DateTimeStamp is DateTime.MinValue.
		/// </summary>
		private struct PJChangeRequestData
		{
			internal double Change_Request_Index;
			internal short Type;
			internal double Job_Index;
			internal string Contract;
			internal string Contract_Item;
			internal string Job;
			internal string Extra;
			internal double Change_Order_Index;
			internal string Number;
			internal string Number_Sort_Key;
			internal double Sequence;
			internal string Description;
			/// <summary>
			/// Dates that may be absent are DateTime?, so null, not a sentinel date, marks an unset
			/// value.
			/// </summary>
			internal DateTime? Date;
			internal string Source_Type;
			internal string Source_Type_Number;
			internal double RFI_Index;
			internal string Schedule_Impact;
			internal string Scope;
			internal DateTime? SoV_Send_Date;
			internal short Status;
			internal short Prelink_Status;
			internal short Actual_Revenue_Status;
			internal short Preapproved_Rev_Status;
			internal short Pricing_Method;
			internal double Total_Estimate;
			internal double Total_Price;
			internal double Not_Issued_Price;
			internal double Potential_CO_Price;
			internal double CO_Request_Price;
			internal double Verbal_Okay_Price;
			internal double Approved_Price;
			internal DateTime? Response_Due_Date;
			internal string Urgency;
			internal DateTime? Start_On_Date;
			internal string Reason;
			internal DateTime? Proceed_or_Approval_Date;
			internal DateTime? Completed_On;
			internal bool Internal;
			internal string Spec_Section;
			internal string Work_Order;
			internal short Estimate_Status;
			internal DateTime? Estimate_Send_Date;
			internal DateTime? Prelink_Est_Sent_Date;
			internal bool Cr_Misc;
			internal DateTime? Cr_Misc_Date;
			internal string Cr_Misc_Text;
			internal string Cr_Misc_List;
			internal double Cr_Misc_Amount;
			internal string Cc;
			internal string Estimate_Path;
			internal string Operator_Stamp;
			/// <summary>
			/// This is the only non-nullable date. An entity whose stamp was never set therefore
			/// reports DateTime.MinValue, not null.
			/// </summary>
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;

		}

		/// <summary>
		/// Only the properties below read or write this field, which keeps every change made
		/// through them paired with a notification.
		/// </summary>
		private PJChangeRequestData _data;

		/// <summary>
		/// Each property follows one pattern. The getter returns the struct field. The setter
		/// stores the value and then calls OnPropertyChanged with the property's own name, even
		/// when the new value equals the old one.
		/// </summary>
		[PervasiveIdentifier("CEID")]
		public double Change_Request_Index
		{
			get { return _data.Change_Request_Index; }
			set
			{
				_data.Change_Request_Index = value;
				// The notification is raised after the store, so a listener that reads
				// Change_Request_Index in response already sees the new value.
				OnPropertyChanged("Change_Request_Index");
			}
		}

		[PervasiveIdentifier("CETYPE")]
		public short Type
		{
			get { return _data.Type; }
			set
			{
				_data.Type = value;
				OnPropertyChanged("Type");
			}
		}

		[PervasiveIdentifier("CEJOBID")]
		public double Job_Index
		{
			get { return _data.Job_Index; }
			set
			{
				_data.Job_Index = value;
				OnPropertyChanged("Job_Index");
			}
		}

		[PervasiveIdentifier("CECNT")]
		public string Contract
		{
			get { return _data.Contract; }
			set
			{
				_data.Contract = value;
				OnPropertyChanged("Contract");
			}
		}

		[PervasiveIdentifier("CECNI")]
		public string Contract_Item
		{
			get { return _data.Contract_Item; }
			set
			{
				_data.Contract_Item = value;
				OnPropertyChanged("Contract_Item");
			}
		}

		[PervasiveIdentifier("CEJOB")]
		public string Job
		{
			get { return _data.Job; }
			set
			{
				_data.Job = value;
				OnPropertyChanged("Job");
			}
		}

		[PervasiveIdentifier("CEEXTRA")]
		public string Extra
		{
			get { return _data.Extra; }
			set
			{
				_data.Extra = value;
				OnPropertyChanged("Extra");
			}
		}

		[PervasiveIdentifier("CECOID")]
		public double Change_Order_Index
		{
			get { return _data.Change_Order_Index; }
			set
			{
				_data.Change_Order_Index = value;
				OnPropertyChanged("Change_Order_Index");
			}
		}

		[PervasiveIdentifier("CENUM")]
		public string Number
		{
			get { return _data.Number; }
			set
			{
				_data.Number = value;
				OnPropertyChanged("Number");
			}
		}

		[PervasiveIdentifier("CESORTN")]
		public string Number_Sort_Key
		{
			get { return _data.Number_Sort_Key; }
			set
			{
				_data.Number_Sort_Key = value;
				OnPropertyChanged("Number_Sort_Key");
			}
		}

		[PervasiveIdentifier("CESEQ")]
		public double Sequence
		{
			get { return _data.Sequence; }
			set
			{
				_data.Sequence = value;
				OnPropertyChanged("Sequence");
			}
		}

		[PervasiveIdentifier("CEDESC")]
		public string Description
		{
			get { return _data.Description; }
			set
			{
				_data.Description = value;
				OnPropertyChanged("Description");
			}
		}

		[PervasiveIdentifier("CEDATE")]
		public DateTime? Date
		{
			get { return _data.Date; }
			set
			{
				_data.Date = value;
				OnPropertyChanged("Date");
			}
		}

		[PervasiveIdentifier("CESRC")]
		public string Source_Type
		{
			get { return _data.Source_Type; }
			set
			{
				_data.Source_Type = value;
				OnPropertyChanged("Source_Type");
			}
		}

		[PervasiveIdentifier("CESRCNM")]
		public string Source_Type_Number
		{
			get { return _data.Source_Type_Number; }
			set
			{
				_data.Source_Type_Number = value;
				OnPropertyChanged("Source_Type_Number");
			}
		}

		[PervasiveIdentifier("CERFIID")]
		public double RFI_Index
		{
			get { return _data.RFI_Index; }
			set
			{
				_data.RFI_Index = value;
				OnPropertyChanged("RFI_Index");
			}
		}

		[PervasiveIdentifier("CESCDIM")]
		public string Schedule_Impact
		{
			get { return _data.Schedule_Impact; }
			set
			{
				_data.Schedule_Impact = value;
				OnPropertyChanged("Schedule_Impact");
			}
		}

		[PervasiveIdentifier("CESCOPE")]
		public string Scope
		{
			get { return _data.Scope; }
			set
			{
				_data.Scope = value;
				OnPropertyChanged("Scope");
			}
		}

		[PervasiveIdentifier("CESVDT")]
		public DateTime? SoV_Send_Date
		{
			get { return _data.SoV_Send_Date; }
			set
			{
				_data.SoV_Send_Date = value;
				OnPropertyChanged("SoV_Send_Date");
			}
		}

		/// <summary>
		/// The setter accepts any short; nothing here limits it to the PJCRStatus_ values 1 to 9. A
		/// value such as 0 or 12 is stored and announced as given.
		/// </summary>
		[PervasiveIdentifier("CESTAT")]
		public short Status
		{
			get { return _data.Status; }
			set
			{
				_data.Status = value;
				OnPropertyChanged("Status");
			}
		}

		[PervasiveIdentifier("CEPSTAT")]
		public short Prelink_Status
		{
			get { return _data.Prelink_Status; }
			set
			{
				_data.Prelink_Status = value;
				OnPropertyChanged("Prelink_Status");
			}
		}

		[PervasiveIdentifier("CETST")]
		public short Actual_Revenue_Status
		{
			get { return _data.Actual_Revenue_Status; }
			set
			{
				_data.Actual_Revenue_Status = value;
				OnPropertyChanged("Actual_Revenue_Status");
			}
		}

		[PervasiveIdentifier("CEPTST")]
		public short Preapproved_Rev_Status
		{
			get { return _data.Preapproved_Rev_Status; }
			set
			{
				_data.Preapproved_Rev_Status = value;
				OnPropertyChanged("Preapproved_Rev_Status");
			}
		}

		[PervasiveIdentifier("CEPRMET")]
		public short Pricing_Method
		{
			get { return _data.Pricing_Method; }
			set
			{
				_data.Pricing_Method = value;
				OnPropertyChanged("Pricing_Method");
			}
		}

		[PervasiveIdentifier("CETOTES")]
		public double Total_Estimate
		{
			get { return _data.Total_Estimate; }
			set
			{
				_data.Total_Estimate = value;
				OnPropertyChanged("Total_Estimate");
			}
		}

		/// <summary>
		/// Prices are doubles, so amounts such as 0.1 are binary approximations. Sums or
		/// comparisons of these fields can show small rounding differences.
		/// </summary>
		[PervasiveIdentifier("CETOTPR")]
		public double Total_Price
		{
			get { return _data.Total_Price; }
			set
			{
				_data.Total_Price = value;
				OnPropertyChanged("Total_Price");
			}
		}

		[PervasiveIdentifier("CENIPR")]
		public double Not_Issued_Price
		{
			get { return _data.Not_Issued_Price; }
			set
			{
				_data.Not_Issued_Price = value;
				OnPropertyChanged("Not_Issued_Price");
			}
		}

		/// <summary>
		/// Its description-table label is "Potential Price", not a spelled-out form of the property
		/// name, so user-facing text should come from the table.
		/// </summary>
		[PervasiveIdentifier("CEP1PR")]
		public double Potential_CO_Price
		{
			get { return _data.Potential_CO_Price; }
			set
			{
				_data.Potential_CO_Price = value;
				OnPropertyChanged("Potential_CO_Price");
			}
		}

		[PervasiveIdentifier("CEP2PR")]
		public double CO_Request_Price
		{
			get { return _data.CO_Request_Price; }
			set
			{
				_data.CO_Request_Price = value;
				OnPropertyChanged("CO_Request_Price");
			}
		}

		[PervasiveIdentifier("CEP3PR")]
		public double Verbal_Okay_Price
		{
			get { return _data.Verbal_Okay_Price; }
			set
			{
				_data.Verbal_Okay_Price = value;
				OnPropertyChanged("Verbal_Okay_Price");
			}
		}

		[PervasiveIdentifier("CEAPPR")]
		public double Approved_Price
		{
			get { return _data.Approved_Price; }
			set
			{
				_data.Approved_Price = value;
				OnPropertyChanged("Approved_Price");
			}
		}

		[PervasiveIdentifier("CEDUEDT")]
		public DateTime? Response_Due_Date
		{
			get { return _data.Response_Due_Date; }
			set
			{
				_data.Response_Due_Date = value;
				OnPropertyChanged("Response_Due_Date");
			}
		}

		[PervasiveIdentifier("CEURGEN")]
		public string Urgency
		{
			get { return _data.Urgency; }
			set
			{
				_data.Urgency = value;
				OnPropertyChanged("Urgency");
			}
		}

		[PervasiveIdentifier("CESTDT")]
		public DateTime? Start_On_Date
		{
			get { return _data.Start_On_Date; }
			set
			{
				_data.Start_On_Date = value;
				OnPropertyChanged("Start_On_Date");
			}
		}

		[PervasiveIdentifier("CERFC")]
		public string Reason
		{
			get { return _data.Reason; }
			set
			{
				_data.Reason = value;
				OnPropertyChanged("Reason");
			}
		}

		[PervasiveIdentifier("CEAPDT")]
		public DateTime? Proceed_or_Approval_Date
		{
			get { return _data.Proceed_or_Approval_Date; }
			set
			{
				_data.Proceed_or_Approval_Date = value;
				OnPropertyChanged("Proceed_or_Approval_Date");
			}
		}

		[PervasiveIdentifier("CECMPDT")]
		public DateTime? Completed_On
		{
			get { return _data.Completed_On; }
			set
			{
				_data.Completed_On = value;
				OnPropertyChanged("Completed_On");
			}
		}

		[PervasiveIdentifier("CEINTRN")]
		public bool Internal
		{
			get { return _data.Internal; }
			set
			{
				_data.Internal = value;
				OnPropertyChanged("Internal");
			}
		}

		[PervasiveIdentifier("CESS")]
		public string Spec_Section
		{
			get { return _data.Spec_Section; }
			set
			{
				_data.Spec_Section = value;
				OnPropertyChanged("Spec_Section");
			}
		}

		[PervasiveIdentifier("CEREF")]
		public string Work_Order
		{
			get { return _data.Work_Order; }
			set
			{
				_data.Work_Order = value;
				OnPropertyChanged("Work_Order");
			}
		}

		[PervasiveIdentifier("CEESTST")]
		public short Estimate_Status
		{
			get { return _data.Estimate_Status; }
			set
			{
				_data.Estimate_Status = value;
				OnPropertyChanged("Estimate_Status");
			}
		}

		[PervasiveIdentifier("CEESTDT")]
		public DateTime? Estimate_Send_Date
		{
			get { return _data.Estimate_Send_Date; }
			set
			{
				_data.Estimate_Send_Date = value;
				OnPropertyChanged("Estimate_Send_Date");
			}
		}

		[PervasiveIdentifier("CEPESDT")]
		public DateTime? Prelink_Est_Sent_Date
		{
			get { return _data.Prelink_Est_Sent_Date; }
			set
			{
				_data.Prelink_Est_Sent_Date = value;
				OnPropertyChanged("Prelink_Est_Sent_Date");
			}
		}

		[PervasiveIdentifier("CEMBOX")]
		public bool Cr_Misc
		{
			get { return _data.Cr_Misc; }
			set
			{
				_data.Cr_Misc = value;
				OnPropertyChanged("Cr_Misc");
			}
		}

		[PervasiveIdentifier("CEMDT")]
		public DateTime? Cr_Misc_Date
		{
			get { return _data.Cr_Misc_Date; }
			set
			{
				_data.Cr_Misc_Date = value;
				OnPropertyChanged("Cr_Misc_Date");
			}
		}

		[PervasiveIdentifier("CEMTXT")]
		public string Cr_Misc_Text
		{
			get { return _data.Cr_Misc_Text; }
			set
			{
				_data.Cr_Misc_Text = value;
				OnPropertyChanged("Cr_Misc_Text");
			}
		}

		[PervasiveIdentifier("CEMLST")]
		public string Cr_Misc_List
		{
			get { return _data.Cr_Misc_List; }
			set
			{
				_data.Cr_Misc_List = value;
				OnPropertyChanged("Cr_Misc_List");
			}
		}

		[PervasiveIdentifier("CEMAMT")]
		public double Cr_Misc_Amount
		{
			get { return _data.Cr_Misc_Amount; }
			set
			{
				_data.Cr_Misc_Amount = value;
				OnPropertyChanged("Cr_Misc_Amount");
			}
		}

		[PervasiveIdentifier("CECC")]
		public string Cc
		{
			get { return _data.Cc; }
			set
			{
				_data.Cc = value;
				OnPropertyChanged("Cc");
			}
		}

		[PervasiveIdentifier("CEEPATH")]
		public string Estimate_Path
		{
			get { return _data.Estimate_Path; }
			set
			{
				_data.Estimate_Path = value;
				OnPropertyChanged("Estimate_Path");
			}
		}

		[PervasiveIdentifier("CEOPSTP")]
		public string Operator_Stamp
		{
			get { return _data.Operator_Stamp; }
			set
			{
				_data.Operator_Stamp = value;
				OnPropertyChanged("Operator_Stamp");
			}
		}

		/// <summary>
		/// This overrides a base-class member, so code working through the base type reads and
		/// writes this same struct field. It has no entry in PropertyDescriptionMappingDictionary.
		/// </summary>
		[PervasiveIdentifier("CEDTSTP")]
		public override DateTime DateTimeStamp
		{
			get { return _data.DateTimeStamp; }
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// This is also a base-class override, unlike Row_Version below, which is declared only in
		/// this class.
		/// </summary>
		[PervasiveIdentifier("CERWID")]
		public override string Row_ID
		{
			get { return _data.Row_ID; }
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}

		[PervasiveIdentifier("CERWVR")]
		public string Row_Version
		{
			get { return _data.Row_Version; }
			set
			{
				_data.Row_Version = value;
				OnPropertyChanged("Row_Version");
			}
		}

		/// <summary>
		/// Links and Notes are auto-properties outside _data. They raise no notification when set,
		/// and both start as null on a new entity.
		/// </summary>
		public override ArrayList Links { get; set; }

		public override string Notes { get; set; }

		#region PropertyDescription
		/// <summary>
		/// Keys must match property names exactly, because lookups are case-sensitive. There is one
		/// entry per struct field except DateTimeStamp, and none for PrimaryKey, Links or Notes.
		/// The table is built during type initialisation. A duplicate key in this initializer would
		/// make Add throw there, and the type would then be unusable.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
		{
			{ "Change_Request_Index", "Change Request Index" }, { "Type", "Type" }, { "Job_Index", "Job Index" }, { "Contract", "Contract" },
			{ "Contract_Item", "Contract Item" }, { "Job", "Job" }, { "Extra", "Extra" }, { "Change_Order_Index", "Change Order Index" },
			{ "Number", "Number" }, { "Number_Sort_Key", "Number Sort Key" }, { "Sequence", "Sequence" }, { "Description", "Description" },
			{ "Date", "Date" }, { "Source_Type", "Source Type" }, { "Source_Type_Number", "Source Type Number" }, { "RFI_Index", "RFI Index" },
			{ "Schedule_Impact", "Schedule Impact" }, { "Scope", "Scope" }, { "SoV_Send_Date", "SoV Send Date" }, { "Status", "Status" },
			{ "Prelink_Status", "Prelink Status" }, { "Actual_Revenue_Status", "Actual Revenue Status" }, { "Preapproved_Rev_Status", "Preapproved Rev Status" },
			{ "Pricing_Method", "Pricing Method" }, { "Total_Estimate", "Total Estimate" }, { "Total_Price", "Total Price" }, { "Not_Issued_Price", "Not Issued Price" },
			{ "Potential_CO_Price", "Potential Price" }, { "CO_Request_Price", "Submitted Price" }, { "Verbal_Okay_Price", "Verbal Okay Price" }, { "Approved_Price", "Approved Price" },
			{ "Response_Due_Date", "Response Due Date" }, { "Urgency", "Urgency" }, { "Start_On_Date", "Start On Date" }, { "Reason", "Reason" }, { "Proceed_or_Approval_Date", "Proceed or Approval Date" },
			{ "Completed_On", "Completed On" }, { "Internal", "Internal" }, { "Spec_Section", "Spec. Section" }, { "Work_Order", "Work Order" }, { "Estimate_Status", "Estimate Status" },
			{ "Estimate_Send_Date", "Estimate Send Date" }, { "Prelink_Est_Sent_Date", "Prelink Est Sent Date" }, { "Cr_Misc", "Cr Misc." }, { "Cr_Misc_Date", "Cr Misc. Date" }, { "Cr_Misc_Text", "Cr Misc. Text" },
			{ "Cr_Misc_List", "Cr Misc. List" }, { "Cr_Misc_Amount", "Cr Misc. Amount" }, { "Cc", "Cc" }, { "Estimate_Path", "Estimate Path" },
			{ "Operator_Stamp", "Operator Stamp" }, { "Row_ID", "Row ID" }, { "Row_Version", "Row Version" }
		};
		#endregion
	}
}
