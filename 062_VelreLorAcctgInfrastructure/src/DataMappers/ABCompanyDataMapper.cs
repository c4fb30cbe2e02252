/*
 * Translates between ABCompany properties and short field names so company records can be read and
 * written one named field at a time. GetFields lists every field the mapper handles, and
 * GetKeyFields gives the fields of each numbered key. SetField and GetField route each field name
 * to one property through a switch. The date and time halves of the stamp, CDSTMP and CTSTMP, are
 * two fields that share the single DateTimeStamp property. FieldMappings and ReverseFieldMappings
 * translate property names and field names in each direction, and GetFieldMapping reads the first
 * of them.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public  class ABCompanyDataMapper : DataMapperNotesAndAttachmentsBase<ABCompany, ABCompanyKey>, IEnhancedDataMapper
	{
		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		/// <summary>
		/// Maps property name to field name, with case-sensitive keys under the default comparer.
		/// It has no entry for DateTimeStamp, so GetFieldMapping returns null for that property
		/// even though CDSTMP and CTSTMP are handled elsewhere.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
			{"Contact_ID", "CCTID"},
			{"Company_Name", "CNAME"},
			{"Sort_As", "CSORTAS"},
			{"Location", "CLOC"},
			{"Region", "CREGION"},
			{"Type", "CTYPE"},
			{"MBE", "CMBE"},
			{"WBE", "CWBE"},
			{"SBE", "CSBE"},
			{"DBE", "CDBE"},
			{"VBE", "CVBE"},
			{"Primary_Contact_ID", "CPRICID"},
			{"AP_Contact_ID", "CAPCID"},
			{"Estimating_Contact_ID", "CESTCID"},
			{"Billing_Contact_ID", "CBILCID"},
			{"Primary_Phone", "CPRIPHN"},
			{"Primary_Fax", "CPRIFAX"},
			{"Company_Phone_1", "COTHPH1"},
			{"Company_Phone_2", "COTHPH2"},
			{"Company_Phone_3", "COTHPH3"},
			{"Email_Address", "CEMAIL"},
			{"Web_Address", "CWEB"},
			{"Send_Via", "CSNDVIA"},
			{"Estimating_Vendor", "CESTVND"},
			{"Inactive", "CINACTV"},
			{"Estimating_Sub_Number", "CESTSUB"},
			{"Misc_Code", "CMISCCD"},
			{"Sub_Group", "CSUBGRP"},
			{"Currency", "CCURREN"},
			{"CRM_Type", "CCRMTYP"},
			{"Operator_Stamp", "COSTMP"},
			{"Row_ID", "CRWID"},
			{"Row_Version", "CRWVR"},
		};
		/// <summary>
		/// Holds the exact inverse of FieldMappings, entry for entry, so any edit to one needs the
		/// matching edit here to keep the pair consistent.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
		{
			{ "CCTID", "Contact_ID" },
			{ "CNAME", "Company_Name" },
			{ "CSORTAS", "Sort_As" },
			{ "CLOC", "Location" },
			{ "CREGION", "Region" },
			{ "CTYPE", "Type" },
			{ "CMBE", "MBE" },
			{ "CWBE", "WBE" },
			{ "CSBE", "SBE" },
			{ "CDBE", "DBE" },
			{ "CVBE", "VBE" },
			{ "CPRICID", "Primary_Contact_ID" },
			{ "CAPCID", "AP_Contact_ID" },
			{ "CESTCID", "Estimating_Contact_ID" },
			{ "CBILCID", "Billing_Contact_ID" },
			{ "CPRIPHN", "Primary_Phone" },
			{ "CPRIFAX", "Primary_Fax" },
			{ "COTHPH1", "Company_Phone_1" },
			{ "COTHPH2", "Company_Phone_2" },
			{ "COTHPH3", "Company_Phone_3" },
			{ "CEMAIL", "Email_Address" },
			{ "CWEB", "Web_Address" },
			{ "CSNDVIA", "Send_Via" },
			{ "CESTVND", "Estimating_Vendor" },
			{ "CINACTV", "Inactive" },
			{ "CESTSUB", "Estimating_Sub_Number" },
			{ "CMISCCD", "Misc_Code" },
			{ "CSUBGRP", "Sub_Group" },
			{ "CCURREN", "Currency" },
			{ "CCRMTYP", "CRM_Type" },
			{ "COSTMP", "Operator_Stamp" },
			{ "CRWID", "Row_ID" },
			{ "CRWVR", "Row_Version" },
		};

		public ABCompanyDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		/// <summary>
		/// Forwards to INotifyLoadData when the object implements it; any other object, including
		/// null, passes through with no effect.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			if (dataObject is INotifyLoadData notifyLoadData)
			{
				notifyLoadData.BeginLoadData();
			}
		}

		/// <summary>
		/// Counterpart of BeginLoadData, with the same silent pass-through for objects that don't
		/// implement INotifyLoadData.
		/// </summary>
		public void EndLoadData(object dataObject)
		{
			if (dataObject is INotifyLoadData notifyLoadData)
			{
				notifyLoadData.EndLoadData();
			}
		}

		/// <summary>
		/// Builds a new list on every call, so a caller may change it freely. Unlike FieldMappings
		/// it includes CDSTMP and CTSTMP, which both address DateTimeStamp.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			List<string> retFields = new List<string>();
			retFields.Add("CCTID");
			retFields.Add("CNAME");
			retFields.Add("CSORTAS");
			retFields.Add("CLOC");
			retFields.Add("CREGION");
			retFields.Add("CTYPE");
			retFields.Add("CMBE");
			retFields.Add("CWBE");
			retFields.Add("CSBE");
			retFields.Add("CDBE");
			retFields.Add("CVBE");
			retFields.Add("CPRICID");
			retFields.Add("CAPCID");
			retFields.Add("CESTCID");
			retFields.Add("CBILCID");
			retFields.Add("CPRIPHN");
			retFields.Add("CPRIFAX");
			retFields.Add("COTHPH1");
			retFields.Add("COTHPH2");
			retFields.Add("COTHPH3");
			retFields.Add("CEMAIL");
			retFields.Add("CWEB");
			retFields.Add("CSNDVIA");
			retFields.Add("CESTVND");
			retFields.Add("CINACTV");
			retFields.Add("CESTSUB");
			retFields.Add("CMISCCD");
			retFields.Add("CSUBGRP");
			retFields.Add("CCURREN");
			retFields.Add("CCRMTYP");
			retFields.Add("COSTMP");
			retFields.Add("CDSTMP");
			retFields.Add("CTSTMP");
			retFields.Add("CRWID");
			retFields.Add("CRWVR");

			return retFields;
		}

		/// <summary>
		/// Returns the fields of a numbered key in key order. The numbers are sparse and only the
		/// listed cases are handled; any other number, such as 1 or 5, throws
		/// NotImplementedException.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			List<string> retFields = new List<string>();
			switch(keyNum)
			{
				case 0: //CCTID
				{
					retFields.Add("CCTID");
					break;
				}
				case 2: //CSORTAS, CLOC, CCTID
				{
					retFields.Add("CSORTAS");
					retFields.Add("CLOC");
					retFields.Add("CCTID");
					break;
				}
				case 3: //CINACTV, CSORTAS, CLOC
				{
					retFields.Add("CINACTV");
					retFields.Add("CSORTAS");
					retFields.Add("CLOC");
					break;
				}
				case 4: //CINACTV, CESTSUB, CSORTAS, CLOC
				{
					retFields.Add("CINACTV");
					retFields.Add("CESTSUB");
					retFields.Add("CSORTAS");
					retFields.Add("CLOC");
					break;
				}
				case 12: //CPRICID
				{
					retFields.Add("CPRICID");
					break;
				}
				case 13: //CAPCID
				{
					retFields.Add("CAPCID");
					break;
				}
				case 14: //CESTCID
				{
					retFields.Add("CESTCID");
					break;
				}
				case 15: //CBILCID
				{
					retFields.Add("CBILCID");
					break;
				}
				case 17: //CNAME, CLOC, CCTID
				{
					retFields.Add("CNAME");
					retFields.Add("CLOC");
					retFields.Add("CCTID");
					break;
				}
				case 19: //CESTSUB
				{
					retFields.Add("CESTSUB");
					break;
				}
				case 22: //CEMAIL
				{
					retFields.Add("CEMAIL");
					break;
				}
				// Orders by the stamp's date part, then its time part, then CCTID; GetField
				// returns the whole DateTimeStamp for both stamp parts.
				case 24: //CDSTMP, CTSTMP, CCTID
				{
					retFields.Add("CDSTMP");
					retFields.Add("CTSTMP");
					retFields.Add("CCTID");
					break;
				}
				case 28: //CRWID
				{
					retFields.Add("CRWID");
					break;
				}
				case 29: //CRWVR
				{
					retFields.Add("CRWVR");
					break;
				}
				default:
					throw new NotImplementedException();
			}
			return retFields;
		}

		/// <summary>
		/// A null or non-ABCompany object, or an unknown field name, leaves everything unchanged.
		/// The casts unbox, so value must be boxed as the property's exact type: CSNDVIA needs a
		/// short, and a boxed int throws InvalidCastException. A null value throws for the bool,
		/// short, uint and ushort fields but stores null for string fields.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			ABCompany company = dataObject as ABCompany;
			if (company is ABCompany company1)
			{
				switch (fieldName)
				{
					case "CCTID":
						company1.Contact_ID = (string)value;
						break;
					case "CNAME":
						company1.Company_Name = (string)value;
						break;
					case "CSORTAS":
						company1.Sort_As = (string)value;
						break;
					case "CLOC":
						company1.Location = (string)value;
						break;
					case "CREGION":
						company1.Region = (string)value;
						break;
					case "CTYPE":
						company1.Type = (string)value;
						break;
					case "CMBE":
						company1.MBE = (bool)value;
						break;
					case "CWBE":
						company1.WBE = (bool)value;
						break;
					case "CSBE":
						company1.SBE = (bool)value;
						break;
					case "CDBE":
						company1.DBE = (bool)value;
						break;
					case "CVBE":
						company1.VBE = (bool)value;
						break;
					case "CPRICID":
						company1.Primary_Contact_ID = (string)value;
						break;
					case "CAPCID":
						company1.AP_Contact_ID = (string)value;
						break;
					case "CESTCID":
						company1.Estimating_Contact_ID = (string)value;
						break;
					case "CBILCID":
						company1.Billing_Contact_ID = (string)value;
						break;
					case "CPRIPHN":
						company1.Primary_Phone = (string)value;
						break;
					case "CPRIFAX":
						company1.Primary_Fax = (string)value;
						break;
					case "COTHPH1":
						company1.Company_Phone_1 = (string)value;
						break;
					case "COTHPH2":
						company1.Company_Phone_2 = (string)value;
						break;
					case "COTHPH3":
						company1.Company_Phone_3 = (string)value;
						break;
					case "CEMAIL":
						company1.Email_Address = (string)value;
						break;
					case "CWEB":
						company1.Web_Address = (string)value;
						break;
					case "CSNDVIA":
						company1.Send_Via = (short)value;
						break;
					case "CESTVND":
						company1.Estimating_Vendor = (bool)value;
						break;
					case "CINACTV":
						company1.Inactive = (bool)value;
						break;
					case "CESTSUB":
						company1.Estimating_Sub_Number = (uint)value;
						break;
					case "CMISCCD":
						company1.Misc_Code = (ushort)value;
						break;
					case "CSUBGRP":
						company1.Sub_Group = (string)value;
						break;
					case "CCURREN":
						company1.Currency = (string)value;
						break;
					case "CCRMTYP":
						company1.CRM_Type = (string)value;
						break;
					case "COSTMP":
						company1.Operator_Stamp = (string)value;
						break;
					// Takes year, month and day from value and keeps the stamp's current hour,
					// minute and second. Example: with the stamp at 14:05:30 on one day and value
					// on another day, the result is that other day at 14:05:30. This constructor
					// zeroes milliseconds and leaves Kind unspecified. Setting CDSTMP and CTSTMP,
					// in either order, assembles the full stamp.
					case "CDSTMP":
					{
						DateTime dt = (DateTime)value;
						company1.DateTimeStamp = new DateTime(dt.Year, dt.Month, dt.Day, company1.DateTimeStamp.Hour, company1.DateTimeStamp.Minute, company1.DateTimeStamp.Second);
						break;
					}

					// Keeps the stamp's day and takes hour, minute and second from value. Example:
					// a value at 09:15:00 gives the same day at 09:15:00.
					case "CTSTMP":
					{
						DateTime dt = (DateTime)value;
						company1.DateTimeStamp = new DateTime(company1.DateTimeStamp.Year, company1.DateTimeStamp.Month, company1.DateTimeStamp.Day, dt.Hour, dt.Minute, dt.Second);
						break;
					}

					case "CRWID":
						company1.Row_ID = (string)value;
						break;
					case "CRWVR":
						company1.Row_Version = (string)value;
						break;
				}
			}
		}

		/// <summary>
		/// Returns the property value boxed as object. The result is null for an unknown field name
		/// or a non-ABCompany object, and also for a string property that holds null, so a null
		/// return cannot tell these cases apart.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			ABCompany company = dataObject as ABCompany;
			object retVal = null;
			if (company is ABCompany company1)
			{
				switch (fieldName)
				{
					case "CCTID":
						retVal = company1.Contact_ID;
						break;
					case "CNAME":
						retVal = company1.Company_Name;
						break;
					case "CSORTAS":
						retVal = company1.Sort_As;
						break;
					case "CLOC":
						retVal = company1.Location;
						break;
					case "CREGION":
						retVal = company1.Region;
						break;
					case "CTYPE":
						retVal = company1.Type;
						break;
					case "CMBE":
						retVal = company1.MBE;
						break;
					case "CWBE":
						retVal = company1.WBE;
						break;
					case "CSBE":
						retVal = company1.SBE;
						break;
					case "CDBE":
						retVal = company1.DBE;
						break;
					case "CVBE":
						retVal = company1.VBE;
						break;
					case "CPRICID":
						retVal = company1.Primary_Contact_ID;
						break;
					case "CAPCID":
						retVal = company1.AP_Contact_ID;
						break;
					case "CESTCID":
						retVal = company1.Estimating_Contact_ID;
						break;
					case "CBILCID":
						retVal = company1.Billing_Contact_ID;
						break;
					case "CPRIPHN":
						retVal = company1.Primary_Phone;
						break;
					case "CPRIFAX":
						retVal = company1.Primary_Fax;
						break;
					case "COTHPH1":
						retVal = company1.Company_Phone_1;
						break;
					case "COTHPH2":
						retVal = company1.Company_Phone_2;
						break;
					case "COTHPH3":
						retVal = company1.Company_Phone_3;
						break;
					case "CEMAIL":
						retVal = company1.Email_Address;
						break;
					case "CWEB":
						retVal = company1.Web_Address;
						break;
					case "CSNDVIA":
						retVal = company1.Send_Via;
						break;
					case "CESTVND":
						retVal = company1.Estimating_Vendor;
						break;
					case "CINACTV":
						retVal = company1.Inactive;
						break;
					case "CESTSUB":
						retVal = company1.Estimating_Sub_Number;
						break;
					case "CMISCCD":
						retVal = company1.Misc_Code;
						break;
					case "CSUBGRP":
						retVal = company1.Sub_Group;
						break;
					case "CCURREN":
						retVal = company1.Currency;
						break;
					case "CCRMTYP":
						retVal = company1.CRM_Type;
						break;
					case "COSTMP":
						retVal = company1.Operator_Stamp;
						break;
					// Both stamp fields return the complete DateTimeStamp rather than only their
					// own date or time part, so the caller must take the part it needs.
					case "CDSTMP":
						retVal = company1.DateTimeStamp;
						break;
					case "CTSTMP":
						retVal = company1.DateTimeStamp;
						break;
					case "CRWID":
						retVal = company1.Row_ID;
						break;
					case "CRWVR":
						retVal = company1.Row_Version;
						break;
				}
			}
			return retVal;
		}
		/// <summary>
		/// Returns null for an unknown property name, because TryGetValue sets the out value to
		/// null when there is no match. Only a null name throws.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}

			string retVal;

			FieldMappings.TryGetValue(propertyName, out retVal);
			return retVal;
		}
	}
}
