/*
 * Converts contact links between the stored PJDocumentContact row, which holds raw shorts, a
 * string ID and an unsigned sequence, and a typed entry that uses enums, a Guid and an int. The
 * entity constructor reads a row in, and ToPJDocumentContact writes a new row out. The part that
 * varies by document type lives in two static tables keyed by DocumentType: ParentIndexRetrievers
 * picks the column holding the parent document's index on the way in, and ContactIndexAssigners
 * fills the type-specific index columns on the way out. Both tables list the same twenty-two
 * types, so a new type must go into both.
 */
namespace VelreLor.AccountingCore.BusinessEntity
{
	using VelreLor.AccountingCore.Entities;
	using VelreLor.AccountingCore.Enums.PJ;
	using System;
	using System.Collections.Generic;

	public class PJDocumentContactEntry
	{
		/// <summary>
		/// Leaves all properties at their defaults so a caller can set them directly before calling
		/// ToPJDocumentContact.
		/// </summary>
		public PJDocumentContactEntry()
		{
		}

		/// <summary>
		/// Reads a stored row into typed form. Guid.Parse throws if Contact_ID is not a GUID
		/// string, and the parent lookup throws KeyNotFoundException for a document type that is
		/// not in ParentIndexRetrievers.
		/// </summary>
		public PJDocumentContactEntry(PJDocumentContact entity)
		{
			DocumentIndex = entity.Document_Index;
			PJJobIndex = entity.Job_Index;
			// Numeric codes are cast straight to the enums, so a code with no matching member is
			// kept as an unnamed enum value rather than rejected.
			ContactUsage = (PJDocumentContactUsage)entity.Contact_Usage;
			DocumentType = (PJDocumentType)entity.Document_Type;
			ContactId = Guid.Parse(entity.Contact_ID);
			// Display_Sequence is unsigned, so in the default unchecked context a value above
			// int.MaxValue wraps to a negative Sequence.
			Sequence = (int)entity.Display_Sequence;
			// This must follow the DocumentType assignment because the lookup keys on it. For
			// example, a FieldReportLabor row takes ParentIndex from FR_Key_Index, while a
			// top-level RFI row gets 0.
			ParentIndex = ParentIndexRetrievers[DocumentType](entity);
		}

		/// <summary>
		/// Index of the document or detail item this contact is attached to; ToPJDocumentContact
		/// copies it into the column that matches DocumentType.
		/// </summary>
		public double DocumentIndex { get; set; }

		/// <summary>
		/// Index of the owning document for detail types such as ChangeRequestDetail, and 0 for
		/// top-level types.
		/// </summary>
		public double ParentIndex { get; set; }

		public double PJJobIndex { get; set; }

		public PJDocumentContactUsage ContactUsage { get; set; }

		public PJDocumentType DocumentType { get; set; }

		public Guid ContactId { get; set; }

		public int Sequence { get; set; }

		/// <summary>
		/// For each document type, gives the entity column that holds the parent document's index;
		/// top-level types have no parent and return 0.
		/// </summary>
		private static readonly IDictionary<PJDocumentType, Func<PJDocumentContact, double>> ParentIndexRetrievers = new Dictionary<PJDocumentType, Func<PJDocumentContact, double>> {
			{ PJDocumentType.RFI, delegate { return 0; } },
			{ PJDocumentType.Submittals, delegate { return 0; } },
			{ PJDocumentType.Transmittals, delegate { return 0; } },
			{ PJDocumentType.MeetingMinutes, delegate { return 0; } },
			{ PJDocumentType.MeetingMinutesItem, contact => contact.Meeting_Minutes_Index },
			{ PJDocumentType.MeetingMinutesAttendee, contact => contact.Meeting_Minutes_Index },
			{ PJDocumentType.DrawingLog, delegate { return 0; } },
			{ PJDocumentType.Correspondence, delegate { return 0; } },
			{ PJDocumentType.ChangeRequest, delegate { return 0; } },
			{ PJDocumentType.ChangeRequestDetail, contact => contact.Change_Request_Index },
			{ PJDocumentType.ChangeOrder, delegate { return 0; } },
			{ PJDocumentType.CommitmentChangeOrder, delegate { return 0; } },
			{ PJDocumentType.CommitmentChangeOrderDetail, contact => contact.Commitment_CO_Index },
			{ PJDocumentType.FieldReport, delegate { return 0; } },
			{ PJDocumentType.FieldReportEquipment, contact => contact.FR_Key_Index },
			{ PJDocumentType.FieldReportEvent, contact => contact.FR_Key_Index },
			{ PJDocumentType.FieldReportExtra, contact => contact.FR_Key_Index },
			{ PJDocumentType.FieldReportLabor, contact => contact.FR_Key_Index },
			{ PJDocumentType.FieldReportMaterial, contact => contact.FR_Key_Index },
			{ PJDocumentType.FieldReportSubcontractor, contact => contact.FR_Key_Index },
			{ PJDocumentType.FieldReportVisitor, contact => contact.FR_Key_Index },
			{ PJDocumentType.FieldReportWorkActivities, contact => contact.FR_Key_Index },
		};

		/// <summary>
		/// For each document type, writes DocumentIndex into that type's own index column and, for
		/// detail types, writes ParentIndex into the parent's column. For example,
		/// FieldReportEquipment with DocumentIndex 12 and ParentIndex 5 sets Equipment_Key_Index to
		/// 12 and FR_Key_Index to 5. Top-level types ignore parentIndex, and each function changes
		/// the contact passed in and returns it.
		/// </summary>
		private static readonly IDictionary<PJDocumentType, Func<PJDocumentContact, double, PJDocumentContact>> ContactIndexAssigners = new Dictionary<PJDocumentType, Func<PJDocumentContact, double, PJDocumentContact>> {
			{ PJDocumentType.RFI, (contact, parentIndex) => { contact.RFI_Index = contact.Document_Index; return contact; } },
			{ PJDocumentType.Submittals, (contact, parentIndex) => { contact.Submittal_Index = contact.Document_Index; return contact; } },
			{ PJDocumentType.Transmittals, (contact, parentIndex) => { contact.Transmittal_Index = contact.Document_Index; return contact; } },
			{ PJDocumentType.MeetingMinutes, (contact, parentIndex) => { contact.Meeting_Minutes_Index = contact.Document_Index; return contact; } },
			{ PJDocumentType.MeetingMinutesItem, (contact, parentIndex) => { contact.Meeting_Minutes_Item_Index = contact.Document_Index; contact.Meeting_Minutes_Index = parentIndex; return contact; } },
			{ PJDocumentType.MeetingMinutesAttendee, (contact, parentIndex) => { contact.Meeting_Minutes_Attendee_Index = contact.Document_Index; contact.Meeting_Minutes_Index = parentIndex; return contact; } },
			{ PJDocumentType.DrawingLog, (contact, parentIndex) => { contact.Drawing_Index = contact.Document_Index; return contact; } },
			{ PJDocumentType.Correspondence, (contact, parentIndex) => { contact.Correspondence_ID = contact.Document_Index; return contact; } },
			{ PJDocumentType.ChangeRequest, (contact, parentIndex) => { contact.Change_Request_Index = contact.Document_Index; return contact; } },
			{ PJDocumentType.ChangeRequestDetail, (contact, parentIndex) => { contact.Change_Request_Detail_Index = contact.Document_Index; contact.Change_Request_Index = parentIndex; return contact; } },
			{ PJDocumentType.ChangeOrder, (contact, parentIndex) => { contact.Change_Order_Index = contact.Document_Index; return contact; } },
			{ PJDocumentType.CommitmentChangeOrder, (contact, parentIndex) => { contact.Commitment_CO_Index = contact.Document_Index; return contact; } },
			{ PJDocumentType.CommitmentChangeOrderDetail, (contact, parentIndex) => { contact.Commitment_CO_Detail_Index = contact.Document_Index; contact.Commitment_CO_Index = parentIndex; return contact; } },
			{ PJDocumentType.FieldReport, (contact, parentIndex) => { contact.FR_Key_Index = contact.Document_Index; return contact; } },
			{ PJDocumentType.FieldReportEquipment, (contact, parentIndex) => { contact.Equipment_Key_Index = contact.Document_Index; contact.FR_Key_Index = parentIndex; return contact; } },
			{ PJDocumentType.FieldReportEvent, (contact, parentIndex) => { contact.Event_Key_Index = contact.Document_Index; contact.FR_Key_Index = parentIndex; return contact; } },
			{ PJDocumentType.FieldReportExtra, (contact, parentIndex) => { contact.Extra_Key_Index = contact.Document_Index; contact.FR_Key_Index = parentIndex; return contact; } },
			{ PJDocumentType.FieldReportLabor, (contact, parentIndex) => { contact.Labor_Key_Index = contact.Document_Index; contact.FR_Key_Index = parentIndex; return contact; } },
			{ PJDocumentType.FieldReportMaterial, (contact, parentIndex) => { contact.Material_Key_Index = contact.Document_Index; contact.FR_Key_Index = parentIndex; return contact; } },
			{ PJDocumentType.FieldReportSubcontractor, (contact, parentIndex) => { contact.FR_SUB_Key_Index = contact.Document_Index; contact.FR_Key_Index = parentIndex; return contact; } },
			{ PJDocumentType.FieldReportVisitor, (contact, parentIndex) => { contact.Visitor_Key_Index = contact.Document_Index; contact.FR_Key_Index = parentIndex; return contact; } },
			{ PJDocumentType.FieldReportWorkActivities, (contact, parentIndex) => { contact.Work_Act_Key_Index = contact.Document_Index; contact.FR_Key_Index = parentIndex; return contact; } },
		};

		public PJDocumentContact ToPJDocumentContact()
		{
			// A negative Sequence wraps to a large unsigned Display_Sequence under the default
			// unchecked conversion.
			var contact = new PJDocumentContact {
				Document_Index = DocumentIndex,
				Job_Index = PJJobIndex,
				Contact_Usage = (short)ContactUsage,
				Document_Type = (short)DocumentType,
				Contact_ID = ContactId.ToString(),
				Display_Sequence = (uint)Sequence,
			};

			// Runs after the initializer because the assigners read Document_Index from the
			// contact, and throws KeyNotFoundException for a type that is not in
			// ContactIndexAssigners.
			contact = ContactIndexAssigners[DocumentType](contact, ParentIndex);
			return contact;
		}
	}
}
