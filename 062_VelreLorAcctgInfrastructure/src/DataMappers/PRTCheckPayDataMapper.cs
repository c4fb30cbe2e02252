/*
 * Maps payroll check pay lines between PRTCheckPay objects and their CP-prefixed columns, in the
 * same shape as the deduction mapper. Callers move values one column at a time through SetField
 * and GetField, using GetFields and GetKeyFields to learn which columns exist and which form each
 * key. The injected delegate supplies decimal places for the two numeric columns, Units and
 * Amount, which SetField rounds on the way in. GetFieldMapping translates a property name to its
 * column.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using System.Collections.Generic;

    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;

    using VelreLor.AccountingCore;
    using VelreLor.AccountingCore.Entities;

	public class PRTCheckPayDataMapper : IEnhancedDataMapper
    {
		/// <summary>
		/// It is looked up by property name, through ReverseFieldMappings, only when CPUNITS or
		/// CPAMT is set.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;
		/// <summary>
		/// Holds ten property-to-column pairs. DateTimeStamp has no entry because it spans the
		/// CPDSTMP and CPTSTMP columns.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>() { { "Employee", "CPEMPID" }, { "Period_End_Date", "CPPEDT" }, { "Check_Sequence", "CPCSEQ" }, { "Pay_ID", "CPPAYID" }, { "Units", "CPUNITS" }, { "Amount", "CPAMT" }, { "Liability_Account", "CPACCT" }, { "Operator_Stamp", "CPOSTMP" }, { "Row_ID", "CPRWID" }, { "Row_Version", "CPRWVR" } };
/// <summary>
/// Must stay the inverse of FieldMappings for the numeric columns, since SetField indexes it
/// without a check and a missing key throws.
/// </summary>
public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>() { { "CPEMPID", "Employee" }, { "CPPEDT", "Period_End_Date" }, { "CPCSEQ", "Check_Sequence" }, { "CPPAYID", "Pay_ID" }, { "CPUNITS", "Units" }, { "CPAMT", "Amount" }, { "CPACCT", "Liability_Account" }, { "CPOSTMP", "Operator_Stamp" }, { "CPRWID", "Row_ID" }, { "CPRWVR", "Row_Version" } };

        /// <summary>
        /// Initializes a new instance of the PRTCheckPayDataMapper class.
        /// </summary>
		public PRTCheckPayDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
			_getFieldDefDelegate = getFieldDefDelegate;
        }
        /// <summary>
        /// Notifies records that implement INotifyLoadData and leaves other objects untouched.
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
			// Lists twelve columns. The two stamp columns are in this list even though the mapping
			// dictionaries lack them.
			return new List<string>(){"CPEMPID", "CPPEDT", "CPCSEQ", "CPPAYID", "CPUNITS", "CPAMT", "CPACCT", "CPOSTMP", "CPDSTMP", "CPTSTMP", "CPRWID", "CPRWVR"};
        }
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
			List<string> keyFields = new List<string>();
			
            // Accepts only keys 0, 19 and 20, with no union key as in the deduction mapper. Any
            // other number throws NotImplementedException.
            switch (keyNum)
            {
                case 0: //PKEY
					// The primary key is employee, period end date, check sequence and pay ID.
					keyFields.Add("CPEMPID"); keyFields.Add("CPPEDT"); keyFields.Add("CPCSEQ"); keyFields.Add("CPPAYID");
                    break;
                case 19: //PRTCHKPAY1 - Row ID
					keyFields.Add("CPRWID");
                    break;
                case 20: //PRTCHKPAY2 - Row_Version
					keyFields.Add("CPRWVR");
                    break;
                default:
                    throw new NotImplementedException();
            }
			
			return keyFields;
        }
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A wrong record type or an unlisted column name means nothing is written.
            PRTCheckPay record = dataObject as PRTCheckPay;
			int decimals = 0;

            if (record != null)
            {
                switch (fieldName)
                {
                    case "CPEMPID":
                        record.Employee = (string)value;
                        break;
                   case "CPPEDT":
                        // DBNull maps to a null period end date. Elsewhere value must already be
                        // the exact boxed type, such as Int16 for CPCSEQ, or the cast throws.
                        if (value == DBNull.Value)
                        {
                            record.Period_End_Date = null;
                        }
                        else
                        {
                            record.Period_End_Date = (DateTime?)value;
                        }
                        break;
                    case "CPCSEQ":
                        record.Check_Sequence = (Int16)value;
                        break;
                    case "CPPAYID":
                        record.Pay_ID = (string)value;
                        break;
                    case "CPUNITS":
						// Units and Amount each fetch their own field definition, so Units may
						// round to, say, 3 places while Amount rounds to 2. Each value is passed
						// as a double to AcctgMath.Round.
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        record.Units = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CPAMT":
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        record.Amount = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CPACCT":
                        record.Liability_Account = (string)value;
                        break;
                    case "CPOSTMP":
                        record.Operator_Stamp = (string)value;
                        break;
                    case "CPDSTMP":
						// Replaces only the date part of DateTimeStamp and keeps its time of day.
						// CPTSTMP replaces only the time, so setting both in either order rebuilds
						// the full stamp to whole seconds.
						record.DateTimeStamp = new DateTime(((DateTime)value).Year, ((DateTime)value).Month, ((DateTime)value).Day, record.DateTimeStamp.Hour, record.DateTimeStamp.Minute, record.DateTimeStamp.Second);
                        break;
                    case "CPTSTMP":
						record.DateTimeStamp = new DateTime(record.DateTimeStamp.Year, record.DateTimeStamp.Month, record.DateTimeStamp.Day, ((DateTime)value).Hour, ((DateTime)value).Minute, ((DateTime)value).Second);
                        break;
                    case "CPRWID":
                        record.Row_ID = (string)value;
                        break;					
                    case "CPRWVR":
                        record.Row_Version = (string)value;
                        break;
                }//end switch
            }//end if
        }
        public object GetField(object dataObject, string fieldName)
        {
            // Returns null when the object is not a PRTCheckPay or the column is unknown.
            PRTCheckPay record = dataObject as PRTCheckPay;
            object returnfield = null;
			
            if (record != null)
            {
                switch (fieldName)
                {
                    case "CPEMPID":
                        returnfield = record.Employee;
                        break;
                    case "CPPEDT":							
						returnfield = record.Period_End_Date;
						break;
					case "CPCSEQ":
                        returnfield = record.Check_Sequence;
                        break;
                    case "CPPAYID":
                        returnfield = record.Pay_ID;
                        break;
                    case "CPUNITS":
                        returnfield = record.Units;
                        break;
                    case "CPAMT":
                        returnfield = record.Amount;
                        break;
                    case "CPACCT":
                        returnfield = record.Liability_Account;
                        break;
                    case "CPOSTMP":
                        returnfield = record.Operator_Stamp;
                        break;
					case "CPDSTMP":
						// CPDSTMP and CPTSTMP each hand back the complete DateTimeStamp, not just
						// their own half.
						returnfield = record.DateTimeStamp;
						break;
					case "CPTSTMP":
						returnfield = record.DateTimeStamp;
						break;
                    case "CPRWID":
                        returnfield = record.Row_ID;
                        break;					
                    case "CPRWVR":
                        returnfield = record.Row_Version;
                        break;
                }//end switch
			}//end if

			return returnfield;
        }
        public string GetFieldMapping(string propertyName)
        {
            // Null throws ArgumentNullException. A property without a column, such as
            // DateTimeStamp, returns null.
            if (propertyName == null) throw new ArgumentNullException("propertyName");

            string fieldName = null;
			FieldMappings.TryGetValue(propertyName, out fieldName);

            return fieldName;
        }
    }
}
