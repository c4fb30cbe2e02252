/*
 * Maps a PJDocumentContact entity to and from a record whose fields are named by short codes.
 * GetFields lists the codes, GetKeyFields gives the codes that make up a numbered key, and
 * SetField and GetField move values between a code and the matching entity property. FieldMappings
 * turns entity property names into codes, and GetFieldMapping looks a name up there. BeginLoadData
 * and EndLoadData pass a load bracket on to the object when it supports INotifyLoadData. DDSTMP
 * and DTSTMP both map onto the single DateTimeStamp property, so a write to either one replaces
 * only its half.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PJDocumentContactDataMapper : IDataMapper
	{
		/// <summary>
		/// The as cast gives null for an object that does not implement INotifyLoadData, and for a
		/// null argument, so both are ignored without error.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			INotifyLoadData notifyLoadData;
			if ((notifyLoadData = (dataObject as INotifyLoadData)) != null)
			{
				notifyLoadData.BeginLoadData();
			}
		}

		/// <summary>
		/// Works the same way as BeginLoadData, so an object that does not implement
		/// INotifyLoadData is skipped silently.
		/// </summary>
		public void EndLoadData(object dataObject)
		{
			INotifyLoadData notifyLoadData;
			if ((notifyLoadData = (dataObject as INotifyLoadData)) != null)
			{
				notifyLoadData.EndLoadData();
			}
		}

		/// <summary>
		/// A new list is built on each call, so a caller can change the result without affecting
		/// later calls. DDSTMP and DTSTMP appear as separate codes even though both come from
		/// DateTimeStamp.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			return new List<string>
			{
				"DID",
				"DCTYPE",
				"DSEQ",
				"DCID",
				"DDJOB",
				"DDTYPE",
				"DDTID",
				"DDRID",
				"DDSID",
				"DDMID",
				"DDMIID",
				"DDMAID",
				"DDDRID",
				"DDCID",
				"DDCEID",
				"DDCEDID",
				"DDCOID",
				"DDCCID",
				"DDCCDID",
				"DDFRID",
				"DDFEQID",
				"DDFEVID",
				"DDFEXID",
				"DDFRLID",
				"DDFRMID",
				"DDFSBID",
				"DDFRVID",
				"DDFWAID",
				"DOSTMP",
				"DDSTMP",
				"DTSTMP",
				"DRWID",
				"DRWVR"
			};
		}

		/// <summary>
		/// Key numbers are sparse. Any number without a case, for example 2, throws
		/// NotImplementedException instead of returning an empty list. Codes are added in a fixed
		/// order: key 0 gives DID, DCTYPE, DSEQ, and key 9 differs from it only in ending with
		/// DCID.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			List<string> list = new List<string>();
			switch (keyNum)
			{
				case 0:
					list.Add("DID");
					list.Add("DCTYPE");
					list.Add("DSEQ");
					break;
				case 1:
					list.Add("DID");
					list.Add("DCID");
					break;
				case 8:
					list.Add("DDJOB");
					list.Add("DDTYPE");
					list.Add("DCID");
					break;
				case 9:
					list.Add("DID");
					list.Add("DCTYPE");
					list.Add("DCID");
					break;
				case 10:
					list.Add("DCID");
					break;
				case 18:
					list.Add("DDMID");
					break;
				case 19:
					list.Add("DDMIID");
					break;
				case 27:
					list.Add("DDJOB");
					list.Add("DCID");
					break;
				case 28:
					list.Add("DDMAID");
					break;
				case 76:
					list.Add("DDTYPE");
					break;
				case 77:
					list.Add("DDFRID");
					break;
				case 87:
					list.Add("DRWID");
					break;
				case 88:
					list.Add("DRWVR");
					break;
				default:
					throw new NotImplementedException();
			}
			return list;
		}

		/// <summary>
		/// Does nothing if dataObject is not a PJDocumentContact or if fieldName matches no case,
		/// because there is no default branch. Each case unboxes with an exact cast, so value must
		/// be boxed as that exact type. A boxed int for DSEQ throws InvalidCastException because
		/// the cast needs uint, and null for a double field throws NullReferenceException. Null for
		/// a string field is stored as is.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			PJDocumentContact pjdocumentContact;
			if ((pjdocumentContact = (dataObject as PJDocumentContact)) == null)
			{
				return;
			}
			switch (fieldName)
			{
				case "DID":
					pjdocumentContact.Document_Index = (double)value;
					break;
				case "DCTYPE":
					pjdocumentContact.Contact_Usage = (short)value;
					break;
				case "DSEQ":
					pjdocumentContact.Display_Sequence = (uint)value;
					break;
				case "DCID":
					pjdocumentContact.Contact_ID = (string)value;
					break;
				case "DDJOB":
					pjdocumentContact.Job_Index = (double)value;
					break;
				case "DDTYPE":
					pjdocumentContact.Document_Type = (short)value;
					break;
				case "DDTID":
					pjdocumentContact.Transmittal_Index = (double)value;
					break;
				case "DDRID":
					pjdocumentContact.RFI_Index = (double)value;
					break;
				case "DDSID":
					pjdocumentContact.Submittal_Index = (double)value;
					break;
				case "DDMID":
					pjdocumentContact.Meeting_Minutes_Index = (double)value;
					break;
				case "DDMIID":
					pjdocumentContact.Meeting_Minutes_Item_Index = (double)value;
					break;
				case "DDMAID":
					pjdocumentContact.Meeting_Minutes_Attendee_Index = (double)value;
					break;
				case "DDDRID":
					pjdocumentContact.Drawing_Index = (double)value;
					break;
				case "DDCID":
					pjdocumentContact.Correspondence_ID = (double)value;
					break;
				case "DDCEID":
					pjdocumentContact.Change_Request_Index = (double)value;
					break;
				case "DDCEDID":
					pjdocumentContact.Change_Request_Detail_Index = (double)value;
					break;
				case "DDCOID":
					pjdocumentContact.Change_Order_Index = (double)value;
					break;
				case "DDCCID":
					pjdocumentContact.Commitment_CO_Index = (double)value;
					break;
				case "DDCCDID":
					pjdocumentContact.Commitment_CO_Detail_Index = (double)value;
					break;
				case "DDFRID":
					pjdocumentContact.FR_Key_Index = (double)value;
					break;
				case "DDFEQID":
					pjdocumentContact.Equipment_Key_Index = (double)value;
					break;
				case "DDFEVID":
					pjdocumentContact.Event_Key_Index = (double)value;
					break;
				case "DDFEXID":
					pjdocumentContact.Extra_Key_Index = (double)value;
					break;
				case "DDFRLID":
					pjdocumentContact.Labor_Key_Index = (double)value;
					break;
				case "DDFRMID":
					pjdocumentContact.Material_Key_Index = (double)value;
					break;
				case "DDFSBID":
					pjdocumentContact.FR_SUB_Key_Index = (double)value;
					break;
				case "DDFRVID":
					pjdocumentContact.Visitor_Key_Index = (double)value;
					break;
				case "DDFWAID":
					pjdocumentContact.Work_Act_Key_Index = (double)value;
					break;
				case "DOSTMP":
					pjdocumentContact.Operator_Stamp = (string)value;
					break;
				case "DDSTMP":
				{
					// Takes only the year, month and day from value and keeps the hour, minute and
					// second already in the stamp. For example, a stamp of day A at 09:30:15
					// written with day B at any time becomes day B at 09:30:15. The constructor
					// takes whole seconds and sets Kind to Unspecified, so any milliseconds and
					// Kind on the old stamp are lost.
					DateTime dateTime = (DateTime)value;
					pjdocumentContact.DateTimeStamp = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, pjdocumentContact.DateTimeStamp.Hour, pjdocumentContact.DateTimeStamp.Minute, pjdocumentContact.DateTimeStamp.Second);
					break;
				}
				case "DTSTMP":
				{
					// Replaces only the time of day and keeps the stamp's current date. Because
					// each of the two cases keeps the other half, writing DDSTMP and DTSTMP in
					// either order gives the combined date and time. For example, date B from
					// DDSTMP and 14:05:00 from DTSTMP give day B at 14:05:00.
					DateTime dateTime2 = (DateTime)value;
					pjdocumentContact.DateTimeStamp = new DateTime(pjdocumentContact.DateTimeStamp.Year, pjdocumentContact.DateTimeStamp.Month, pjdocumentContact.DateTimeStamp.Day, dateTime2.Hour, dateTime2.Minute, dateTime2.Second);
					break;
				}
				case "DRWID":
					pjdocumentContact.Row_ID = (string)value;
					break;
				case "DRWVR":
					pjdocumentContact.Row_Version = (string)value;
					break;
			}
		}

		/// <summary>
		/// Returns null if dataObject is not a PJDocumentContact or if the code is unknown. A
		/// caller therefore cannot tell those cases apart from a string property that is null.
		/// Value-type properties come back boxed in their own property type.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			PJDocumentContact pjdocumentContact;
			if ((pjdocumentContact = (dataObject as PJDocumentContact)) == null)
			{
				return null;
			}
			object result;
			switch (fieldName)
			{
				case "DID":
					result = pjdocumentContact.Document_Index;
					break;
				case "DCTYPE":
					result = pjdocumentContact.Contact_Usage;
					break;
				case "DSEQ":
					result = pjdocumentContact.Display_Sequence;
					break;
				case "DCID":
					result = pjdocumentContact.Contact_ID;
					break;
				case "DDJOB":
					result = pjdocumentContact.Job_Index;
					break;
				case "DDTYPE":
					result = pjdocumentContact.Document_Type;
					break;
				case "DDTID":
					result = pjdocumentContact.Transmittal_Index;
					break;
				case "DDRID":
					result = pjdocumentContact.RFI_Index;
					break;
				case "DDSID":
					result = pjdocumentContact.Submittal_Index;
					break;
				case "DDMID":
					result = pjdocumentContact.Meeting_Minutes_Index;
					break;
				case "DDMIID":
					result = pjdocumentContact.Meeting_Minutes_Item_Index;
					break;
				case "DDMAID":
					result = pjdocumentContact.Meeting_Minutes_Attendee_Index;
					break;
				case "DDDRID":
					result = pjdocumentContact.Drawing_Index;
					break;
				case "DDCID":
					result = pjdocumentContact.Correspondence_ID;
					break;
				case "DDCEID":
					result = pjdocumentContact.Change_Request_Index;
					break;
				case "DDCEDID":
					result = pjdocumentContact.Change_Request_Detail_Index;
					break;
				case "DDCOID":
					result = pjdocumentContact.Change_Order_Index;
					break;
				case "DDCCID":
					result = pjdocumentContact.Commitment_CO_Index;
					break;
				case "DDCCDID":
					result = pjdocumentContact.Commitment_CO_Detail_Index;
					break;
				case "DDFRID":
					result = pjdocumentContact.FR_Key_Index;
					break;
				case "DDFEQID":
					result = pjdocumentContact.Equipment_Key_Index;
					break;
				case "DDFEVID":
					result = pjdocumentContact.Event_Key_Index;
					break;
				case "DDFEXID":
					result = pjdocumentContact.Extra_Key_Index;
					break;
				case "DDFRLID":
					result = pjdocumentContact.Labor_Key_Index;
					break;
				case "DDFRMID":
					result = pjdocumentContact.Material_Key_Index;
					break;
				case "DDFSBID":
					result = pjdocumentContact.FR_SUB_Key_Index;
					break;
				case "DDFRVID":
					result = pjdocumentContact.Visitor_Key_Index;
					break;
				case "DDFWAID":
					result = pjdocumentContact.Work_Act_Key_Index;
					break;
				case "DOSTMP":
					result = pjdocumentContact.Operator_Stamp;
					break;
				// DDSTMP and DTSTMP both return the whole DateTimeStamp with date and time, so the
				// caller must pick out the part it needs.
				case "DDSTMP":
					result = pjdocumentContact.DateTimeStamp;
					break;
				case "DTSTMP":
					result = pjdocumentContact.DateTimeStamp;
					break;
				case "DRWID":
					result = pjdocumentContact.Row_ID;
					break;
				case "DRWVR":
					result = pjdocumentContact.Row_Version;
					break;
				default:
					result = null;
					break;
			}
			return result;
		}

		/// <summary>
		/// A null name throws. An unknown name returns null because TryGetValue leaves result at
		/// its default. The lookup is case-sensitive, since the dictionary is built with the
		/// default string comparer.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}
			string result;
			this.FieldMappings.TryGetValue(propertyName, out result);
			return result;
		}

		/// <summary>
		/// Maps each entity property name to its field code. DateTimeStamp has no entry because its
		/// value is split across DDSTMP and DTSTMP, so GetFieldMapping returns null for it. The
		/// field is public and can be changed, but each instance builds its own dictionary, so a
		/// change affects only that mapper.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
			{
				"Document_Index",
				"DID"
			},
			{
				"Contact_Usage",
				"DCTYPE"
			},
			{
				"Display_Sequence",
				"DSEQ"
			},
			{
				"Contact_ID",
				"DCID"
			},
			{
				"Job_Index",
				"DDJOB"
			},
			{
				"Document_Type",
				"DDTYPE"
			},
			{
				"Transmittal_Index",
				"DDTID"
			},
			{
				"RFI_Index",
				"DDRID"
			},
			{
				"Submittal_Index",
				"DDSID"
			},
			{
				"Meeting_Minutes_Index",
				"DDMID"
			},
			{
				"Meeting_Minutes_Item_Index",
				"DDMIID"
			},
			{
				"Meeting_Minutes_Attendee_Index",
				"DDMAID"
			},
			{
				"Drawing_Index",
				"DDDRID"
			},
			{
				"Correspondence_ID",
				"DDCID"
			},
			{
				"Change_Request_Index",
				"DDCEID"
			},
			{
				"Change_Request_Detail_Index",
				"DDCEDID"
			},
			{
				"Change_Order_Index",
				"DDCOID"
			},
			{
				"Commitment_CO_Index",
				"DDCCID"
			},
			{
				"Commitment_CO_Detail_Index",
				"DDCCDID"
			},
			{
				"FR_Key_Index",
				"DDFRID"
			},
			{
				"Equipment_Key_Index",
				"DDFEQID"
			},
			{
				"Event_Key_Index",
				"DDFEVID"
			},
			{
				"Extra_Key_Index",
				"DDFEXID"
			},
			{
				"Labor_Key_Index",
				"DDFRLID"
			},
			{
				"Material_Key_Index",
				"DDFRMID"
			},
			{
				"FR_SUB_Key_Index",
				"DDFSBID"
			},
			{
				"Visitor_Key_Index",
				"DDFRVID"
			},
			{
				"Work_Act_Key_Index",
				"DDFWAID"
			},
			{
				"Operator_Stamp",
				"DOSTMP"
			},
			{
				"Row_ID",
				"DRWID"
			},
			{
				"Row_Version",
				"DRWVR"
			}
		};
	}
}
