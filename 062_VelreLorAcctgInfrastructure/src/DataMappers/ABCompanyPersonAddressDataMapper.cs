/*
 * Translates between ABCompanyPersonAddress properties and short field names so address records
 * can be read and written field by field. It has the same shape as the company mapper: a field
 * list, numbered keys, switch-based SetField and GetField, and a pair of inverse name maps. The
 * date and time halves of the stamp, ADSTMP and ATSTMP, share one DateTimeStamp property.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public  class ABCompanyPersonAddressDataMapper : IDataMapper
	{
		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		/// <summary>
		/// Maps property name to field name. It has no DateTimeStamp entry, so GetFieldMapping
		/// returns null for it, and ReverseFieldMappings must stay its exact inverse.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
			{"Contact_ID", "ACTID"},
			{"Address_Type", "ATYPE"},
			{"Address_1", "AADD1"},
			{"Address_2", "AADD2"},
			{"Address_3", "AADD3"},
			{"Address_4", "AADD4"},
			{"City", "ACITY"},
			{"State", "ASTATE"},
			{"Postal_Code", "APSTLCD"},
			{"Country", "ACNTRY"},
			{"Operator_Stamp", "AOSTMP"},
			{"Row_ID", "ARWID"},
			{"Row_Version", "ARWVR"},
		};
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
		{
			{ "ACTID", "Contact_ID" },
			{ "ATYPE", "Address_Type" },
			{ "AADD1", "Address_1" },
			{ "AADD2", "Address_2" },
			{ "AADD3", "Address_3" },
			{ "AADD4", "Address_4" },
			{ "ACITY", "City" },
			{ "ASTATE", "State" },
			{ "APSTLCD", "Postal_Code" },
			{ "ACNTRY", "Country" },
			{ "AOSTMP", "Operator_Stamp" },
			{ "ARWID", "Row_ID" },
			{ "ARWVR", "Row_Version" },
		};

		public ABCompanyPersonAddressDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		public void BeginLoadData(object dataObject)
		{
			if (dataObject is INotifyLoadData notifyLoadData)
			{
				notifyLoadData.BeginLoadData();
			}
		}

		public void EndLoadData(object dataObject)
		{
			if (dataObject is INotifyLoadData notifyLoadData)
			{
				notifyLoadData.EndLoadData();
			}
		}

		/// <summary>
		/// Returns a new list per call. It includes ADSTMP and ATSTMP, which have no entry in
		/// FieldMappings.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			List<string> retFields = new List<string>();
			retFields.Add("ACTID");
			retFields.Add("ATYPE");
			retFields.Add("AADD1");
			retFields.Add("AADD2");
			retFields.Add("AADD3");
			retFields.Add("AADD4");
			retFields.Add("ACITY");
			retFields.Add("ASTATE");
			retFields.Add("APSTLCD");
			retFields.Add("ACNTRY");
			retFields.Add("AOSTMP");
			retFields.Add("ADSTMP");
			retFields.Add("ATSTMP");
			retFields.Add("ARWID");
			retFields.Add("ARWVR");

			return retFields;
		}

		/// <summary>
		/// Handles only keys 0, 32 and 33; any other number throws NotImplementedException. Key 0
		/// pairs the contact id with the address type.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			List<string> retFields = new List<string>();
			switch(keyNum)
			{
				case 0: //ACTID, ATYPE
				{
					retFields.Add("ACTID");
					retFields.Add("ATYPE");
					break;
				}
				case 32: //ARWID
				{
					retFields.Add("ARWID");
					break;
				}
				case 33: //ARWVR
				{
					retFields.Add("ARWVR");
					break;
				}
				default:
					throw new NotImplementedException();
			}
			return retFields;
		}

		/// <summary>
		/// A null or non-matching object, or an unknown field name, leaves everything unchanged.
		/// ATYPE unboxes to short, so a boxed int or a null value throws. A null value for a string
		/// field stores null.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			ABCompanyPersonAddress companyPersonAddress = dataObject as ABCompanyPersonAddress;
			if (companyPersonAddress is ABCompanyPersonAddress companyPersonAddress1)
			{
				switch (fieldName)
				{
					case "ACTID":
						companyPersonAddress1.Contact_ID = (string)value;
						break;
					case "ATYPE":
						companyPersonAddress1.Address_Type = (short)value;
						break;
					case "AADD1":
						companyPersonAddress1.Address_1 = (string)value;
						break;
					case "AADD2":
						companyPersonAddress1.Address_2 = (string)value;
						break;
					case "AADD3":
						companyPersonAddress1.Address_3 = (string)value;
						break;
					case "AADD4":
						companyPersonAddress1.Address_4 = (string)value;
						break;
					case "ACITY":
						companyPersonAddress1.City = (string)value;
						break;
					case "ASTATE":
						companyPersonAddress1.State = (string)value;
						break;
					case "APSTLCD":
						companyPersonAddress1.Postal_Code = (string)value;
						break;
					case "ACNTRY":
						companyPersonAddress1.Country = (string)value;
						break;
					case "AOSTMP":
						companyPersonAddress1.Operator_Stamp = (string)value;
						break;
					// Takes the date from value and keeps the stamp's current hour, minute and
					// second; for example, a stamp at 08:00:10 moved to another day stays at
					// 08:00:10. Milliseconds become zero.
					case "ADSTMP":
					{
						DateTime dt = (DateTime)value;
						companyPersonAddress1.DateTimeStamp = new DateTime(dt.Year, dt.Month, dt.Day, companyPersonAddress1.DateTimeStamp.Hour, companyPersonAddress1.DateTimeStamp.Minute, companyPersonAddress1.DateTimeStamp.Second);
						break;
					}

					// Keeps the stamp's day and takes only hour, minute and second from value.
					case "ATSTMP":
					{
						DateTime dt = (DateTime)value;
						companyPersonAddress1.DateTimeStamp = new DateTime(companyPersonAddress1.DateTimeStamp.Year, companyPersonAddress1.DateTimeStamp.Month, companyPersonAddress1.DateTimeStamp.Day, dt.Hour, dt.Minute, dt.Second);
						break;
					}

					case "ARWID":
						companyPersonAddress1.Row_ID = (string)value;
						break;
					case "ARWVR":
						companyPersonAddress1.Row_Version = (string)value;
						break;
				}
			}
		}

		/// <summary>
		/// Returns null for an unknown field, a non-matching object, or a null string property.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			ABCompanyPersonAddress companyPersonAddress = dataObject as ABCompanyPersonAddress;
			object retVal = null;
			if (companyPersonAddress is ABCompanyPersonAddress companyPersonAddress1)
			{
				switch (fieldName)
				{
					case "ACTID":
						retVal = companyPersonAddress1.Contact_ID;
						break;
					case "ATYPE":
						retVal = companyPersonAddress1.Address_Type;
						break;
					case "AADD1":
						retVal = companyPersonAddress1.Address_1;
						break;
					case "AADD2":
						retVal = companyPersonAddress1.Address_2;
						break;
					case "AADD3":
						retVal = companyPersonAddress1.Address_3;
						break;
					case "AADD4":
						retVal = companyPersonAddress1.Address_4;
						break;
					case "ACITY":
						retVal = companyPersonAddress1.City;
						break;
					case "ASTATE":
						retVal = companyPersonAddress1.State;
						break;
					case "APSTLCD":
						retVal = companyPersonAddress1.Postal_Code;
						break;
					case "ACNTRY":
						retVal = companyPersonAddress1.Country;
						break;
					case "AOSTMP":
						retVal = companyPersonAddress1.Operator_Stamp;
						break;
					// ADSTMP and ATSTMP both return the full DateTimeStamp.
					case "ADSTMP":
						retVal = companyPersonAddress1.DateTimeStamp;
						break;
					case "ATSTMP":
						retVal = companyPersonAddress1.DateTimeStamp;
						break;
					case "ARWID":
						retVal = companyPersonAddress1.Row_ID;
						break;
					case "ARWVR":
						retVal = companyPersonAddress1.Row_Version;
						break;
				}
			}
			return retVal;
		}
		/// <summary>
		/// A null name throws ArgumentNullException, and an unknown name returns null through
		/// TryGetValue.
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
