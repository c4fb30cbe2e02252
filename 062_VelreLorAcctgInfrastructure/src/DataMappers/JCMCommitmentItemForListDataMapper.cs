/*
 * Copies values between a JCMCommitmentItemForList object and a record made of named fields.
 * GetFields gives the field names, and SetField and GetField switch on a name to write or read the
 * matching property. GetFieldMapping turns a property name into its field name through
 * FieldMappings. BeginLoadData and EndLoadData pass through to the object only when it implements
 * INotifyLoadData, so a run of SetField calls can be wrapped between them. The IDSTAMP and ITSTAMP
 * fields share the single DateTimeStamp property: one supplies its date part and the other its
 * time part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers {
	public class JCMCommitmentItemForListDataMapper : IDataMapper {

        public void BeginLoadData(object dataObject)
		{
			// An object that does not implement INotifyLoadData is ignored without error, and the
			// same holds in EndLoadData.
			var dataObj = dataObject as INotifyLoadData;
			if (dataObj != null) { dataObj.BeginLoadData(); }
		}

		public void EndLoadData(object dataObject)
		{
			var dataObj = dataObject as INotifyLoadData;
			if (dataObj != null) { dataObj.EndLoadData(); }
		}

		#region IDataMapper members

		// Gets the collection of fields that make up the business object.
		public IEnumerable<string> GetFields()
		{
			// A new list is built on each call, so a caller may change it freely. It has 29 names:
			// the 27 that FieldMappings holds plus IDSTAMP and ITSTAMP.
			return new List<string>() {
"ISUB",
"ITEM",
"IDESC",
"IRETPCT",
"IDELDAT",
"ISCOPE",
"IJOB",
"IEXTRA",
"IPHASE",
"ICAT",
"ITXGRP",
"ITXAMT",
"IUNITS",
"IUNTCST",
"IUDESC",
"IAMT",
"ICO",
"IAPPCOA",
"IAPTCOA",
"IAPPCOU",
"IPENCOA",
"IPNTCOA",
"IPENCOU",
"IAMTINV",
"IUNTINV",
"IAMTRET",
"IAMTPD",
"IDSTAMP",
"ITSTAMP"};		}

		// Gets the collection of fields that make up the indicated key.
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var fieldsInKeys = new List<string>();
			// Only key 0 is defined, and it is made of ISUB followed by ITEM. Any other key number
			// throws NotImplementedException.
			if (keyNum == 0)
			{
				fieldsInKeys.Add("ISUB");
				fieldsInKeys.Add("ITEM");
			}
			else
			{
				throw new NotImplementedException();
			}
			return fieldsInKeys;
		}

		// Sets the field with the given name in the business object.
		public void SetField(object dataObject, string fieldName, object value)
		{
			// A null object or one of another type makes this a no-op, as does a field name that
			// no case matches. Each cast is an unboxing, so the value must be boxed as exactly
			// that type. For example, a boxed int for ITEM, or DBNull for any field but IDELDAT,
			// throws InvalidCastException.
			var bo = dataObject as JCMCommitmentItemForList;
			if (bo != null)
			{
				switch(fieldName)
				{
				case "ISUB" :
					bo.Commitment = (string )value;
					break;
				case "ITEM" :
					bo.Item_Number = (System.UInt16)value;
					break;
				case "IDESC" :
					bo.Description = (string )value;
					break;
				case "IRETPCT" :
					bo.Retainage_Percent = (System.Double)value;
					break;
				case "IDELDAT" :
					// DBNull becomes a null date. Any other value is unboxed to DateTime? as it
					// stands.
					if (value is System.DBNull)
					{
						bo.Delivery_Date = null;
					}
					else
					{
						bo.Delivery_Date = (DateTime?)value;
					}
					break;
				case "ISCOPE" :
					bo.Scope_of_Work = (string )value;
					break;
				case "IJOB" :
					bo.Job = (string )value;
					break;
				case "IEXTRA" :
					bo.Extra = (string )value;
					break;
				case "IPHASE" :
					bo.Cost_Code = (string )value;
					break;
				case "ICAT" :
					bo.Category = (string )value;
					break;
				case "ITXGRP" :
					bo.Tax_Group = (string )value;
					break;
				case "ITXAMT" :
					bo.Tax = (System.Double)value;
					break;
				case "IUNITS" :
					bo.Units = (System.Double)value;
					break;
				case "IUNTCST" :
					bo.Unit_Cost = (System.Double)value;
					break;
				case "IUDESC" :
					bo.Unit_Description = (string )value;
					break;
				case "IAMT" :
					bo.Amount = (System.Double)value;
					break;
				case "ICO" :
					bo.Commitment_CO = (string )value;
					break;
				case "IAPPCOA" :
					bo.Approved_Commitment_CO_Amount = (System.Double)value;
					break;
				case "IAPTCOA" :
					bo.Approved_Commitment_CO_Tax_Amount = (System.Double)value;
					break;
				case "IAPPCOU" :
					bo.Approved_Commitment_CO_Units = (System.Double)value;
					break;
				case "IPENCOA" :
					bo.Pending_Commitment_CO_Amount = (System.Double)value;
					break;
				case "IPNTCOA" :
					bo.Pending_Commitment_CO_Tax_Amount = (System.Double)value;
					break;
				case "IPENCOU" :
					bo.Pending_Commitment_CO_Units = (System.Double)value;
					break;
				case "IAMTINV" :
					bo.Amount_Invoiced = (System.Double)value;
					break;
				case "IUNTINV" :
					bo.Units_Invoiced = (System.Double)value;
					break;
				case "IAMTRET" :
					bo.Amount_Being_Retained = (System.Double)value;
					break;
				case "IAMTPD" :
					bo.Amount_Paid = (System.Double)value;
					break;
				case "IDSTAMP" :
					// Only the date part of the value is taken, and the hour, minute and second
					// already in DateTimeStamp are kept. With a stamp at 10:30:15 and a value on
					// day D, the result is D at 10:30:15. Milliseconds are dropped.
					DateTime idstamp_date = (DateTime)value;
					bo.DateTimeStamp = new DateTime(idstamp_date.Year, idstamp_date.Month, idstamp_date.Day,
						bo.DateTimeStamp.Hour, bo.DateTimeStamp.Minute, bo.DateTimeStamp.Second);
					break;
				case "ITSTAMP" :
					// This mirrors IDSTAMP: the date of the current stamp is kept and the time
					// comes from the value. Because each case keeps the other's part, the two
					// fields can be set in either order to build the full stamp.
					DateTime itstamp_time = (DateTime)value;
					bo.DateTimeStamp = new DateTime(bo.DateTimeStamp.Year, bo.DateTimeStamp.Month, bo.DateTimeStamp.Day,
						itstamp_time.Hour, itstamp_time.Minute, itstamp_time.Second);
					break;

				}
			}
		}

		// Gets the field with the given name from the business object.
		public object GetField(object dataObject, string fieldName)
		{
			// Returns null for a null object, an object of another type, or an unknown field name.
			// Value-type properties come back boxed, and a Delivery_Date with no value comes back
			// as null.
			var bo = dataObject as JCMCommitmentItemForList;
			object result = null;
			if (bo != null)
			{
				switch(fieldName)
				{
				case "ISUB" :
					result = bo.Commitment;
					break;
				case "ITEM" :
					result = bo.Item_Number;
					break;
				case "IDESC" :
					result = bo.Description;
					break;
				case "IRETPCT" :
					result = bo.Retainage_Percent;
					break;
				case "IDELDAT" :
					result = bo.Delivery_Date;
					break;
				case "ISCOPE" :
					result = bo.Scope_of_Work;
					break;
				case "IJOB" :
					result = bo.Job;
					break;
				case "IEXTRA" :
					result = bo.Extra;
					break;
				case "IPHASE" :
					result = bo.Cost_Code;
					break;
				case "ICAT" :
					result = bo.Category;
					break;
				case "ITXGRP" :
					result = bo.Tax_Group;
					break;
				case "ITXAMT" :
					result = bo.Tax;
					break;
				case "IUNITS" :
					result = bo.Units;
					break;
				case "IUNTCST" :
					result = bo.Unit_Cost;
					break;
				case "IUDESC" :
					result = bo.Unit_Description;
					break;
				case "IAMT" :
					result = bo.Amount;
					break;
				case "ICO" :
					result = bo.Commitment_CO;
					break;
				case "IAPPCOA" :
					result = bo.Approved_Commitment_CO_Amount;
					break;
				case "IAPTCOA" :
					result = bo.Approved_Commitment_CO_Tax_Amount;
					break;
				case "IAPPCOU" :
					result = bo.Approved_Commitment_CO_Units;
					break;
				case "IPENCOA" :
					result = bo.Pending_Commitment_CO_Amount;
					break;
				case "IPNTCOA" :
					result = bo.Pending_Commitment_CO_Tax_Amount;
					break;
				case "IPENCOU" :
					result = bo.Pending_Commitment_CO_Units;
					break;
				case "IAMTINV" :
					result = bo.Amount_Invoiced;
					break;
				case "IUNTINV" :
					result = bo.Units_Invoiced;
					break;
				case "IAMTRET" :
					result = bo.Amount_Being_Retained;
					break;
				case "IAMTPD" :
					result = bo.Amount_Paid;
					break;
				case "IDSTAMP" :
				// Both names return the whole DateTimeStamp, so a read of IDSTAMP also carries the
				// time, and ITSTAMP also carries the date.
				case "ITSTAMP" :
					result = bo.DateTimeStamp;
					break;
				}
			}
			return result;
		}

		// Gets the Xml element name that is mapped to the given business object property.
		public string GetFieldMapping(string propertyName)
		{
			// TryGetValue leaves fieldMapping null when no key matches. A property that is not a
			// key, DateTimeStamp among them, therefore maps to null rather than throwing. Keys are
			// compared case-sensitively.
			if (propertyName == null) { throw new ArgumentNullException("propertyName"); }
			string fieldMapping;
			FieldMappings.TryGetValue(propertyName, out fieldMapping);
			return fieldMapping;
		}

		#endregion // IDataMapper members

// Dictionary of property name to Xml element name mappings
public Dictionary<string, string> FieldMappings = new Dictionary<string, string> {
{"Commitment", "ISUB"},
{"Item_Number", "ITEM"},
{"Description", "IDESC"},
{"Retainage_Percent", "IRETPCT"},
{"Delivery_Date", "IDELDAT"},
{"Scope_of_Work", "ISCOPE"},
{"Job", "IJOB"},
{"Extra", "IEXTRA"},
{"Cost_Code", "IPHASE"},
{"Category", "ICAT"},
{"Tax_Group", "ITXGRP"},
{"Tax", "ITXAMT"},
{"Units", "IUNITS"},
{"Unit_Cost", "IUNTCST"},
{"Unit_Description", "IUDESC"},
{"Amount", "IAMT"},
{"Commitment_CO", "ICO"},
{"Approved_Commitment_CO_Amount", "IAPPCOA"},
{"Approved_Commitment_CO_Tax_Amount", "IAPTCOA"},
{"Approved_Commitment_CO_Units", "IAPPCOU"},
{"Pending_Commitment_CO_Amount", "IPENCOA"},
{"Pending_Commitment_CO_Tax_Amount", "IPNTCOA"},
{"Pending_Commitment_CO_Units", "IPENCOU"},
{"Amount_Invoiced", "IAMTINV"},
{"Units_Invoiced", "IUNTINV"},
{"Amount_Being_Retained", "IAMTRET"},
{"Amount_Paid", "IAMTPD"}};
	}

}
