/*
 * Maps ABPerson entities to and from a record of short field codes, for a data layer that reads
 * and writes records by field name. GetFields lists every code, and GetKeyFields gives the ordered
 * codes that make up each numbered key. SetField and GetField copy one value between a code and
 * the matching entity property. The codes PDSTMP and PTSTMP are two halves, date and time, of one
 * DateTimeStamp property. FieldMappings and ReverseFieldMappings translate between property names
 * and codes. BeginLoadData and EndLoadData bracket a load, but only for objects that implement
 * INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

#pragma warning disable 1591

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class ABPersonDataMapper : DataMapperNotesAndAttachmentsBase<ABPerson, ABPersonKey>, IEnhancedDataMapper, IDataMapper
	{
		/// <summary>
		/// Supplied by the caller to turn a field code into its FieldDef.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		public ABPersonDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		/// <summary>
		/// Does nothing for objects that do not implement INotifyLoadData, so it can be called for
		/// any object.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			var notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
				notifyLoadData.BeginLoadData();
		}

		public void EndLoadData(object dataObject)
		{
			var notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
				notifyLoadData.EndLoadData();
		}

		/// <summary>
		/// Builds a new list on each call, so a caller may change it without affecting later calls.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			return new List<string>
			{
				"PCTID", //Contact_ID
				"PNAME", //Person_Name
				"PSORTAS", //Sort_As
				"PJOBTTL", //Job_Title
				"PDEPT", //Department
				"PBUSPH", //Business_Phone
				"PBUSFAX", //Business_Fax
				"PMOBPH", //Mobile_Phone
				"PPAGER", //Pager
				"POTHPH1", //Person_Phone_1
				"POTHPH2", //Person_Phone_2
				"PEMAIL", //Email_Address
				"PWEB", //Web_Address
				"PSNDVIA", //Send_Via
				"PCCTID", //Company_Contact_ID
				"PCSORTA", //Company_Sort_As
				"PINACTV", //Inactive
				"PBUSEXT", //Business_Extension
				"POSTMP", //Operator_Stamp
				"PDSTMP",
				"PTSTMP",
				"PRWID", //Row_ID
				"PRWVR" //Row_Version
			};
		}

		/// <summary>
		/// Only key numbers 0, 6 to 9, 11, 18, 23, 25, 34 and 35 are known. Any other number throws
		/// NotImplementedException. List order is the key's segment order. For example, keys 7 and
		/// 9 hold the same three fields, and they differ only in whether PSORTAS or PCSORTA comes
		/// second.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var fields = new List<string>();

			switch (keyNum)
			{
				case 0:
					fields.Add("PCTID"); //Contact_ID
					break;
				case 6:
					fields.Add("PSORTAS"); //Sort_As
					fields.Add("PCSORTA"); //Company_Sort_As
					break;
				case 7:
					fields.Add("PINACTV"); //Inactive
					fields.Add("PSORTAS"); //Sort_As
					fields.Add("PCSORTA"); //Company_Sort_As
					break;
				case 8:
					fields.Add("PINACTV"); //Inactive
					fields.Add("PNAME"); //Person_Name
					fields.Add("PCSORTA"); //Company_Sort_As
					break;
				case 9:
					fields.Add("PINACTV"); //Inactive
					fields.Add("PCSORTA"); //Company_Sort_As
					fields.Add("PSORTAS"); //Sort_As
					break;
				case 11:
					fields.Add("PCCTID"); //Company_Contact_ID
					fields.Add("PNAME"); //Person_Name
					fields.Add("PCTID"); //Contact_ID
					break;
				case 18:
					fields.Add("PNAME"); //Person_Name
					fields.Add("PCSORTA"); //Company_Sort_As
					fields.Add("PCTID"); //Contact_ID
					break;
				case 23:
					fields.Add("PEMAIL"); //Email_Address
					break;
				case 25:
					fields.Add("PDSTMP");
					fields.Add("PTSTMP");
					fields.Add("PCTID"); //Contact_ID
					break;
				case 34:
					fields.Add("PRWID"); //Row_ID
					break;
				case 35:
					fields.Add("PRWVR"); //Row_Version
					break;
				default:
					throw new NotImplementedException();
			}

			return fields;
		}

		/// <summary>
		/// Values are cast directly, so a value of the wrong type throws InvalidCastException. A
		/// null value for PSNDVIA or PINACTV throws NullReferenceException, because those casts
		/// unbox to short and bool. An unknown field name or an object that is not an ABPerson is
		/// silently ignored.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			var entity = dataObject as ABPerson;
			if (entity != null)
			{
				switch (fieldName)
				{
					case "PCTID": entity.Contact_ID = (string)value; break;
					case "PNAME": entity.Person_Name = (string)value; break;
					case "PSORTAS": entity.Sort_As = (string)value; break;
					case "PJOBTTL": entity.Job_Title = (string)value; break;
					case "PDEPT": entity.Department = (string)value; break;
					case "PBUSPH": entity.Business_Phone = (string)value; break;
					case "PBUSFAX": entity.Business_Fax = (string)value; break;
					case "PMOBPH": entity.Mobile_Phone = (string)value; break;
					case "PPAGER": entity.Pager = (string)value; break;
					case "POTHPH1": entity.Person_Phone_1 = (string)value; break;
					case "POTHPH2": entity.Person_Phone_2 = (string)value; break;
					case "PEMAIL": entity.Email_Address = (string)value; break;
					case "PWEB": entity.Web_Address = (string)value; break;
					case "PSNDVIA": entity.Send_Via = (short)value; break;
					case "PCCTID": entity.Company_Contact_ID = (string)value; break;
					case "PCSORTA": entity.Company_Sort_As = (string)value; break;
					case "PINACTV": entity.Inactive = (bool)value; break;
					case "PBUSEXT": entity.Business_Extension = (string)value; break;
					case "POSTMP": entity.Operator_Stamp = (string)value; break;
					// Replaces only the date part and keeps the stored hour, minute and second.
					// For example, a stamp at 08:30:15 set to a value of any day at midnight
					// becomes that day at 08:30:15. Milliseconds are dropped, because this
					// constructor takes whole seconds.
					case "PDSTMP": { var _newval = (DateTime)value; entity.DateTimeStamp = new DateTime(_newval.Year, _newval.Month, _newval.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second); break;}
					// Replaces only the time part and keeps the stored date. Since each half
					// preserves the other, setting PDSTMP and PTSTMP in either order yields the
					// full stamp.
					case "PTSTMP": { var _newval = (DateTime)value; entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, _newval.Hour, _newval.Minute, _newval.Second); break;}
					case "PRWID": entity.Row_ID = (string)value; break;
					case "PRWVR": entity.Row_Version = (string)value; break;
				}
			}
		}

		/// <summary>
		/// Returns null for an unknown field name or a non-ABPerson object. Short and bool values
		/// come back boxed.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			var entity = dataObject as ABPerson;
			object result = null;

			if (entity != null)
			{
				switch (fieldName)
				{
					case "PCTID": result = entity.Contact_ID; break;
					case "PNAME": result = entity.Person_Name; break;
					case "PSORTAS": result = entity.Sort_As; break;
					case "PJOBTTL": result = entity.Job_Title; break;
					case "PDEPT": result = entity.Department; break;
					case "PBUSPH": result = entity.Business_Phone; break;
					case "PBUSFAX": result = entity.Business_Fax; break;
					case "PMOBPH": result = entity.Mobile_Phone; break;
					case "PPAGER": result = entity.Pager; break;
					case "POTHPH1": result = entity.Person_Phone_1; break;
					case "POTHPH2": result = entity.Person_Phone_2; break;
					case "PEMAIL": result = entity.Email_Address; break;
					case "PWEB": result = entity.Web_Address; break;
					case "PSNDVIA": result = entity.Send_Via; break;
					case "PCCTID": result = entity.Company_Contact_ID; break;
					case "PCSORTA": result = entity.Company_Sort_As; break;
					case "PINACTV": result = entity.Inactive; break;
					case "PBUSEXT": result = entity.Business_Extension; break;
					case "POSTMP": result = entity.Operator_Stamp; break;
					// Both date and time codes return the whole DateTime, so the caller must take
					// the date or the time part itself.
					case "PDSTMP": result = entity.DateTimeStamp; break;
					case "PTSTMP": result = entity.DateTimeStamp; break;
					case "PRWID": result = entity.Row_ID; break;
					case "PRWVR": result = entity.Row_Version; break;
				}
			}

			return result;
		}

		/// <summary>
		/// Has no entries for PDSTMP or PTSTMP, because no single property corresponds to either of
		/// them. The dictionary is a public mutable field.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
			{"Contact_ID", "PCTID"},
			{"Person_Name", "PNAME"},
			{"Sort_As", "PSORTAS"},
			{"Job_Title", "PJOBTTL"},
			{"Department", "PDEPT"},
			{"Business_Phone", "PBUSPH"},
			{"Business_Fax", "PBUSFAX"},
			{"Mobile_Phone", "PMOBPH"},
			{"Pager", "PPAGER"},
			{"Person_Phone_1", "POTHPH1"},
			{"Person_Phone_2", "POTHPH2"},
			{"Email_Address", "PEMAIL"},
			{"Web_Address", "PWEB"},
			{"Send_Via", "PSNDVIA"},
			{"Company_Contact_ID", "PCCTID"},
			{"Company_Sort_As", "PCSORTA"},
			{"Inactive", "PINACTV"},
			{"Business_Extension", "PBUSEXT"},
			{"Operator_Stamp", "POSTMP"},
			{"Row_ID", "PRWID"},
			{"Row_Version", "PRWVR"},
		};

		/// <summary>
		/// Holds the same pairs as FieldMappings with key and value swapped. Any change to one must
		/// be made in the other as well.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
		{
			{"PCTID", "Contact_ID"},
			{"PNAME", "Person_Name"},
			{"PSORTAS", "Sort_As"},
			{"PJOBTTL", "Job_Title"},
			{"PDEPT", "Department"},
			{"PBUSPH", "Business_Phone"},
			{"PBUSFAX", "Business_Fax"},
			{"PMOBPH", "Mobile_Phone"},
			{"PPAGER", "Pager"},
			{"POTHPH1", "Person_Phone_1"},
			{"POTHPH2", "Person_Phone_2"},
			{"PEMAIL", "Email_Address"},
			{"PWEB", "Web_Address"},
			{"PSNDVIA", "Send_Via"},
			{"PCCTID", "Company_Contact_ID"},
			{"PCSORTA", "Company_Sort_As"},
			{"PINACTV", "Inactive"},
			{"PBUSEXT", "Business_Extension"},
			{"POSTMP", "Operator_Stamp"},
			{"PRWID", "Row_ID"},
			{"PRWVR", "Row_Version"},
		};

		/// <summary>
		/// Lookup uses the dictionary's default case-sensitive comparer. An unknown property name
		/// returns null, the default that TryGetValue leaves in result.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null) throw new ArgumentNullException("propertyName");
			string result;
			FieldMappings.TryGetValue(propertyName, out result);
			return result;
		}
	}
}
#pragma warning restore 1591
