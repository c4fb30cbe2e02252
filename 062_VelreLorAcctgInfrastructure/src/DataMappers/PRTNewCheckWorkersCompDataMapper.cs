/*
 * Maps a PRTCheckWorkersComp record to and from column names with a CW prefix, for a data layer
 * that reads and writes fields by name. GetFields and GetKeyFields describe the columns and keys.
 * SetField and GetField move single values between a column name and a property, with unknown
 * names ignored on write and read as null. The forward table serves GetFieldMapping. The reverse
 * table lets SetField ask the injected delegate for the decimal places of Amount and Basis before
 * rounding. BeginLoadData and EndLoadData pass load notifications on only to objects that accept
 * them.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PRTNewCheckWorkersCompDataMapper : IDataMapper
	{
		/// <summary>
		/// The delegate is stored unchecked. It is called only when CWAMT or CWBASIS is set, with
		/// the property name taken from ReverseFieldMappings.
		/// </summary>
		public PRTNewCheckWorkersCompDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		/// <summary>
		/// Property to column name, used only by GetFieldMapping. State maps to CWWORK2. CWDSTMP
		/// and CWTSTMP have no entry, because both stand for DateTimeStamp.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
		{
			{ "Employee","CWEMPID"},
			{ "Period_End_Date","CWPEDT"},
			{ "Check_Sequence","CWCSEQ"},
			{ "Tax_ID","CWTXID"},
			{ "Fringe_ID","CWFRGID"},
			{ "State","CWWORK2"},
			{ "WC_Code","CWWCCD"},
			{ "Amount","CWAMT"},
			{ "Basis","CWBASIS"},
			{ "Source","CWSORCE"},
			{ "Operator_Stamp","CWOSTMP"},
			{ "Row_ID","CWRWID"},
			{ "Row_Version","CWRWVR"}
		};

		/// <summary>
		/// Column to property name. SetField indexes it for CWAMT and CWBASIS, so those two entries
		/// must exist or a KeyNotFoundException follows.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string> {
		{ "CWEMPID", "Employee" },
		{ "CWPEDT", "Period_End_Date" },
		{ "CWCSEQ", "Check_Sequence" },
		{ "CWTXID", "Tax_ID" },
		{ "CWFRGID", "Fringe_ID" },
		{ "CWWORK2", "State" },
		{ "CWWCCD", "WC_Code" },
		{ "CWAMT", "Amount" },
		{ "CWBASIS", "Basis" },
		{ "CWSORCE", "Source" },
		{ "CWOSTMP", "Operator_Stamp" },
		{ "CWRWID", "Row_ID" },
		{ "CWRWVR", "Row_Version" }
		};

		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		/// <summary>
		/// Ignores objects without INotifyLoadData. EndLoadData below is the matching closing call.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			if(dataObject is INotifyLoadData obj)
			{
				obj.BeginLoadData();
			}
		}

		public void EndLoadData(object dataObject)
		{
			if(dataObject is INotifyLoadData obj)
			{
				obj.EndLoadData();
			}
		}

		/// <summary>
		/// Fifteen columns, including the date and time stamp columns that both map onto
		/// DateTimeStamp.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			var fields = new List<string>();
			fields.Add("CWEMPID");
			fields.Add("CWPEDT");
			fields.Add("CWCSEQ");
			fields.Add("CWTXID");
			fields.Add("CWFRGID");
			fields.Add("CWWORK2");
			fields.Add("CWWCCD");
			fields.Add("CWAMT");
			fields.Add("CWBASIS");
			fields.Add("CWSORCE");
			fields.Add("CWOSTMP");
			fields.Add("CWDSTMP");
			fields.Add("CWTSTMP");
			fields.Add("CWRWID");
			fields.Add("CWRWVR");
			return fields;
		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var keyFields = new List <string>();
			// Key 0 is the seven-column composite key, from employee through workers' comp code.
			// Keys 27 and 28 hold only the row ID or only the row version. Any other number throws
			// NotImplementedException.
			switch(keyNum)
			{
				case 0:
					keyFields.Add("CWEMPID");
					keyFields.Add("CWPEDT");
					keyFields.Add("CWCSEQ");
					keyFields.Add("CWTXID");
					keyFields.Add("CWFRGID");
					keyFields.Add("CWWORK2");
					keyFields.Add("CWWCCD");
					break;
				case 27:
					keyFields.Add("CWRWID");
					break;
				case 28:
					keyFields.Add("CWRWVR");
					break;
				default:
					throw new NotImplementedException();
			}

			return keyFields;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			// Does nothing unless the object is a PRTCheckWorkersComp. Unboxing casts need the
			// exact stored type, so CWCSEQ and CWSORCE take only a boxed short and the two amounts
			// only a boxed double.
			if (dataObject is PRTCheckWorkersComp prtdData)
			{
				int numDecPlaces=0;
				switch (fieldName)
				{
					case "CWEMPID":
						prtdData.Employee = (string)value;
						break;

					case "CWPEDT":
						if(value is DBNull)
							prtdData.Period_End_Date = null;
						else
							prtdData.Period_End_Date = (DateTime?)value;
						break;

					case "CWCSEQ":
						prtdData.Check_Sequence = (short)value;
						break;

					case "CWTXID":
						prtdData.Tax_ID = (string)value;
						break;

					case "CWFRGID":
						prtdData.Fringe_ID = (string)value;
						break;

					case "CWWORK2":
						prtdData.State = (string)value;
						break;

					case "CWWCCD":
						prtdData.WC_Code = (string)value;
						break;

					case "CWAMT":
						// Rounds to the decimal places given by the field definition of Amount,
						// which is found through the reverse table.
						numDecPlaces = _getFieldDefDelegate((ReverseFieldMappings[fieldName])).NumericDecimalPlaces;
						prtdData.Amount =AcctgMath.Round((double)value, numDecPlaces);
						break;

					case "CWBASIS":
						numDecPlaces = _getFieldDefDelegate((ReverseFieldMappings[fieldName])).NumericDecimalPlaces;
						prtdData.Basis =AcctgMath.Round((double)value, numDecPlaces);
						break;

					case "CWSORCE":
						prtdData.Source = (short)value;
						break;

					case "CWOSTMP":
						prtdData.Operator_Stamp = (string)value;
						break;

					case "CWDSTMP":
					{
						// Replaces the date part and keeps the current time. With an existing
						// stamp at 14:05:00, the result is the new date at 14:05:00. Fractional
						// seconds are lost.
						DateTime v = (DateTime)value;
						prtdData.DateTimeStamp = new DateTime(v.Year, v.Month, v.Day, prtdData.DateTimeStamp.Hour, prtdData.DateTimeStamp.Minute, prtdData.DateTimeStamp.Second);
						break;
					}

					case "CWTSTMP":
					{
						DateTime v = (DateTime)value;
						prtdData.DateTimeStamp = new DateTime(prtdData.DateTimeStamp.Year, prtdData.DateTimeStamp.Month, prtdData.DateTimeStamp.Day, v.Hour, v.Minute, v.Second);
						break;
					}

					case "CWRWID":
						prtdData.Row_ID = (string)value;
						break;

					case "CWRWVR":
						prtdData.Row_Version = (string)value;
						break;

					default:
						break;
				}
			}
		}

		/// <summary>
		/// Unknown columns and other object types give null. Both stamp columns return the whole
		/// DateTimeStamp.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			if (dataObject is PRTCheckWorkersComp prtdData)
			{
				switch (fieldName)
				{
					case "CWEMPID":
						return prtdData.Employee;

					case "CWPEDT":
						return prtdData.Period_End_Date;

					case "CWCSEQ":
						return prtdData.Check_Sequence;

					case "CWTXID":
						return prtdData.Tax_ID;

					case "CWFRGID":
						return prtdData.Fringe_ID;

					case "CWWORK2":
						return prtdData.State;

					case "CWWCCD":
						return prtdData.WC_Code;

					case "CWAMT":
						return prtdData.Amount;

					case "CWBASIS":
						return prtdData.Basis;

					case "CWSORCE":
						return prtdData.Source;

					case "CWOSTMP":
						return prtdData.Operator_Stamp;

					case "CWDSTMP":
						return prtdData.DateTimeStamp;

					case "CWTSTMP":
						return prtdData.DateTimeStamp;

					case "CWRWID":
						return prtdData.Row_ID;

					case "CWRWVR":
						return prtdData.Row_Version;

					default:
						return null;
				}
			}

			return null;
		}

		/// <summary>
		/// Null throws ArgumentNullException. Names absent from FieldMappings return null.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}
			FieldMappings.TryGetValue(propertyName, out string prop);
			return prop;
		}
	}
}
