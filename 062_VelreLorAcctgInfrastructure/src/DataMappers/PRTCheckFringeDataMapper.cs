/*
 * Maps a PRTCheckFringe record to and from column names with a CF prefix, for a data layer that
 * reads and writes fields by name. GetFields lists the columns, GetKeyFields lists the columns of
 * a numbered key, and SetField and GetField move one value at a time between a column name and the
 * matching property. FieldMappings and ReverseFieldMappings translate property names to column
 * names and back. SetField uses the reverse table to ask the injected delegate how many decimal
 * places Amount and Basis take. BeginLoadData and EndLoadData bracket a load, but only for objects
 * that accept load notifications.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PRTCheckFringeDataMapper : IEnhancedDataMapper
	{
		/// <summary>
		/// Returns the field definition for a property name. SetField reads only its
		/// NumericDecimalPlaces, for Amount and Basis. The delegate is not null-checked, so a null
		/// delegate throws only when one of those two columns is set.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		public PRTCheckFringeDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		/// <summary>
		/// Property name to column name, read by GetFieldMapping. CFDSTMP and CFTSTMP have no entry
		/// here or in the reverse table, because both stand for the one DateTimeStamp property.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
		{
			{ "Employee","CFEMPID"},
			{ "Period_End_Date","CFPEDT"},
			{ "Check_Sequence","CFCSEQ"},
			{ "Fringe_ID","CFFRGID"},
			{ "Union_ID","CFUNID"},
			{ "Union_Local","CFLOCID"},
			{ "Union_Class","CFCLID"},
			{ "Amount","CFAMT"},
			{ "Basis","CFBASIS"},
			{ "Liability_Account","CFACCT"},
			{ "Source","CFSORCE"},
			{ "Operator_Stamp","CFOSTMP"},
			{ "Row_ID","CFRWID"},
			{ "Row_Version","CFRWVR"}
		};

		/// <summary>
		/// Column name to property name. SetField indexes this table only for CFAMT and CFBASIS.
		/// Those two entries must exist, or setting the column throws KeyNotFoundException.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string> {
		{ "CFEMPID", "Employee" },
		{ "CFPEDT", "Period_End_Date" },
		{ "CFCSEQ", "Check_Sequence" },
		{ "CFFRGID", "Fringe_ID" },
		{ "CFUNID", "Union_ID" },
		{ "CFLOCID", "Union_Local" },
		{ "CFCLID", "Union_Class" },
		{ "CFAMT", "Amount" },
		{ "CFBASIS", "Basis" },
		{ "CFACCT", "Liability_Account" },
		{ "CFSORCE", "Source" },
		{ "CFOSTMP", "Operator_Stamp" },
		{ "CFRWID", "Row_ID" },
		{ "CFRWVR", "Row_Version" }
		};

		/// <summary>
		/// Notifies only objects that implement INotifyLoadData and ignores all others. EndLoadData
		/// below is its closing counterpart.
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
		/// Lists all sixteen columns, including the two stamp columns that SetField and GetField
		/// carve out of DateTimeStamp.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			var fields = new List<string>();
			fields.Add("CFEMPID");
			fields.Add("CFPEDT");
			fields.Add("CFCSEQ");
			fields.Add("CFFRGID");
			fields.Add("CFUNID");
			fields.Add("CFLOCID");
			fields.Add("CFCLID");
			fields.Add("CFAMT");
			fields.Add("CFBASIS");
			fields.Add("CFACCT");
			fields.Add("CFSORCE");
			fields.Add("CFOSTMP");
			fields.Add("CFDSTMP");
			fields.Add("CFTSTMP");
			fields.Add("CFRWID");
			fields.Add("CFRWVR");
			return fields;
		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var keyFields = new List <string>();
			// Key 0 runs from employee through union class. Key 8 puts the three union columns
			// ahead of the fringe ID. Keys 25 and 26 hold only the row ID or only the row version.
			// Any other number throws NotImplementedException.
			switch(keyNum)
			{
				case 0:
					keyFields.Add("CFEMPID");
					keyFields.Add("CFPEDT");
					keyFields.Add("CFCSEQ");
					keyFields.Add("CFFRGID");
					keyFields.Add("CFUNID");
					keyFields.Add("CFLOCID");
					keyFields.Add("CFCLID");
					break;
				case 8:
					keyFields.Add("CFUNID");
					keyFields.Add("CFLOCID");
					keyFields.Add("CFCLID");
					keyFields.Add("CFFRGID");
					break;
				case 25:
					keyFields.Add("CFRWID");
					break;
				case 26:
					keyFields.Add("CFRWVR");
					break;
				default:
					throw new NotImplementedException();
			}

			return keyFields;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			// Objects of another type and unknown column names are ignored without error. Each
			// cast unboxes, so the value must have the exact stored type. A boxed int for CFCSEQ
			// or CFSORCE, or DBNull for any column but CFPEDT, throws InvalidCastException.
			if (dataObject is PRTCheckFringe prtdData)
			{
				int numDecPlaces=0;
				switch (fieldName)
				{
					case "CFEMPID":
						prtdData.Employee = (string)value;
						break;

					case "CFPEDT":
						// Only the period end date turns DBNull into null. The nullable cast also
						// accepts a plain null.
						if(value is DBNull)
							prtdData.Period_End_Date = null;
						else
							prtdData.Period_End_Date = (DateTime?)value;
						break;

					case "CFCSEQ":
						prtdData.Check_Sequence = (short)value;
						break;

					case "CFFRGID":
						prtdData.Fringe_ID = (string)value;
						break;

					case "CFUNID":
						prtdData.Union_ID = (string)value;
						break;

					case "CFLOCID":
						prtdData.Union_Local = (string)value;
						break;

					case "CFCLID":
						prtdData.Union_Class = (string)value;
						break;

					case "CFAMT":
						// Looks up the decimal places by property name, so CFAMT becomes Amount.
						// The double is then rounded with AcctgMath.Round to that many places
						// before it is stored.
						numDecPlaces = _getFieldDefDelegate((ReverseFieldMappings[fieldName])).NumericDecimalPlaces;
						prtdData.Amount =AcctgMath.Round((double)value, numDecPlaces);
						break;

					case "CFBASIS":
						numDecPlaces = _getFieldDefDelegate((ReverseFieldMappings[fieldName])).NumericDecimalPlaces;
						prtdData.Basis =AcctgMath.Round((double)value, numDecPlaces);
						break;

					case "CFACCT":
						prtdData.Liability_Account = (string)value;
						break;

					case "CFSORCE":
						prtdData.Source = (short)value;
						break;

					case "CFOSTMP":
						prtdData.Operator_Stamp = (string)value;
						break;

					case "CFDSTMP":
					{
						// Keeps the time of the existing stamp and replaces only its date; CFTSTMP
						// does the reverse, so the two can arrive in either order. A stamp at
						// 08:30:15 given a new date keeps 08:30:15. The constructor drops
						// milliseconds and leaves Kind as Unspecified.
						DateTime v = (DateTime)value;
						prtdData.DateTimeStamp = new DateTime(v.Year, v.Month, v.Day, prtdData.DateTimeStamp.Hour, prtdData.DateTimeStamp.Minute, prtdData.DateTimeStamp.Second);
						break;
					}

					case "CFTSTMP":
					{
						DateTime v = (DateTime)value;
						prtdData.DateTimeStamp = new DateTime(prtdData.DateTimeStamp.Year, prtdData.DateTimeStamp.Month, prtdData.DateTimeStamp.Day, v.Hour, v.Minute, v.Second);
						break;
					}

					case "CFRWID":
						prtdData.Row_ID = (string)value;
						break;

					case "CFRWVR":
						prtdData.Row_Version = (string)value;
						break;

					default:
						break;
				}
			}
		}

		/// <summary>
		/// Returns the property boxed, or null for another object type or an unknown column. Both
		/// stamp columns return the whole DateTimeStamp, not just its date or time part.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			if (dataObject is PRTCheckFringe prtdData)
			{
				switch (fieldName)
				{
					case "CFEMPID":
						return prtdData.Employee;

					case "CFPEDT":
						return prtdData.Period_End_Date;

					case "CFCSEQ":
						return prtdData.Check_Sequence;

					case "CFFRGID":
						return prtdData.Fringe_ID;

					case "CFUNID":
						return prtdData.Union_ID;

					case "CFLOCID":
						return prtdData.Union_Local;

					case "CFCLID":
						return prtdData.Union_Class;

					case "CFAMT":
						return prtdData.Amount;

					case "CFBASIS":
						return prtdData.Basis;

					case "CFACCT":
						return prtdData.Liability_Account;

					case "CFSORCE":
						return prtdData.Source;

					case "CFOSTMP":
						return prtdData.Operator_Stamp;

					case "CFDSTMP":
						return prtdData.DateTimeStamp;

					case "CFTSTMP":
						return prtdData.DateTimeStamp;

					case "CFRWID":
						return prtdData.Row_ID;

					case "CFRWVR":
						return prtdData.Row_Version;

					default:
						return null;
				}
			}

			return null;
		}

		/// <summary>
		/// Throws on null. An unknown property name, including DateTimeStamp, yields null from
		/// TryGetValue rather than an exception.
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
