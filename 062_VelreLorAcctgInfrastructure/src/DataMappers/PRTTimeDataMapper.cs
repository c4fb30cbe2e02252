/*
 * Moves values between PRTTime entities and named data-table columns by switching on the column
 * name to read or write the matching property. Two dictionaries translate between entity property
 * names and column names in both directions. GetFields lists the columns the mapper handles, and
 * GetKeyFields lists the columns of each supported index. When a column is written, the
 * field-definition delegate is consulted only for money and quantity columns, so the stored value
 * is rounded to that field's decimal places. Callers may bracket a run of SetField calls with
 * BeginLoadData and EndLoadData, which are passed on to the entity only when it implements
 * INotifyLoadData.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using VelreLor.AccountingCore;
    using System.Collections.Generic;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    using VelreLor.AccountingCore.Entities;


	/// <summary>
	/// Holds no state besides the delegate and the two lookup tables, so one instance can serve any
	/// number of PRTTime entities; each instance builds its own copies of the dictionaries.
	/// </summary>
	public class PRTTimeDataMapper : IEnhancedDataMapper
	{

		/// <summary>
		/// Called with an entity property name, not a column name, and expected to return the
		/// definition whose NumericDecimalPlaces drives rounding in SetField.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		public PRTTimeDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
			// Not checked for null; a null delegate only surfaces as a NullReferenceException when
			// SetField first handles one of the six rounded numeric columns.
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		#region Column Mappings
		/// <summary>
		/// Keys are entity property names and values are column names. Lookups use the default
		/// case-sensitive string comparer, so "employee" does not match "Employee". The table is a
		/// public, writable field, so entries added or removed at runtime change what
		/// GetFieldMapping returns.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
			{"Employee", "TEMPID"},
			{"Period_End_Date", "TPEDT"},
			{"Check_Sequence", "TCSEQ"},
			{"Run_Number", "TRUN"},
			{"Sequence", "TSEQ"},
			{"Job", "TJOB"},
			{"Extra", "TEXTRA"},
			{"JC_Cost_Code", "TPHASE"},
			{"JC_Category", "TCAT"},
			{"Equipment", "TEQUIP"},
			{"EQ_Cost_Code", "TCCODE"},
			{"Union_ID", "TUNION"},
			{"Union_Local", "TLOCAL"},
			{"Union_Class", "TCLASS"},
			{"WC_Code", "TWCCD"},
			{"WC_State", "TWCST"},
			{"Department", "TDEPT"},
			{"Not_Used", "TPROP"},
			{"Misc_1", "TMISC1"},
			{"Misc_2", "TMISC2"},
			{"Expense_Account", "TACCT"},
			{"Not_Used_1", "TWORK1"},
			{"State", "TWORK2"},
			{"Local", "TWORK3"},
			{"Date", "TDATE"},
			{"Pay_ID", "TPAYID"},
			{"Description", "TDESC"},
			{"Start", "TSTIME"},
			{"End", "TETIME"},
			{"Shift", "TSHIFT"},
			{"Units", "TUNITS"},
			{"Rate", "TRATE"},
			{"Amount", "TAMT"},
			{"Employer_Taxes", "TTAXE"},
			{"Fringes", "TFRG"},
			{"Cash_Fringes", "TCFRG"},
			{"Pay_Type", "TTYPE"},
			{"Certified", "TCERT"},
			{"Certified_Class", "TCCLASS"},
			{"Accounting_Date", "TACCTDT"},
			{"JC_Update_Flag", "TJCUP"},
			{"GL_Update_Flag", "TGLUP"},
			{"EQ_Update_Flag", "TEQUP"},
			{"BL_Update_Flag", "TBLUP"},
			{"WIP_ID", "TWIPID"},
			{"Appl_of_Origin", "TAPPL"},
			{"Source", "TSORCE"},
			{"Batch", "TBATCH"},
			{"SM_Work_Order", "TWRKORD"},
			{"SM_Time_Tran_ID", "TSMTTID"},
			{"App_of_Origin_Batch", "TOBATCH"},
			{"Operator_Stamp", "TOSTMP"},
			{"Auto_Revenue_Code_Sequence", "TTSEQ"},
			{"Replaced__Do_Not_Display", "TREPL"},
			{"Row_ID", "TRWID"},
			{"Row_Version", "TRWVR"},
		};
		#endregion Column Mappings

		#region Reverse Column Mappings
		/// <summary>
		/// Inverse of FieldMappings, pairing each column name with its property name. SetField uses
		/// it to turn a column such as TAMT into "Amount" before asking the field-definition
		/// delegate, so a rounded numeric column missing here would make SetField throw
		/// KeyNotFoundException.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
		{
			{"TEMPID", "Employee"},
			{"TPEDT", "Period_End_Date"},
			{"TCSEQ", "Check_Sequence"},
			{"TRUN", "Run_Number"},
			{"TSEQ", "Sequence"},
			{"TJOB", "Job"},
			{"TEXTRA", "Extra"},
			{"TPHASE", "JC_Cost_Code"},
			{"TCAT", "JC_Category"},
			{"TEQUIP", "Equipment"},
			{"TCCODE", "EQ_Cost_Code"},
			{"TUNION", "Union_ID"},
			{"TLOCAL", "Union_Local"},
			{"TCLASS", "Union_Class"},
			{"TWCCD", "WC_Code"},
			{"TWCST", "WC_State"},
			{"TDEPT", "Department"},
			{"TPROP", "Not_Used"},
			{"TMISC1", "Misc_1"},
			{"TMISC2", "Misc_2"},
			{"TACCT", "Expense_Account"},
			{"TWORK1", "Not_Used_1"},
			{"TWORK2", "State"},
			{"TWORK3", "Local"},
			{"TDATE", "Date"},
			{"TPAYID", "Pay_ID"},
			{"TDESC", "Description"},
			{"TSTIME", "Start"},
			{"TETIME", "End"},
			{"TSHIFT", "Shift"},
			{"TUNITS", "Units"},
			{"TRATE", "Rate"},
			{"TAMT", "Amount"},
			{"TTAXE", "Employer_Taxes"},
			{"TFRG", "Fringes"},
			{"TCFRG", "Cash_Fringes"},
			{"TTYPE", "Pay_Type"},
			{"TCERT", "Certified"},
			{"TCCLASS", "Certified_Class"},
			{"TACCTDT", "Accounting_Date"},
			{"TJCUP", "JC_Update_Flag"},
			{"TGLUP", "GL_Update_Flag"},
			{"TEQUP", "EQ_Update_Flag"},
			{"TBLUP", "BL_Update_Flag"},
			{"TWIPID", "WIP_ID"},
			{"TAPPL", "Appl_of_Origin"},
			{"TSORCE", "Source"},
			{"TBATCH", "Batch"},
			{"TWRKORD", "SM_Work_Order"},
			{"TSMTTID", "SM_Time_Tran_ID"},
			{"TOBATCH", "App_of_Origin_Batch"},
			{"TOSTMP", "Operator_Stamp"},
			{"TTSEQ", "Auto_Revenue_Code_Sequence"},
			{"TREPL", "Replaced__Do_Not_Display"},
			{"TRWID", "Row_ID"},
			{"TRWVR", "Row_Version"},
		};
		#endregion Reverse Column Mappings

		#region GetOperations

		/// <summary>
		/// Builds a new list in a fixed order on each call. It has two more entries than the
		/// mapping tables, TDSTMP and TTSTMP, which have no property of their own; SetField and
		/// GetField serve both from DateTimeStamp.
		/// </summary>
		public IEnumerable<string> GetFields()
        {
			return new List<string>() 
			{
				"TEMPID",
				"TPEDT",
				"TCSEQ",
				"TRUN",
				"TSEQ",
				"TJOB",
				"TEXTRA",
				"TPHASE",
				"TCAT",
				"TEQUIP",
				"TCCODE",
				"TUNION",
				"TLOCAL",
				"TCLASS",
				"TWCCD",
				"TWCST",
				"TDEPT",
				"TPROP",
				"TMISC1",
				"TMISC2",
				"TACCT",
				"TWORK1",
				"TWORK2",
				"TWORK3",
				"TDATE",
				"TPAYID",
				"TDESC",
				"TSTIME",
				"TETIME",
				"TSHIFT",
				"TUNITS",
				"TRATE",
				"TAMT",
				"TTAXE",
				"TFRG",
				"TCFRG",
				"TTYPE",
				"TCERT",
				"TCCLASS",
				"TACCTDT",
				"TJCUP",
				"TGLUP",
				"TEQUP",
				"TBLUP",
				"TWIPID",
				"TAPPL",
				"TSORCE",
				"TBATCH",
				"TWRKORD",
				"TSMTTID",
				"TOBATCH",
				"TOSTMP",
				"TDSTMP",
				"TTSTMP",
				"TTSEQ",
				"TREPL",
				"TRWID",
				"TRWVR",
			};
		}

		#endregion
		/// <summary>
		/// If dataObject does not implement INotifyLoadData, including when it is null, the call
		/// does nothing.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
			{
				notifyLoadData.BeginLoadData();
			}
		}

		/// <summary>
		/// Same pass-through and same no-op rule as BeginLoadData.
		/// </summary>
		public void EndLoadData(object dataObject)
		{
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
			{
				notifyLoadData.EndLoadData();
			}
		}

		/// <summary>
		/// Returns the columns of a numbered index in the order they are added. Only numbers 0, 3,
		/// 6, 12, 15 and 16 are known; any other number, such as 1, throws NotImplementedException
		/// rather than returning an empty list.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var keyFields = new List<string>();

			switch (keyNum)
			{
				case 0:	// Primary Index
					// Five columns with the employee first; key 3 below consists of just the last
					// two of them, TRUN and TSEQ.
					keyFields.Add("TEMPID");
					keyFields.Add("TPEDT");
					keyFields.Add("TCSEQ");
					keyFields.Add("TRUN");
					keyFields.Add("TSEQ");
					break;
				case 3:	// Key 3
					keyFields.Add("TRUN");
					keyFields.Add("TSEQ");
					break;
				case 6:	// Key 6
					keyFields.Add("TUNION");
					keyFields.Add("TLOCAL");
					keyFields.Add("TCLASS");
					keyFields.Add("TEMPID");
					keyFields.Add("TPAYID");
					break;
				case 12:	// Key 12
					keyFields.Add("TJOB");
					keyFields.Add("TEXTRA");
					keyFields.Add("TPHASE");
					keyFields.Add("TCAT");
					break;
				case 15:	// Key 15
					// Keys 15 and 16 each consist of a single column.
					keyFields.Add("TRWID");
					break;
				case 16:	// Key 16
					keyFields.Add("TRWVR");
					break;
				default:
					throw new NotImplementedException();
			}

			return keyFields;
		}

		/// <summary>
		/// Unboxes value straight to the property's type, so a boxed value must have exactly that
		/// type. An int passed for TCSEQ, which expects short, throws InvalidCastException, and so
		/// does a DBNull for any column other than the four date columns. A dataObject that is not
		/// a PRTTime, or a column name with no case, is ignored without error.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			PRTTime entity = dataObject as PRTTime;
			// Set afresh on each call and filled in only by the six rounded numeric cases.
			int numericDecimalPlaces = 0;
			if (entity == null) return;

			switch (fieldName)
			{
				case "TEMPID":
					entity.Employee = (string)value;
					break;
				case "TPEDT":
					// DBNull becomes a null date; any other value must be a boxed DateTime.
					entity.Period_End_Date = value is DBNull ? null : (DateTime?)value;
					break;
				case "TCSEQ":
					entity.Check_Sequence = (short)value;
					break;
				case "TRUN":
					entity.Run_Number = (uint)value;
					break;
				case "TSEQ":
					entity.Sequence = (uint)value;
					break;
				case "TJOB":
					entity.Job = (string)value;
					break;
				case "TEXTRA":
					entity.Extra = (string)value;
					break;
				case "TPHASE":
					entity.JC_Cost_Code = (string)value;
					break;
				case "TCAT":
					entity.JC_Category = (string)value;
					break;
				case "TEQUIP":
					entity.Equipment = (string)value;
					break;
				case "TCCODE":
					entity.EQ_Cost_Code = (string)value;
					break;
				case "TUNION":
					entity.Union_ID = (string)value;
					break;
				case "TLOCAL":
					entity.Union_Local = (string)value;
					break;
				case "TCLASS":
					entity.Union_Class = (string)value;
					break;
				case "TWCCD":
					entity.WC_Code = (string)value;
					break;
				case "TWCST":
					entity.WC_State = (string)value;
					break;
				case "TDEPT":
					entity.Department = (string)value;
					break;
				case "TPROP":
					entity.Not_Used = (string)value;
					break;
				case "TMISC1":
					entity.Misc_1 = (string)value;
					break;
				case "TMISC2":
					entity.Misc_2 = (string)value;
					break;
				case "TACCT":
					entity.Expense_Account = (string)value;
					break;
				case "TWORK1":
					entity.Not_Used_1 = (string)value;
					break;
				case "TWORK2":
					entity.State = (string)value;
					break;
				case "TWORK3":
					entity.Local = (string)value;
					break;
				case "TDATE":
					entity.Date = value is DBNull ? null : (DateTime?)value;
					break;
				case "TPAYID":
					entity.Pay_ID = (string)value;
					break;
				case "TDESC":
					entity.Description = (string)value;
					break;
				case "TSTIME":
					entity.Start = value is DBNull ? null : (DateTime?)value;
					break;
				case "TETIME":
					entity.End = value is DBNull ? null : (DateTime?)value;
					break;
				case "TSHIFT":
					entity.Shift = (string)value;
					break;
				case "TUNITS":
					// Looks up the field definition by property name ("Units") through
					// ReverseFieldMappings and rounds the double to its decimal places, so with
					// NumericDecimalPlaces of 2 an incoming 7.5049 is stored as 7.50. The same
					// lookup and rounding repeat for TRATE, TAMT, TTAXE, TFRG and TCFRG.
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					entity.Units = AcctgMath.Round((double)value, numericDecimalPlaces);
					break;
				case "TRATE":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					entity.Rate = AcctgMath.Round((double)value, numericDecimalPlaces);
					break;
				case "TAMT":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					entity.Amount = AcctgMath.Round((double)value, numericDecimalPlaces);
					break;
				case "TTAXE":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					entity.Employer_Taxes = AcctgMath.Round((double)value, numericDecimalPlaces);
					break;
				case "TFRG":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					entity.Fringes = AcctgMath.Round((double)value, numericDecimalPlaces);
					break;
				case "TCFRG":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					entity.Cash_Fringes = AcctgMath.Round((double)value, numericDecimalPlaces);
					break;
				case "TTYPE":
					entity.Pay_Type = (short)value;
					break;
				case "TCERT":
					entity.Certified = (bool)value;
					break;
				case "TCCLASS":
					entity.Certified_Class = (string)value;
					break;
				case "TACCTDT":
					entity.Accounting_Date = value is DBNull ? null : (DateTime?)value;
					break;
				case "TJCUP":
					entity.JC_Update_Flag = (bool)value;
					break;
				case "TGLUP":
					entity.GL_Update_Flag = (bool)value;
					break;
				case "TEQUP":
					entity.EQ_Update_Flag = (bool)value;
					break;
				case "TBLUP":
					entity.BL_Update_Flag = (bool)value;
					break;
				case "TWIPID":
					entity.WIP_ID = (uint)value;
					break;
				case "TAPPL":
					entity.Appl_of_Origin = (string)value;
					break;
				case "TSORCE":
					entity.Source = (short)value;
					break;
				case "TBATCH":
					entity.Batch = (string)value;
					break;
				case "TWRKORD":
					// SM_Work_Order, SM_Time_Tran_ID and Auto_Revenue_Code_Sequence are taken as
					// doubles with no rounding, unlike the amount columns above.
					entity.SM_Work_Order = (double)value;
					break;
				case "TSMTTID":
					entity.SM_Time_Tran_ID = (double)value;
					break;
				case "TOBATCH":
					entity.App_of_Origin_Batch = (string)value;
					break;
				case "TOSTMP":
					entity.Operator_Stamp = (string)value;
					break;
				case "TDSTMP":
					// TDSTMP replaces only the date part of DateTimeStamp and keeps its current
					// hour, minute and second; TTSTMP does the reverse. Because each keeps the
					// other's half, the two can be set in either order and still end up combined:
					// a date value of day D followed by a time value of 14:05:30 leaves
					// DateTimeStamp at day D, 14:05:30. Milliseconds are dropped and the Kind
					// becomes Unspecified, because the new DateTime is built from whole seconds
					// only.
					DateTime preTDSTMPValue = (DateTime)value;
					entity.DateTimeStamp = new DateTime(preTDSTMPValue.Year, preTDSTMPValue.Month, preTDSTMPValue.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
					break;
				case "TTSTMP":
					DateTime preTTSTMPValue = (DateTime)value;
					// Keeps the existing date, so if TDSTMP has not been set yet, the date is
					// whatever DateTimeStamp already held.
					entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, preTTSTMPValue.Hour, preTTSTMPValue.Minute, preTTSTMPValue.Second);
					break;
				case "TTSEQ":
					entity.Auto_Revenue_Code_Sequence = (double)value;
					break;
				case "TREPL":
					entity.Replaced__Do_Not_Display = (bool)value;
					break;
				case "TRWID":
					entity.Row_ID = (string)value;
					break;
				case "TRWVR":
					entity.Row_Version = (string)value;
					break;
			}
		}

		/// <summary>
		/// Returns null when dataObject is not a PRTTime or the column name is unknown, so a null
		/// result alone does not show that the property was empty. Values come back boxed in the
		/// property's own type, and a nullable date with no value boxes to null, not DBNull.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			PRTTime entity = dataObject as PRTTime;
			object retVal = null;
			if (entity == null) return retVal;

			switch (fieldName)
			{
				case "TEMPID":
					retVal = entity.Employee;
					break;
				case "TPEDT":
					retVal = entity.Period_End_Date;
					break;
				case "TCSEQ":
					retVal = entity.Check_Sequence;
					break;
				case "TRUN":
					retVal = entity.Run_Number;
					break;
				case "TSEQ":
					retVal = entity.Sequence;
					break;
				case "TJOB":
					retVal = entity.Job;
					break;
				case "TEXTRA":
					retVal = entity.Extra;
					break;
				case "TPHASE":
					retVal = entity.JC_Cost_Code;
					break;
				case "TCAT":
					retVal = entity.JC_Category;
					break;
				case "TEQUIP":
					retVal = entity.Equipment;
					break;
				case "TCCODE":
					retVal = entity.EQ_Cost_Code;
					break;
				case "TUNION":
					retVal = entity.Union_ID;
					break;
				case "TLOCAL":
					retVal = entity.Union_Local;
					break;
				case "TCLASS":
					retVal = entity.Union_Class;
					break;
				case "TWCCD":
					retVal = entity.WC_Code;
					break;
				case "TWCST":
					retVal = entity.WC_State;
					break;
				case "TDEPT":
					retVal = entity.Department;
					break;
				case "TPROP":
					retVal = entity.Not_Used;
					break;
				case "TMISC1":
					retVal = entity.Misc_1;
					break;
				case "TMISC2":
					retVal = entity.Misc_2;
					break;
				case "TACCT":
					retVal = entity.Expense_Account;
					break;
				case "TWORK1":
					retVal = entity.Not_Used_1;
					break;
				case "TWORK2":
					retVal = entity.State;
					break;
				case "TWORK3":
					retVal = entity.Local;
					break;
				case "TDATE":
					retVal = entity.Date;
					break;
				case "TPAYID":
					retVal = entity.Pay_ID;
					break;
				case "TDESC":
					retVal = entity.Description;
					break;
				case "TSTIME":
					retVal = entity.Start;
					break;
				case "TETIME":
					retVal = entity.End;
					break;
				case "TSHIFT":
					retVal = entity.Shift;
					break;
				case "TUNITS":
					retVal = entity.Units;
					break;
				case "TRATE":
					retVal = entity.Rate;
					break;
				case "TAMT":
					retVal = entity.Amount;
					break;
				case "TTAXE":
					retVal = entity.Employer_Taxes;
					break;
				case "TFRG":
					retVal = entity.Fringes;
					break;
				case "TCFRG":
					retVal = entity.Cash_Fringes;
					break;
				case "TTYPE":
					retVal = entity.Pay_Type;
					break;
				case "TCERT":
					retVal = entity.Certified;
					break;
				case "TCCLASS":
					retVal = entity.Certified_Class;
					break;
				case "TACCTDT":
					retVal = entity.Accounting_Date;
					break;
				case "TJCUP":
					retVal = entity.JC_Update_Flag;
					break;
				case "TGLUP":
					retVal = entity.GL_Update_Flag;
					break;
				case "TEQUP":
					retVal = entity.EQ_Update_Flag;
					break;
				case "TBLUP":
					retVal = entity.BL_Update_Flag;
					break;
				case "TWIPID":
					retVal = entity.WIP_ID;
					break;
				case "TAPPL":
					retVal = entity.Appl_of_Origin;
					break;
				case "TSORCE":
					retVal = entity.Source;
					break;
				case "TBATCH":
					retVal = entity.Batch;
					break;
				case "TWRKORD":
					retVal = entity.SM_Work_Order;
					break;
				case "TSMTTID":
					retVal = entity.SM_Time_Tran_ID;
					break;
				case "TOBATCH":
					retVal = entity.App_of_Origin_Batch;
					break;
				case "TOSTMP":
					retVal = entity.Operator_Stamp;
					break;
				// Both stamp columns return the whole DateTimeStamp, date and time together, so a
				// caller that needs only one part must take it from the result.
				case "TDSTMP":
					retVal = entity.DateTimeStamp;
					break;
				case "TTSTMP":
					retVal = entity.DateTimeStamp;
					break;
				case "TTSEQ":
					retVal = entity.Auto_Revenue_Code_Sequence;
					break;
				case "TREPL":
					retVal = entity.Replaced__Do_Not_Display;
					break;
				case "TRWID":
					retVal = entity.Row_ID;
					break;
				case "TRWVR":
					retVal = entity.Row_Version;
					break;
				default:
					break;
			}
			return retVal;
		}
		#region Get User Defined Functions
		/// <summary>
		/// Get the dataset table field (header) based on the property name from the Field Mapping
		/// </summary>
		/// <param name="propertyName">Entity property name</param>
		/// <returns>Dataset Table Field (header)</returns>
		public string GetFieldMapping(string propertyName)
		{
			// An unknown property name is not an error: TryGetValue leaves datasetFieldName null,
			// and that null is returned.
			if (propertyName == null) throw new ArgumentNullException("propertyName");
			string datasetFieldName;
			FieldMappings.TryGetValue(propertyName, out datasetFieldName);
			return datasetFieldName;
		}

		#endregion
	}
}
