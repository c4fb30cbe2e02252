/*
 * Moves values between a PRMEmployeeFringe entity and a record whose columns carry short codes,
 * through the IEnhancedDataMapper interface. GetFields lists the columns and GetKeyFields lists
 * the columns of each key. SetField and GetField then copy one column at a time, switching on the
 * column code. On write, numeric amounts are rounded using the decimal places of a FieldDef found
 * through a delegate given to the constructor. Two columns share the entity's single
 * DateTimeStamp, one holding its date part and the other its time part.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PRMEmployeeFringeDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Looked up by property name, such as "Amount", to get the FieldDef whose
        /// NumericDecimalPlaces sets the rounding. It is called only from the numeric cases of
        /// SetField.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Property name to column code, with 28 entries. The date and time stamp columns have no
        /// entry, so GetFieldMapping returns null for them.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Employee", "EFEMPID"},
            {"Fringe_ID", "EFFRGID"},
            {"Calc_Method", "EFCALC"},
            {"Amount", "EFAMT"},
            {"Formula", "EFFID"},
            {"Automatic", "EFAUTO"},
            {"Frequency", "EFFREQ"},
            {"Limit", "EFLIMIT"},
            {"Period", "EFPER"},
            {"Prior_Year_Fringe", "EFPYFRG"},
            {"YTD_Fringe", "EFYFRG"},
            {"Prior_Qtr_Fringe", "EFPQFRG"},
            {"QTD_Fringe", "EFQFRG"},
            {"Prior_Month_Fringe", "EFPMFRG"},
            {"MTD_Fringe", "EFMFRG"},
            {"Transfer_Fringe", "EFTFRG"},
            {"Prior_Year_Basis", "EFPYBAS"},
            {"YTD_Basis", "EFYBAS"},
            {"Prior_Qtr_Basis", "EFPQBAS"},
            {"QTD_Basis", "EFQBAS"},
            {"Prior_Month_Basis", "EFPMBAS"},
            {"MTD_Basis", "EFMBAS"},
            {"Transfer_Basis", "EFTBAS"},
            {"Fund_ID", "EFFNDID"},
            {"Fund_Member_ID", "EFMEMBR"},
            {"Operator_Stamp", "EFOSTMP"},
            {"Row_ID", "EFRWID"},
            {"Row_Version", "EFRWVR"}
        };

        /// <summary>
        /// The exact inverse of FieldMappings. SetField uses it to turn a column code back into the
        /// property name the delegate expects, e.g. "EFAMT" becomes "Amount".
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"EFEMPID", "Employee"},
            {"EFFRGID", "Fringe_ID"},
            {"EFCALC", "Calc_Method"},
            {"EFAMT", "Amount"},
            {"EFFID", "Formula"},
            {"EFAUTO", "Automatic"},
            {"EFFREQ", "Frequency"},
            {"EFLIMIT", "Limit"},
            {"EFPER", "Period"},
            {"EFPYFRG", "Prior_Year_Fringe"},
            {"EFYFRG", "YTD_Fringe"},
            {"EFPQFRG", "Prior_Qtr_Fringe"},
            {"EFQFRG", "QTD_Fringe"},
            {"EFPMFRG", "Prior_Month_Fringe"},
            {"EFMFRG", "MTD_Fringe"},
            {"EFTFRG", "Transfer_Fringe"},
            {"EFPYBAS", "Prior_Year_Basis"},
            {"EFYBAS", "YTD_Basis"},
            {"EFPQBAS", "Prior_Qtr_Basis"},
            {"EFQBAS", "QTD_Basis"},
            {"EFPMBAS", "Prior_Month_Basis"},
            {"EFMBAS", "MTD_Basis"},
            {"EFTBAS", "Transfer_Basis"},
            {"EFFNDID", "Fund_ID"},
            {"EFMEMBR", "Fund_Member_ID"},
            {"EFOSTMP", "Operator_Stamp"},
            {"EFRWID", "Row_ID"},
            {"EFRWVR", "Row_Version"}
        };
		#region Constructor

        /// <summary>
        /// The delegate is stored without a check. Its first use is the first SetField call on a
        /// numeric column.
        /// </summary>
        public PRMEmployeeFringeDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        #endregion

		#region Load Methods

		/// <summary>
		/// Forwards the call only when the object implements INotifyLoadData. Any other object,
		/// including null, is ignored.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
		    var notifyObj = dataObject as INotifyLoadData;
			if (notifyObj != null) 
				notifyObj.BeginLoadData();
		}

		/// <summary>
		/// Mirrors BeginLoadData: the call is forwarded only to INotifyLoadData implementers.
		/// </summary>
		public void EndLoadData(object dataObject)
		{
		    var notifyObj = dataObject as INotifyLoadData;
			if (notifyObj != null) 
				notifyObj.EndLoadData();
		}
		#endregion

		#region Set and Get methods

		/// <summary>
		/// Returns a new list on each call, so callers may change it freely. Its 30 codes are the
		/// 28 mapped columns plus EFDSTMP and EFTSTMP, which SetField and GetField handle directly
		/// against DateTimeStamp.
		/// </summary>
		public IEnumerable<String> GetFields()
		{
			return new List<string>(new[]
			{
"EFEMPID", 
"EFFRGID", 
"EFCALC", 
"EFAMT", 
"EFFID", 
"EFAUTO", 
"EFFREQ", 
"EFLIMIT", 
"EFPER", 
"EFPYFRG", 
"EFYFRG", 
"EFPQFRG", 
"EFQFRG", 
"EFPMFRG", 
"EFMFRG", 
"EFTFRG", 
"EFPYBAS", 
"EFYBAS", 
"EFPQBAS", 
"EFQBAS", 
"EFPMBAS", 
"EFMBAS", 
"EFTBAS", 
"EFFNDID", 
"EFMEMBR", 
"EFOSTMP", 
"EFDSTMP", 
"EFTSTMP", 
"EFRWID", 
"EFRWVR", 
			});
		}
		
		/// <summary>
		/// Key 0 is the composite of employee and fringe ID, in that order. Keys 20 and 21 are
		/// single-column keys on row ID and row version. Any other number throws
		/// NotImplementedException instead of returning an empty list.
		/// </summary>
		public IEnumerable<String> GetKeyFields(int keyNum)
		{
			var keyFields = new List<String>();
			switch (keyNum)
			{
				case 0:
keyFields.Add("EFEMPID");
keyFields.Add("EFFRGID");
					break;
				case 20: // RowID key
keyFields.Add("EFRWID");
					break;
				case 21: // RowVersion key
keyFields.Add("EFRWVR");
					break;
				default:
					throw new NotImplementedException();
			}
			return keyFields;
		}

		public void SetField(Object dataObject, String fieldName, Object value)
		{
		    // A null or wrongly typed object makes the call a silent no-op, and so does a column
		    // code not listed in the switch.
		    var po = dataObject as PRMEmployeeFringe;
			int precision;
			if (po == null)
			    return;
			switch (fieldName)
			{
				case "EFEMPID":
					po.Employee = (String)value;
					break;
				case "EFFRGID":
					po.Fringe_ID = (String)value;
					break;
				case "EFCALC":
					// The casts are unboxing conversions, so the boxed value must be exactly the
					// target type. A boxed Int32 here throws InvalidCastException, and null throws
					// NullReferenceException. String casts accept null.
					po.Calc_Method = (Int16)value;
					break;
				case "EFAMT":
					// Precision comes from the FieldDef of the mapped property. With
					// NumericDecimalPlaces of 2, the incoming double is passed to AcctgMath.Round
					// with 2 before it is stored. Every Double column below repeats this lookup,
					// so each one can have its own precision.
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.Amount = AcctgMath.Round((Double)value, precision);
					break;
				case "EFFID":
					po.Formula = (String)value;
					break;
				case "EFAUTO":
					po.Automatic = (Boolean)value;
					break;
				case "EFFREQ":
					po.Frequency = (Int16)value;
					break;
				case "EFLIMIT":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.Limit = AcctgMath.Round((Double)value, precision);
					break;
				case "EFPER":
					po.Period = (Int16)value;
					break;
				case "EFPYFRG":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.Prior_Year_Fringe = AcctgMath.Round((Double)value, precision);
					break;
				case "EFYFRG":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.YTD_Fringe = AcctgMath.Round((Double)value, precision);
					break;
				case "EFPQFRG":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.Prior_Qtr_Fringe = AcctgMath.Round((Double)value, precision);
					break;
				case "EFQFRG":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.QTD_Fringe = AcctgMath.Round((Double)value, precision);
					break;
				case "EFPMFRG":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.Prior_Month_Fringe = AcctgMath.Round((Double)value, precision);
					break;
				case "EFMFRG":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.MTD_Fringe = AcctgMath.Round((Double)value, precision);
					break;
				case "EFTFRG":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.Transfer_Fringe = AcctgMath.Round((Double)value, precision);
					break;
				case "EFPYBAS":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.Prior_Year_Basis = AcctgMath.Round((Double)value, precision);
					break;
				case "EFYBAS":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.YTD_Basis = AcctgMath.Round((Double)value, precision);
					break;
				case "EFPQBAS":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.Prior_Qtr_Basis = AcctgMath.Round((Double)value, precision);
					break;
				case "EFQBAS":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.QTD_Basis = AcctgMath.Round((Double)value, precision);
					break;
				case "EFPMBAS":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.Prior_Month_Basis = AcctgMath.Round((Double)value, precision);
					break;
				case "EFMBAS":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.MTD_Basis = AcctgMath.Round((Double)value, precision);
					break;
				case "EFTBAS":
					precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					po.Transfer_Basis = AcctgMath.Round((Double)value, precision);
					break;
				case "EFFNDID":
					po.Fund_ID = (String)value;
					break;
				case "EFMEMBR":
					po.Fund_Member_ID = (String)value;
					break;
				case "EFOSTMP":
					po.Operator_Stamp = (String)value;
					break;
				case "EFDSTMP":
				    // Only the year, month and day of the value are kept; the hour, minute and
				    // second already in DateTimeStamp are preserved. With EFTSTMP doing the
				    // reverse, the two columns can be set in either order and still combine into
				    // one timestamp.
				    var dateOnly = (DateTime)value;
                    // The constructor used here has no millisecond or Kind argument, so any
                    // milliseconds are dropped and Kind becomes Unspecified.
                    po.DateTimeStamp = new DateTime(dateOnly.Year, dateOnly.Month, dateOnly.Day,
				        po.DateTimeStamp.Hour, po.DateTimeStamp.Minute, po.DateTimeStamp.Second);
					break;
				case "EFTSTMP":
				    // The time of day is taken from the value and the date already in
				    // DateTimeStamp is kept. Setting EFDSTMP to some date and EFTSTMP to 14:30:05
				    // yields that date at 14:30:05, whichever is applied first.
				    var timeOnly = (DateTime) value;
				    po.DateTimeStamp = new DateTime(po.DateTimeStamp.Year, po.DateTimeStamp.Month, po.DateTimeStamp.Day,
				        timeOnly.Hour, timeOnly.Minute, timeOnly.Second);
					break;
				case "EFRWID":
		            po.Row_ID = (string) value;
					break;
				case "EFRWVR":
					po.Row_Version = (String)value;
					break;
			}
		}

		public Object GetField(Object dataObject, String fieldName)
		{
			// A null or wrongly typed object returns null, as does an unknown column code, since
			// retVal starts as null. Value-type properties come back boxed, e.g. Calc_Method as a
			// boxed Int16.
			var po = dataObject as PRMEmployeeFringe;
			if (po == null)
			    return null;
			Object retVal = null;
			switch (fieldName)
			{
				case "EFEMPID":
					retVal = po.Employee;
					break;
				case "EFFRGID":
					retVal = po.Fringe_ID;
					break;
				case "EFCALC":
					retVal = po.Calc_Method;
					break;
				case "EFAMT":
					retVal = po.Amount;
					break;
				case "EFFID":
					retVal = po.Formula;
					break;
				case "EFAUTO":
					retVal = po.Automatic;
					break;
				case "EFFREQ":
					retVal = po.Frequency;
					break;
				case "EFLIMIT":
					retVal = po.Limit;
					break;
				case "EFPER":
					retVal = po.Period;
					break;
				case "EFPYFRG":
					retVal = po.Prior_Year_Fringe;
					break;
				case "EFYFRG":
					retVal = po.YTD_Fringe;
					break;
				case "EFPQFRG":
					retVal = po.Prior_Qtr_Fringe;
					break;
				case "EFQFRG":
					retVal = po.QTD_Fringe;
					break;
				case "EFPMFRG":
					retVal = po.Prior_Month_Fringe;
					break;
				case "EFMFRG":
					retVal = po.MTD_Fringe;
					break;
				case "EFTFRG":
					retVal = po.Transfer_Fringe;
					break;
				case "EFPYBAS":
					retVal = po.Prior_Year_Basis;
					break;
				case "EFYBAS":
					retVal = po.YTD_Basis;
					break;
				case "EFPQBAS":
					retVal = po.Prior_Qtr_Basis;
					break;
				case "EFQBAS":
					retVal = po.QTD_Basis;
					break;
				case "EFPMBAS":
					retVal = po.Prior_Month_Basis;
					break;
				case "EFMBAS":
					retVal = po.MTD_Basis;
					break;
				case "EFTBAS":
					retVal = po.Transfer_Basis;
					break;
				case "EFFNDID":
					retVal = po.Fund_ID;
					break;
				case "EFMEMBR":
					retVal = po.Fund_Member_ID;
					break;
				case "EFOSTMP":
					retVal = po.Operator_Stamp;
					break;
				case "EFDSTMP":
					// Both stamp columns return the whole DateTimeStamp unchanged. Taking the date
					// or time part is left to the caller.
					retVal = po.DateTimeStamp;
					break;
				case "EFTSTMP":
					retVal = po.DateTimeStamp;
					break;
				case "EFRWID":
					retVal = po.Row_ID;
					break;
				case "EFRWVR":
					retVal = po.Row_Version;
					break;
			}
			return retVal;
		}

		public string GetFieldMapping(string propertyName)
		{
		    // A null name would make the dictionary lookup throw. Checking first reports the
		    // parameter name instead.
		    if (propertyName == null)
		        throw new ArgumentNullException("propertyName");
		    string fieldname;
			// The result of TryGetValue is ignored. On a miss it sets fieldname to null, so an
			// unknown property name, including "DateTimeStamp", returns null rather than throwing.
			FieldMappings.TryGetValue(propertyName, out fieldname);
			return fieldname;
		}
		#endregion
    }
}
