/*
 * Maps payroll check deduction records between PRTCheckDeduct objects and their CD-prefixed
 * storage columns. A caller gets the column list and key column sets, then moves each value by
 * column name with SetField or GetField, optionally wrapped in BeginLoadData and EndLoadData. Two
 * dictionaries translate names: FieldMappings serves GetFieldMapping, and ReverseFieldMappings
 * turns a numeric column back into a property name. The injected field-definition delegate then
 * supplies that property's decimal places for rounding.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using System.Collections.Generic;

    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;

    using VelreLor.AccountingCore;
    using VelreLor.AccountingCore.Entities;

	public class PRTCheckDeductDataMapper : IEnhancedDataMapper
    {
		/// <summary>
		/// Resolves a property name such as "Amount" to its field definition. Only the CDAMT and
		/// CDBASIS writes read it, for their decimal places.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;
		/// <summary>
		/// Property-to-column names used by GetFieldMapping. It holds 14 pairs, so the stamp
		/// columns CDDSTMP and CDTSTMP, which both feed the single DateTimeStamp property, have no
		/// entry here.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>() { { "Employee", "CDEMPID" }, { "Period_End_Date", "CDPEDT" }, { "Check_Sequence", "CDCSEQ" }, { "Deduction_ID", "CDDEDID" }, { "Union_ID", "CDUNID" }, { "Union_Local", "CDLOCID" }, { "Union_Class", "CDCLID" }, { "Amount", "CDAMT" }, { "Basis", "CDBASIS" }, { "Liability_Account", "CDACCT" }, { "Source", "CDSORCE" }, { "Operator_Stamp", "CDOSTMP" }, { "Row_ID", "CDRWID" }, { "Row_Version", "CDRWVR" } };
/// <summary>
/// Column-to-property inverse of FieldMappings. SetField indexes it directly, which throws
/// KeyNotFoundException for a missing column, so any numeric column added to the switch needs an
/// entry here.
/// </summary>
public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>() { { "CDEMPID", "Employee" }, { "CDPEDT", "Period_End_Date" }, { "CDCSEQ", "Check_Sequence" }, { "CDDEDID", "Deduction_ID" }, { "CDUNID", "Union_ID" }, { "CDLOCID", "Union_Local" }, { "CDCLID", "Union_Class" }, { "CDAMT", "Amount" }, { "CDBASIS", "Basis" }, { "CDACCT", "Liability_Account" }, { "CDSORCE", "Source" }, { "CDOSTMP", "Operator_Stamp" }, { "CDRWID", "Row_ID" }, { "CDRWVR", "Row_Version" } };
        /// <summary>
        /// Initializes a new instance of the PRTCheckDeductDataMapper class.
        /// </summary>
		public PRTCheckDeductDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
			// There is no null check here. A null delegate would fail only later, on the first
			// CDAMT or CDBASIS write.
			_getFieldDefDelegate = getFieldDefDelegate;
        }
        /// <summary>
        /// Forwards to the record's own BeginLoadData when it implements INotifyLoadData and does
        /// nothing otherwise. It pairs with EndLoadData.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData)
            {
                ((INotifyLoadData)dataObject).BeginLoadData();
            }
        }
        public void EndLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData)
            {
                ((INotifyLoadData)dataObject).EndLoadData();
            }
        }
        public IEnumerable<string> GetFields()
        {
			// Lists sixteen columns, two more than the dictionaries, because CDDSTMP and CDTSTMP
			// are separate date and time columns that together fill DateTimeStamp. A new list is
			// built on each call.
			return new List<string>(){"CDEMPID", "CDPEDT", "CDCSEQ", "CDDEDID", "CDUNID", "CDLOCID", "CDCLID", "CDAMT", "CDBASIS", "CDACCT", "CDSORCE", "CDOSTMP", "CDDSTMP", "CDTSTMP", "CDRWID", "CDRWVR"};
        }
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
			List<string> keyFields = new List<string>();
			
            // Only key numbers 0, 7, 23 and 24 are known here. Any other number throws
            // NotImplementedException rather than returning an empty list.
            switch (keyNum)
            {
                case 0: //PKEY
					// The primary key is employee, period end date, check sequence, deduction and
					// the union ID, local and class, in that order.
					keyFields.Add("CDEMPID"); keyFields.Add("CDPEDT"); keyFields.Add("CDCSEQ"); keyFields.Add("CDDEDID"); keyFields.Add("CDUNID"); keyFields.Add("CDLOCID"); keyFields.Add("CDCLID");
                    break;
                case 7: //Union_ID
					// The union key puts union ID, local and class ahead of the deduction ID.
					keyFields.Add("CDUNID"); keyFields.Add("CDLOCID"); keyFields.Add("CDCLID"); keyFields.Add("CDDEDID");
                    break;
                case 23: //PRTCHKDED1 - Row ID
					keyFields.Add("CDRWID");
                    break;
                case 24: //PRTCHKDED2 - Row_Version
					keyFields.Add("CDRWVR");
                    break;
                default:
                    throw new NotImplementedException();
            }
			
			return keyFields;
        }
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or differently typed object makes the whole call a no-op, as does an
            // unrecognized column name.
            PRTCheckDeduct record = dataObject as PRTCheckDeduct;
			int decimals = 0;

            if (record != null)
            {
                switch (fieldName)
                {
                    case "CDEMPID":
                        record.Employee = (string)value;
                        break;
                   case "CDPEDT":
                        // Only the period end date accepts DBNull, turning it into null. Every
                        // other case casts value directly, and an unboxing cast needs the exact
                        // boxed type, so DBNull or a boxed Int32 for CDCSEQ throws
                        // InvalidCastException.
                        if (value == DBNull.Value)
                        {
                            record.Period_End_Date = null;
                        }
                        else
                        {
                            record.Period_End_Date = (DateTime?)value;
                        }
                        break;
                    case "CDCSEQ":
                        record.Check_Sequence = (Int16)value;
                        break;
                    case "CDDEDID":
                        record.Deduction_ID = (string)value;
                        break; 
                    case "CDUNID":
                        record.Union_ID = (string)value;
                        break;
                    case "CDLOCID":
                        record.Union_Local = (string)value;
                        break;
                    case "CDCLID":
                        record.Union_Class = (string)value;
                        break;
                    case "CDAMT":
						// The column is mapped back to "Amount" to fetch its definition. That
						// definition's NumericDecimalPlaces, say 2, is passed to AcctgMath.Round
						// with the raw double.
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        record.Amount = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CDBASIS":
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        record.Basis = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CDACCT":
                        record.Liability_Account = (string)value;
                        break;
                    case "CDSORCE":
                        record.Source = (Int16)value;
                        break;
                    case "CDOSTMP":
                        record.Operator_Stamp = (string)value;
                        break;
                    case "CDDSTMP":
						// The stamp is stored as two columns. This case takes year, month and day
						// from value and keeps the current hour, minute and second, while CDTSTMP
						// does the reverse, so the two can arrive in either order. Fractions of a
						// second are dropped.
						record.DateTimeStamp = new DateTime(((DateTime)value).Year, ((DateTime)value).Month, ((DateTime)value).Day, record.DateTimeStamp.Hour, record.DateTimeStamp.Minute, record.DateTimeStamp.Second);
                        break;
                    case "CDTSTMP":
						record.DateTimeStamp = new DateTime(record.DateTimeStamp.Year, record.DateTimeStamp.Month, record.DateTimeStamp.Day, ((DateTime)value).Hour, ((DateTime)value).Minute, ((DateTime)value).Second);
                        break;
                    case "CDRWID":
                        record.Row_ID = (string)value;
                        break;					
                    case "CDRWVR":
                        record.Row_Version = (string)value;
                        break;
                }//end switch
            }//end if
        }
        /// <summary>
        /// Returns null for a null or non-PRTCheckDeduct object or an unknown column. A null
        /// Period_End_Date also comes back as plain null, not DBNull.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            PRTCheckDeduct record = dataObject as PRTCheckDeduct;
            object returnfield = null;
			
            if (record != null)
            {
                switch (fieldName)
                {
                    case "CDEMPID":
                        returnfield = record.Employee;
                        break;
                    case "CDPEDT":							
						returnfield = record.Period_End_Date;
						break;
					case "CDCSEQ":
                        returnfield = record.Check_Sequence;
                        break;
                    case "CDDEDID":
                        returnfield = record.Deduction_ID;
                        break;
                    case "CDUNID":
                        returnfield = record.Union_ID;
                        break;
                    case "CDLOCID":
                        returnfield = record.Union_Local;
                        break;
                    case "CDCLID":
                        returnfield = record.Union_Class;
                        break;
                    case "CDAMT":
                        returnfield = record.Amount;
                        break;
                    case "CDBASIS":
                        returnfield = record.Basis;
                        break;
                    case "CDACCT":
                        returnfield = record.Liability_Account;
                        break;
                    case "CDSORCE":
                        returnfield = record.Source;
                        break;
                    case "CDOSTMP":
                        returnfield = record.Operator_Stamp;
                        break;
					case "CDDSTMP":
						// Both stamp columns return the full DateTimeStamp, date and time
						// together, so each column hands back the whole value.
						returnfield = record.DateTimeStamp;
						break;
					case "CDTSTMP":
						returnfield = record.DateTimeStamp;
						break;
                    case "CDRWID":
                        returnfield = record.Row_ID;
                        break;					
                    case "CDRWVR":
                        returnfield = record.Row_Version;
                        break;
                }//end switch
			}//end if

			return returnfield;
        }
        public string GetFieldMapping(string propertyName)
        {
            // Unlike the other methods, this one throws on a null argument. An unknown property
            // yields null because TryGetValue leaves the out value at its default.
            if (propertyName == null) throw new ArgumentNullException("propertyName");

            string fieldName = null;
			FieldMappings.TryGetValue(propertyName, out fieldName);

            return fieldName;
        }
    }
}
