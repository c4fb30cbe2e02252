/*
 * Converts between JCMCategory objects and the database's field names for their data, in both
 * directions. Two dictionaries link each property name to its field name and back. GetFieldMapping
 * reads the first dictionary. SetField reads the second to find the property whose decimal
 * precision the constructor's delegate reports. All the value methods take database field names,
 * the same names GetFields and GetKeyFields list. SetField rounds numeric values to the reported
 * precision, turns DBNull into null for date fields, and builds DateTimeStamp from two fields, one
 * giving the date and one the time.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;


namespace VelreLor.AcctgInfrastructure.DataMappers {

	/// <summary>
	/// Data Mapper class used to map properties/fields of JCMCategory.
	/// </summary>
	public class JCMCategoryDataMapper : IEnhancedDataMapper {
		/// <summary>
		/// Returns the FieldDef for a property name as written in the DataDictionary. SetField
		/// calls it once for each numeric value it sets, passing the name found in
		/// ReverseFieldMappings, and reads only NumericDecimalPlaces from the result. It is
		/// assigned once, in the constructor, and never replaced.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		/// <summary>
		/// Dictionary containing mappings between the property name as defined in 
		/// the DataDictionary file and the corresponding database field name
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>() {
			{ "Job", "CJOB" },
			{ "Extra", "CEXTRA" },
			{ "Cost_Code", "CPHASE" },
			{ "Category", "CAT" },
			{ "Description", "CDESC" },
			{ "Status", "CSTATUS" },
			{ "Estimated_Start_Date", "CESTSD" },
			{ "Estimated_Completion_Date", "CESTCD" },
			{ "Revised_Start_Date", "CREVSD" },
			{ "Revised_Completion_Date", "CREVCD" },
			{ "Actual_Start_Date", "CACTSD" },
			{ "Actual_Completion_Date", "CACTCD" },
			{ "Last_Cost_Update", "CLCUPD" },
			{ "Accumulate_As", "CCTYPE" },
			{ "Cost_Unit_Description", "CUDESC" },
			{ "Cost_Account", "CCSTACC" },
			{ "Exempt_Status", "CTAXEX" },
			{ "Bought_Out", "CBTOUT" },
			{ "Original_Estimate", "COEST" },
			{ "Pending_Estimate_Changes", "CPESTC" },
			{ "Approved_Estimate_Changes", "CAESTC" },
			{ "Total_Estimate", "CTEST" },
			{ "Original_Estimate_Units", "COUEST" },
			{ "Pending_Est_Unit_Changes", "CPUESTC" },
			{ "Approved_Est_Unit_Changes", "CAUESTC" },
			{ "Total_Estimate_Units", "CTUEST" },
			{ "Original_Commitment", "COCOM" },
			{ "Pending_Commitment_Changes", "CPCOMC" },
			{ "Approved_Commitment_Changes", "CACOMC" },
			{ "Revised_Commitment", "CRVCOM" },
			{ "Commitment_Invoiced", "CCOMI" },
			{ "JTD_Cost", "CJTDC" },
			{ "YTD_Cost", "CYTDC" },
			{ "QTD_Cost", "CQTDC" },
			{ "MTD_Cost", "CMTDC" },
			{ "LM_Cost", "CLMC" },
			{ "NM_Cost", "CNMC" },
			{ "WTD_Cost", "CPTDC" },
			{ "LW_Cost", "CLPC" },
			{ "Tax_on_JTD_Cost", "CJTDCT" },
			{ "Tax_on_YTD_Cost", "CYTDCT" },
			{ "Tax_on_QTD_Cost", "CQTDCT" },
			{ "Tax_on_MTD_Cost", "CMTDCT" },
			{ "Tax_on_LM_Cost", "CLMCT" },
			{ "Tax_on_NM_Cost", "CNMCT" },
			{ "Tax_on_WTD_Cost", "CPTDCT" },
			{ "Tax_on_LW_Cost", "CLPCT" },
			{ "JTD_Units", "CJTDU" },
			{ "YTD_Units", "CYTDU" },
			{ "QTD_Units", "CQTDU" },
			{ "MTD_Units", "CMTDU" },
			{ "LM_Units", "CLMU" },
			{ "NM_Units", "CNMU" },
			{ "WTD_Units", "CPTDU" },
			{ "LW_Units", "CLPU" },
			{ "JTD_Dollars_Paid", "CJTDDP" },
			{ "YTD_Dollars_Paid", "CYTDDP" },
			{ "QTD_Dollars_Paid", "CQTDDP" },
			{ "MTD_Dollars_Paid", "CMTDDP" },
			{ "LM_Dollars_Paid", "CLMDP" },
			{ "NM_Dollars_Paid", "CNMDP" },
			{ "WTD_Dollars_Paid", "CPTDDP" },
			{ "LW_Dollars_Paid", "CLPDP" },
			{ "Tax_on_JTD_Dollars_Paid", "CJTDDPT" },
			{ "Tax_on_YTD_Dollars_Paid", "CYTDDPT" },
			{ "Tax_on_QTD_Dollars_Paid", "CQTDDPT" },
			{ "Tax_on_MTD_Dollars_Paid", "CMTDDPT" },
			{ "Tax_on_LM_Dollars_Paid", "CLMDPT" },
			{ "Tax_on_NM_Dollars_Paid", "CNMDPT" },
			{ "Tax_on_WTD_Dollars_Pd", "CPTDDPT" },
			{ "Tax_on_LW_Dollars_Paid", "CLPDPT" },
			{ "Percent_Complete", "CPCTCP" },
			{ "Date_Pct_Complete_Entered", "CDPCTCP" },
			{ "Previous_Percent_Complete", "CPPCTCP" },
			{ "Msc_Cat_Amt_1", "CFAMT1" },
			{ "Msc_Cat_Amt_2", "CFAMT2" },
			{ "Msc_Cat_Amt_3", "CFAMT3" },
			{ "Msc_Cat_Amt_4", "CFAMT4" },
			{ "Custom_Total_1_Total", "CFRMT1" },
			{ "Custom_Total_2_Total", "CFRMT2" },
			{ "Custom_Total_3_Total", "CFRMT3" },
			{ "Custom_Total_4_Total", "CFRMT4" },
			{ "Custom_Total_5_Total", "CFRMT5" },
			{ "Custom_Total_6_Total", "CFRMT6" },
			{ "Operator_Stamp", "COSTAMP" },
			{ "Row_ID", "CRWID" },
			{ "Row_Version", "CRWVR" },
		};

		/// <summary>
		/// Dictionary containing mappings between the database field name and the 
		/// corresponding property name as defined in the DataDictionary file
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>() {
			{ "CJOB", "Job" },
			{ "CEXTRA", "Extra" },
			{ "CPHASE", "Cost_Code" },
			{ "CAT", "Category" },
			{ "CDESC", "Description" },
			{ "CSTATUS", "Status" },
			{ "CESTSD", "Estimated_Start_Date" },
			{ "CESTCD", "Estimated_Completion_Date" },
			{ "CREVSD", "Revised_Start_Date" },
			{ "CREVCD", "Revised_Completion_Date" },
			{ "CACTSD", "Actual_Start_Date" },
			{ "CACTCD", "Actual_Completion_Date" },
			{ "CLCUPD", "Last_Cost_Update" },
			{ "CCTYPE", "Accumulate_As" },
			{ "CUDESC", "Cost_Unit_Description" },
			{ "CCSTACC", "Cost_Account" },
			{ "CTAXEX", "Exempt_Status" },
			{ "CBTOUT", "Bought_Out" },
			{ "COEST", "Original_Estimate" },
			{ "CPESTC", "Pending_Estimate_Changes" },
			{ "CAESTC", "Approved_Estimate_Changes" },
			{ "CTEST", "Total_Estimate" },
			{ "COUEST", "Original_Estimate_Units" },
			{ "CPUESTC", "Pending_Est_Unit_Changes" },
			{ "CAUESTC", "Approved_Est_Unit_Changes" },
			{ "CTUEST", "Total_Estimate_Units" },
			{ "COCOM", "Original_Commitment" },
			{ "CPCOMC", "Pending_Commitment_Changes" },
			{ "CACOMC", "Approved_Commitment_Changes" },
			{ "CRVCOM", "Revised_Commitment" },
			{ "CCOMI", "Commitment_Invoiced" },
			{ "CJTDC", "JTD_Cost" },
			{ "CYTDC", "YTD_Cost" },
			{ "CQTDC", "QTD_Cost" },
			{ "CMTDC", "MTD_Cost" },
			{ "CLMC", "LM_Cost" },
			{ "CNMC", "NM_Cost" },
			{ "CPTDC", "WTD_Cost" },
			{ "CLPC", "LW_Cost" },
			{ "CJTDCT", "Tax_on_JTD_Cost" },
			{ "CYTDCT", "Tax_on_YTD_Cost" },
			{ "CQTDCT", "Tax_on_QTD_Cost" },
			{ "CMTDCT", "Tax_on_MTD_Cost" },
			{ "CLMCT", "Tax_on_LM_Cost" },
			{ "CNMCT", "Tax_on_NM_Cost" },
			{ "CPTDCT", "Tax_on_WTD_Cost" },
			{ "CLPCT", "Tax_on_LW_Cost" },
			{ "CJTDU", "JTD_Units" },
			{ "CYTDU", "YTD_Units" },
			{ "CQTDU", "QTD_Units" },
			{ "CMTDU", "MTD_Units" },
			{ "CLMU", "LM_Units" },
			{ "CNMU", "NM_Units" },
			{ "CPTDU", "WTD_Units" },
			{ "CLPU", "LW_Units" },
			{ "CJTDDP", "JTD_Dollars_Paid" },
			{ "CYTDDP", "YTD_Dollars_Paid" },
			{ "CQTDDP", "QTD_Dollars_Paid" },
			{ "CMTDDP", "MTD_Dollars_Paid" },
			{ "CLMDP", "LM_Dollars_Paid" },
			{ "CNMDP", "NM_Dollars_Paid" },
			{ "CPTDDP", "WTD_Dollars_Paid" },
			{ "CLPDP", "LW_Dollars_Paid" },
			{ "CJTDDPT", "Tax_on_JTD_Dollars_Paid" },
			{ "CYTDDPT", "Tax_on_YTD_Dollars_Paid" },
			{ "CQTDDPT", "Tax_on_QTD_Dollars_Paid" },
			{ "CMTDDPT", "Tax_on_MTD_Dollars_Paid" },
			{ "CLMDPT", "Tax_on_LM_Dollars_Paid" },
			{ "CNMDPT", "Tax_on_NM_Dollars_Paid" },
			{ "CPTDDPT", "Tax_on_WTD_Dollars_Pd" },
			{ "CLPDPT", "Tax_on_LW_Dollars_Paid" },
			{ "CPCTCP", "Percent_Complete" },
			{ "CDPCTCP", "Date_Pct_Complete_Entered" },
			{ "CPPCTCP", "Previous_Percent_Complete" },
			{ "CFAMT1", "Msc_Cat_Amt_1" },
			{ "CFAMT2", "Msc_Cat_Amt_2" },
			{ "CFAMT3", "Msc_Cat_Amt_3" },
			{ "CFAMT4", "Msc_Cat_Amt_4" },
			{ "CFRMT1", "Custom_Total_1_Total" },
			{ "CFRMT2", "Custom_Total_2_Total" },
			{ "CFRMT3", "Custom_Total_3_Total" },
			{ "CFRMT4", "Custom_Total_4_Total" },
			{ "CFRMT5", "Custom_Total_5_Total" },
			{ "CFRMT6", "Custom_Total_6_Total" },
			{ "COSTAMP", "Operator_Stamp" },
			{ "CRWID", "Row_ID" },
			{ "CRWVR", "Row_Version" },
		};


		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="getFieldDefDelegate">
		/// Delegate used to get the field definition for a property name
		/// </param>
		public JCMCategoryDataMapper(Func<string, FieldDef> getFieldDefDelegate) {
			// The delegate is stored without a null check and is not called here. A null delegate
			// shows up only as a NullReferenceException on the first SetField call for a numeric
			// field. Text, date, flag and stamp fields still set normally.
			_getFieldDefDelegate = getFieldDefDelegate;
		}


		/// <summary>
		/// Used the called when bulk loading data from the database
		/// </summary>
		/// <param name="dataObject">
		/// Data object being bulk loaded
		/// </param>
		public void BeginLoadData(object dataObject) {
			// The parameter is typed as object, so the cast with as gives null for any type that
			// does not implement INotifyLoadData. Such objects are loaded with no notification at
			// all.
			INotifyLoadData obj = dataObject as INotifyLoadData;
			if (obj != null) {
				// EndLoadData makes the same type check, so for a given object the two calls
				// either both notify it or both do nothing.
				obj.BeginLoadData();
			}
		}

		/// <summary>
		/// Used the called when done with bulk loading data from the database
		/// </summary>
		/// <param name="dataObject">
		/// Data object that is done with bulk loading
		/// </param>
		public void EndLoadData(object dataObject) {
			INotifyLoadData obj = dataObject as INotifyLoadData;
			if (obj != null) {
				// As in BeginLoadData, an object without INotifyLoadData is skipped silently.
				// Nothing here checks that BeginLoadData was called first.
				obj.EndLoadData();
			}
		}

		/// <summary>
		/// Gets a collection containing the database field names for all of the fields 
		/// contained in JCMCategory
		/// </summary>
		/// <returns>IEnumerable, string</returns>
		public IEnumerable<string> GetFields() {
			// Each call builds a new list, so a caller can change the returned list without
			// affecting the mapper. The list holds every field-name value of FieldMappings in the
			// same order, plus CDSTAMP and CTSTAMP between COSTAMP and CRWID. Those two have no
			// entry in either dictionary, so GetFieldMapping never returns them and SetField
			// reaches them only through their own cases.
			return new List<string>() {
				"CJOB",
				"CEXTRA",
				"CPHASE",
				"CAT",
				"CDESC",
				"CSTATUS",
				"CESTSD",
				"CESTCD",
				"CREVSD",
				"CREVCD",
				"CACTSD",
				"CACTCD",
				"CLCUPD",
				"CCTYPE",
				"CUDESC",
				"CCSTACC",
				"CTAXEX",
				"CBTOUT",
				"COEST",
				"CPESTC",
				"CAESTC",
				"CTEST",
				"COUEST",
				"CPUESTC",
				"CAUESTC",
				"CTUEST",
				"COCOM",
				"CPCOMC",
				"CACOMC",
				"CRVCOM",
				"CCOMI",
				"CJTDC",
				"CYTDC",
				"CQTDC",
				"CMTDC",
				"CLMC",
				"CNMC",
				"CPTDC",
				"CLPC",
				"CJTDCT",
				"CYTDCT",
				"CQTDCT",
				"CMTDCT",
				"CLMCT",
				"CNMCT",
				"CPTDCT",
				"CLPCT",
				"CJTDU",
				"CYTDU",
				"CQTDU",
				"CMTDU",
				"CLMU",
				"CNMU",
				"CPTDU",
				"CLPU",
				"CJTDDP",
				"CYTDDP",
				"CQTDDP",
				"CMTDDP",
				"CLMDP",
				"CNMDP",
				"CPTDDP",
				"CLPDP",
				"CJTDDPT",
				"CYTDDPT",
				"CQTDDPT",
				"CMTDDPT",
				"CLMDPT",
				"CNMDPT",
				"CPTDDPT",
				"CLPDPT",
				"CPCTCP",
				"CDPCTCP",
				"CPPCTCP",
				"CFAMT1",
				"CFAMT2",
				"CFAMT3",
				"CFAMT4",
				"CFRMT1",
				"CFRMT2",
				"CFRMT3",
				"CFRMT4",
				"CFRMT5",
				"CFRMT6",
				"COSTAMP",
				"CDSTAMP",
				"CTSTAMP",
				"CRWID",
				"CRWVR",
			};
		}

		/// <summary>
		/// Returns a collection containing the database field names for all of the 
		/// fields that make up the key definition for the specified index number
		/// </summary>
		/// <param name="keyNum">
		/// Index number referenced by the caller
		/// </param>
		/// <returns>IEnumerable, string</returns>
		public IEnumerable<string> GetKeyFields(int keyNum) {
			// The list starts empty, but every case below either adds at least one field or
			// throws, so the method never returns an empty list.
			List<string> retVal = new List<string>();
			// Only index numbers 0, 15, 61 and 62 are handled. No case covers the numbers between
			// them.
			switch (keyNum) {
				// Key
				case 0: {
					// Index 0 orders the key as job, extra, cost code, category. The order of the
					// Add calls is the order of the returned fields, so swapping two lines changes
					// the key a caller builds.
					retVal.Add("CJOB");
					retVal.Add("CEXTRA");
					retVal.Add("CPHASE");
					retVal.Add("CAT");
					break;
				}
				// Cost_Code_Index
				case 15: {
					// Index 15 holds the same four fields as index 0, with CAT moved up to second
					// place. The two indexes differ only in the order of their fields.
					retVal.Add("CJOB");
					retVal.Add("CAT");
					retVal.Add("CEXTRA");
					retVal.Add("CPHASE");
					break;
				}
				// Row_ID_Index
				case 61: {
					// Index 61 has a single field, the row ID, which also appears in GetFields and
					// in both dictionaries as Row_ID.
					retVal.Add("CRWID");
					break;
				}
				// RowVerIndex
				case 62: {
					// Index 62 likewise uses the row version as its only field.
					retVal.Add("CRWVR");
					break;
				}
				// Any other index number, including negative ones, throws NotImplementedException
				// instead of returning an empty list. A caller that tries index numbers one by one
				// must catch it.
				default: {
					throw new NotImplementedException();
				}
			}
			return retVal;
		}

		/// <summary>
		/// Assigns a value to a field of the data object
		/// </summary>
		/// <param name="dataObject">
		/// Data object to which to assign the value
		/// </param>
		/// <param name="fieldName">
		/// The database field name
		/// </param>
		/// <param name="value">
		/// Value being set
		/// </param>
		public void SetField(object dataObject, string fieldName, object value) {
			// A dataObject that is not a JCMCategory, including null, gives null here and the
			// whole switch is skipped. The call then does nothing and reports nothing.
			JCMCategory obj = dataObject as JCMCategory;
			// This is set only inside the numeric cases, from the FieldDef of the property being
			// set. The starting value of 0 never reaches a rounding call, because each numeric
			// case overwrites it first.
			int numericDecimalPlaces = 0;
			if (obj != null) {
				// The switch matches the database field name exactly and case-sensitively, as a C#
				// string switch does. A property name such as Job matches no case and falls to the
				// default.
				switch (fieldName) {
					// Job
					case "CJOB": {
						// Text fields are cast straight to string. A null value sets null, but a
						// DBNull value throws InvalidCastException, since only the date fields
						// below test for DBNull.
						obj.Job = (string)value; 
						break;
					}
					// Extra
					case "CEXTRA": {
						obj.Extra = (string)value; 
						break;
					}
					// Cost_Code
					case "CPHASE": {
						obj.Cost_Code = (string)value; 
						break;
					}
					// Category
					case "CAT": {
						obj.Category = (string)value; 
						break;
					}
					// Description
					case "CDESC": {
						obj.Description = (string)value; 
						break;
					}
					// Status
					case "CSTATUS": {
						// Unboxing to short needs the value boxed as exactly a short. A boxed int
						// or long holding the same number throws InvalidCastException, and so does
						// DBNull.
						obj.Status = (short)value; 
						break;
					}
					// Estimated_Start_Date
					case "CESTSD": {
						// The date fields are the only ones that accept DBNull, storing null
						// instead. Any other value must be a boxed DateTime. The same pattern
						// repeats for each estimated, revised and actual date below.
						if (value is DBNull) {
							obj.Estimated_Start_Date = null;
						} else {
							obj.Estimated_Start_Date = (DateTime)value; 
						}
						break;
					}
					// Estimated_Completion_Date
					case "CESTCD": {
						if (value is DBNull) {
							obj.Estimated_Completion_Date = null;
						} else {
							obj.Estimated_Completion_Date = (DateTime)value; 
						}
						break;
					}
					// Revised_Start_Date
					case "CREVSD": {
						if (value is DBNull) {
							obj.Revised_Start_Date = null;
						} else {
							obj.Revised_Start_Date = (DateTime)value; 
						}
						break;
					}
					// Revised_Completion_Date
					case "CREVCD": {
						if (value is DBNull) {
							obj.Revised_Completion_Date = null;
						} else {
							obj.Revised_Completion_Date = (DateTime)value; 
						}
						break;
					}
					// Actual_Start_Date
					case "CACTSD": {
						if (value is DBNull) {
							obj.Actual_Start_Date = null;
						} else {
							obj.Actual_Start_Date = (DateTime)value; 
						}
						break;
					}
					// Actual_Completion_Date
					case "CACTCD": {
						if (value is DBNull) {
							obj.Actual_Completion_Date = null;
						} else {
							obj.Actual_Completion_Date = (DateTime)value; 
						}
						break;
					}
					// Last_Cost_Update
					case "CLCUPD": {
						// Last_Cost_Update follows the same rule: DBNull clears it, and a DateTime
						// sets it unchanged, with its time part kept.
						if (value is DBNull) {
							obj.Last_Cost_Update = null;
						} else {
							obj.Last_Cost_Update = (DateTime)value; 
						}
						break;
					}
					// Accumulate_As
					case "CCTYPE": {
						// Accumulate_As, like Status, must arrive as a boxed short.
						obj.Accumulate_As = (short)value; 
						break;
					}
					// Cost_Unit_Description
					case "CUDESC": {
						obj.Cost_Unit_Description = (string)value; 
						break;
					}
					// Cost_Account
					case "CCSTACC": {
						obj.Cost_Account = (string)value; 
						break;
					}
					// Exempt_Status
					case "CTAXEX": {
						obj.Exempt_Status = (string)value; 
						break;
					}
					// Bought_Out
					case "CBTOUT": {
						// The flag must be a boxed bool. A numeric 0 or 1 is not converted and
						// throws InvalidCastException.
						obj.Bought_Out = (bool)value; 
						break;
					}
					// Original_Estimate
					case "COEST": {
							// Each numeric case finds its precision in two steps. First,
							// ReverseFieldMappings turns the field name into the property name.
							// Then the delegate gives that property's FieldDef. For COEST,
							// ReverseFieldMappings["COEST"] gives Original_Estimate, and then
							// _getFieldDefDelegate("Original_Estimate").NumericDecimalPlaces is
							// read. The indexer throws KeyNotFoundException for a missing key, so
							// a new numeric case needs a matching entry in ReverseFieldMappings.
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							// The value must be a boxed double, not a decimal, float or DBNull, or
							// the cast throws. It is then passed to AcctgMath.Round with the
							// precision just read, so the object holds the rounded figure rather
							// than the one read from the database.
							obj.Original_Estimate = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Pending_Estimate_Changes
					case "CPESTC": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Pending_Estimate_Changes = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Approved_Estimate_Changes
					case "CAESTC": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Approved_Estimate_Changes = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Total_Estimate
					case "CTEST": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							// Total_Estimate is read and rounded like the other amounts. Nothing
							// here checks it against the original, pending and approved figures
							// set by the cases above it.
							obj.Total_Estimate = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Original_Estimate_Units
					case "COUEST": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Original_Estimate_Units = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Pending_Est_Unit_Changes
					case "CPUESTC": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Pending_Est_Unit_Changes = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Approved_Est_Unit_Changes
					case "CAUESTC": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Approved_Est_Unit_Changes = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Total_Estimate_Units
					case "CTUEST": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							// Unit quantities are rounded the same way as money amounts, so their
							// precision also comes from the FieldDef rather than a fixed number of
							// places.
							obj.Total_Estimate_Units = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Original_Commitment
					case "COCOM": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Original_Commitment = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Pending_Commitment_Changes
					case "CPCOMC": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Pending_Commitment_Changes = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Approved_Commitment_Changes
					case "CACOMC": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Approved_Commitment_Changes = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Revised_Commitment
					case "CRVCOM": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Revised_Commitment = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Commitment_Invoiced
					case "CCOMI": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Commitment_Invoiced = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// JTD_Cost
					case "CJTDC": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							// The cost, tax, units and dollars-paid groups that follow all use
							// this same lookup and rounding. Only the property being assigned
							// changes from case to case.
							obj.JTD_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// YTD_Cost
					case "CYTDC": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.YTD_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// QTD_Cost
					case "CQTDC": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.QTD_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// MTD_Cost
					case "CMTDC": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.MTD_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// LM_Cost
					case "CLMC": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.LM_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// NM_Cost
					case "CNMC": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.NM_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// WTD_Cost
					case "CPTDC": {
							// CPTDC fills WTD_Cost, and CLPC fills LW_Cost. Each field is linked
							// to its property only by these cases and the dictionaries, so all
							// three must change together.
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.WTD_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// LW_Cost
					case "CLPC": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.LW_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_JTD_Cost
					case "CJTDCT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_JTD_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_YTD_Cost
					case "CYTDCT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_YTD_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_QTD_Cost
					case "CQTDCT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_QTD_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_MTD_Cost
					case "CMTDCT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_MTD_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_LM_Cost
					case "CLMCT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_LM_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_NM_Cost
					case "CNMCT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_NM_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_WTD_Cost
					case "CPTDCT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_WTD_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_LW_Cost
					case "CLPCT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_LW_Cost = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// JTD_Units
					case "CJTDU": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.JTD_Units = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// YTD_Units
					case "CYTDU": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.YTD_Units = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// QTD_Units
					case "CQTDU": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.QTD_Units = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// MTD_Units
					case "CMTDU": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.MTD_Units = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// LM_Units
					case "CLMU": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.LM_Units = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// NM_Units
					case "CNMU": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.NM_Units = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// WTD_Units
					case "CPTDU": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.WTD_Units = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// LW_Units
					case "CLPU": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.LW_Units = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// JTD_Dollars_Paid
					case "CJTDDP": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.JTD_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// YTD_Dollars_Paid
					case "CYTDDP": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.YTD_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// QTD_Dollars_Paid
					case "CQTDDP": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.QTD_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// MTD_Dollars_Paid
					case "CMTDDP": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.MTD_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// LM_Dollars_Paid
					case "CLMDP": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.LM_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// NM_Dollars_Paid
					case "CNMDP": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.NM_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// WTD_Dollars_Paid
					case "CPTDDP": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.WTD_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// LW_Dollars_Paid
					case "CLPDP": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.LW_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_JTD_Dollars_Paid
					case "CJTDDPT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_JTD_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_YTD_Dollars_Paid
					case "CYTDDPT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_YTD_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_QTD_Dollars_Paid
					case "CQTDDPT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_QTD_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_MTD_Dollars_Paid
					case "CMTDDPT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_MTD_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_LM_Dollars_Paid
					case "CLMDPT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_LM_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_NM_Dollars_Paid
					case "CNMDPT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_NM_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_WTD_Dollars_Pd
					case "CPTDDPT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							// CPTDDPT sets Tax_on_WTD_Dollars_Pd, which ends in Pd unlike the
							// other Dollars_Paid properties. The lookup works because
							// ReverseFieldMappings uses the same shortened name, and the delegate
							// must recognise that exact name.
							obj.Tax_on_WTD_Dollars_Pd = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Tax_on_LW_Dollars_Paid
					case "CLPDPT": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Tax_on_LW_Dollars_Paid = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Percent_Complete
					case "CPCTCP": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							// Percent_Complete is rounded like any amount, with no check that it
							// stays within any range. Whatever the database holds is stored after
							// rounding.
							obj.Percent_Complete = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Date_Pct_Complete_Entered
					case "CDPCTCP": {
						// Date_Pct_Complete_Entered sits among the numeric fields but is handled
						// as a date. It accepts DBNull, and no precision lookup is made.
						if (value is DBNull) {
							obj.Date_Pct_Complete_Entered = null;
						} else {
							obj.Date_Pct_Complete_Entered = (DateTime)value; 
						}
						break;
					}
					// Previous_Percent_Complete
					case "CPPCTCP": {
							// Previous_Percent_Complete is a separate field from Percent_Complete,
							// and setting one never changes the other.
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Previous_Percent_Complete = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Msc_Cat_Amt_1
					case "CFAMT1": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Msc_Cat_Amt_1 = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Msc_Cat_Amt_2
					case "CFAMT2": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Msc_Cat_Amt_2 = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Msc_Cat_Amt_3
					case "CFAMT3": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Msc_Cat_Amt_3 = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Msc_Cat_Amt_4
					case "CFAMT4": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Msc_Cat_Amt_4 = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Custom_Total_1_Total
					case "CFRMT1": {
							// The custom totals are taken as stored and rounded. No sum is
							// calculated here.
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Custom_Total_1_Total = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Custom_Total_2_Total
					case "CFRMT2": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Custom_Total_2_Total = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Custom_Total_3_Total
					case "CFRMT3": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Custom_Total_3_Total = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Custom_Total_4_Total
					case "CFRMT4": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Custom_Total_4_Total = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Custom_Total_5_Total
					case "CFRMT5": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Custom_Total_5_Total = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Custom_Total_6_Total
					case "CFRMT6": {
							numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
							obj.Custom_Total_6_Total = AcctgMath.Round( (double)value, numericDecimalPlaces ); 
						break;
					}
					// Operator_Stamp
					case "COSTAMP": {
						// Operator_Stamp is stored in its own property, while the date and time
						// stamps below share one property.
						obj.Operator_Stamp = (string)value; 
						break;
					}
					// DateTimeStamp
					case "CDSTAMP": {
						// CDSTAMP supplies only the date part of DateTimeStamp. Its year, month
						// and day replace the current ones, and the stored hour, minute and second
						// are kept. Loading CDSTAMP and CTSTAMP in either order therefore gives
						// the same result.
						DateTime date = (DateTime)value;
						// The six-argument DateTime constructor drops milliseconds and sets Kind
						// to Unspecified, so the combined stamp holds whole seconds only. Until
						// CTSTAMP is set, the time part is whatever DateTimeStamp already held.
						obj.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second); 
						break;
					}
					// DateTimeStamp
					case "CTSTAMP": {
						// CTSTAMP supplies the time part. A value whose time is 14:05:09 sets hour
						// 14, minute 5 and second 9, and the value's own date is ignored.
						DateTime time = (DateTime)value;
						// The date comes from DateTimeStamp as it currently stands. If CDSTAMP has
						// not been set yet, the existing date stays until CDSTAMP is set.
						obj.DateTimeStamp = new DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day, time.Hour, time.Minute, time.Second); 
						break;
					}
					// Row_ID
					case "CRWID": {
						// Row_ID and Row_Version are plain strings, with the same null and DBNull
						// rules as the other text fields.
						obj.Row_ID = (string)value; 
						break;
					}
					// RowVersion
					case "CRWVR": {
						obj.Row_Version = (string)value; 
						break;
					}

					// An unknown field name is ignored without an error. This includes a correct
					// name in a different case and a property name.
					default: {
						break;
					}
				}
			}
		}

		/// <summary>
		/// Returns the value of a field of the data object
		/// </summary>
		/// <param name="dataObject">
		/// Data object from which to retrieve the value
		/// </param>
		/// <param name="fieldName">
		/// The database field name
		/// </param>
		/// <returns>Object</returns>
		public object GetField(object dataObject, string fieldName) {
			// As in SetField, an object that is not a JCMCategory makes the method return null
			// without entering the switch.
			JCMCategory obj = dataObject as JCMCategory;
			// This stays null for an unknown field name, so a caller cannot tell a missing field
			// from a field whose value is null.
			object retVal = null;
			if (obj != null) {
				switch (fieldName) {
					// Job
					case "CJOB": {
						retVal = obj.Job; 
						break;
					}
					// Extra
					case "CEXTRA": {
						retVal = obj.Extra; 
						break;
					}
					// Cost_Code
					case "CPHASE": {
						retVal = obj.Cost_Code; 
						break;
					}
					// Category
					case "CAT": {
						retVal = obj.Category; 
						break;
					}
					// Description
					case "CDESC": {
						retVal = obj.Description; 
						break;
					}
					// Status
					case "CSTATUS": {
						// Values come back boxed in the property's own type, such as short for
						// Status, and are not converted to any other type.
						retVal = obj.Status; 
						break;
					}
					// Estimated_Start_Date
					case "CESTSD": {
						// A date with no value comes back as null, not DBNull. SetField, in
						// contrast, expects DBNull for the same case, so a value read here cannot
						// always be passed back unchanged.
						retVal = obj.Estimated_Start_Date; 
						break;
					}
					// Estimated_Completion_Date
					case "CESTCD": {
						retVal = obj.Estimated_Completion_Date; 
						break;
					}
					// Revised_Start_Date
					case "CREVSD": {
						retVal = obj.Revised_Start_Date; 
						break;
					}
					// Revised_Completion_Date
					case "CREVCD": {
						retVal = obj.Revised_Completion_Date; 
						break;
					}
					// Actual_Start_Date
					case "CACTSD": {
						retVal = obj.Actual_Start_Date; 
						break;
					}
					// Actual_Completion_Date
					case "CACTCD": {
						retVal = obj.Actual_Completion_Date; 
						break;
					}
					// Last_Cost_Update
					case "CLCUPD": {
						retVal = obj.Last_Cost_Update; 
						break;
					}
					// Accumulate_As
					case "CCTYPE": {
						retVal = obj.Accumulate_As; 
						break;
					}
					// Cost_Unit_Description
					case "CUDESC": {
						retVal = obj.Cost_Unit_Description; 
						break;
					}
					// Cost_Account
					case "CCSTACC": {
						retVal = obj.Cost_Account; 
						break;
					}
					// Exempt_Status
					case "CTAXEX": {
						retVal = obj.Exempt_Status; 
						break;
					}
					// Bought_Out
					case "CBTOUT": {
						retVal = obj.Bought_Out; 
						break;
					}
					// Original_Estimate
					case "COEST": {
						// Amounts are returned as stored, which after SetField means already
						// rounded. GetField does no rounding of its own.
						retVal = obj.Original_Estimate; 
						break;
					}
					// Pending_Estimate_Changes
					case "CPESTC": {
						retVal = obj.Pending_Estimate_Changes; 
						break;
					}
					// Approved_Estimate_Changes
					case "CAESTC": {
						retVal = obj.Approved_Estimate_Changes; 
						break;
					}
					// Total_Estimate
					case "CTEST": {
						retVal = obj.Total_Estimate; 
						break;
					}
					// Original_Estimate_Units
					case "COUEST": {
						retVal = obj.Original_Estimate_Units; 
						break;
					}
					// Pending_Est_Unit_Changes
					case "CPUESTC": {
						retVal = obj.Pending_Est_Unit_Changes; 
						break;
					}
					// Approved_Est_Unit_Changes
					case "CAUESTC": {
						retVal = obj.Approved_Est_Unit_Changes; 
						break;
					}
					// Total_Estimate_Units
					case "CTUEST": {
						retVal = obj.Total_Estimate_Units; 
						break;
					}
					// Original_Commitment
					case "COCOM": {
						retVal = obj.Original_Commitment; 
						break;
					}
					// Pending_Commitment_Changes
					case "CPCOMC": {
						retVal = obj.Pending_Commitment_Changes; 
						break;
					}
					// Approved_Commitment_Changes
					case "CACOMC": {
						retVal = obj.Approved_Commitment_Changes; 
						break;
					}
					// Revised_Commitment
					case "CRVCOM": {
						retVal = obj.Revised_Commitment; 
						break;
					}
					// Commitment_Invoiced
					case "CCOMI": {
						retVal = obj.Commitment_Invoiced; 
						break;
					}
					// JTD_Cost
					case "CJTDC": {
						retVal = obj.JTD_Cost; 
						break;
					}
					// YTD_Cost
					case "CYTDC": {
						retVal = obj.YTD_Cost; 
						break;
					}
					// QTD_Cost
					case "CQTDC": {
						retVal = obj.QTD_Cost; 
						break;
					}
					// MTD_Cost
					case "CMTDC": {
						retVal = obj.MTD_Cost; 
						break;
					}
					// LM_Cost
					case "CLMC": {
						retVal = obj.LM_Cost; 
						break;
					}
					// NM_Cost
					case "CNMC": {
						retVal = obj.NM_Cost; 
						break;
					}
					// WTD_Cost
					case "CPTDC": {
						retVal = obj.WTD_Cost; 
						break;
					}
					// LW_Cost
					case "CLPC": {
						retVal = obj.LW_Cost; 
						break;
					}
					// Tax_on_JTD_Cost
					case "CJTDCT": {
						retVal = obj.Tax_on_JTD_Cost; 
						break;
					}
					// Tax_on_YTD_Cost
					case "CYTDCT": {
						retVal = obj.Tax_on_YTD_Cost; 
						break;
					}
					// Tax_on_QTD_Cost
					case "CQTDCT": {
						retVal = obj.Tax_on_QTD_Cost; 
						break;
					}
					// Tax_on_MTD_Cost
					case "CMTDCT": {
						retVal = obj.Tax_on_MTD_Cost; 
						break;
					}
					// Tax_on_LM_Cost
					case "CLMCT": {
						retVal = obj.Tax_on_LM_Cost; 
						break;
					}
					// Tax_on_NM_Cost
					case "CNMCT": {
						retVal = obj.Tax_on_NM_Cost; 
						break;
					}
					// Tax_on_WTD_Cost
					case "CPTDCT": {
						retVal = obj.Tax_on_WTD_Cost; 
						break;
					}
					// Tax_on_LW_Cost
					case "CLPCT": {
						retVal = obj.Tax_on_LW_Cost; 
						break;
					}
					// JTD_Units
					case "CJTDU": {
						retVal = obj.JTD_Units; 
						break;
					}
					// YTD_Units
					case "CYTDU": {
						retVal = obj.YTD_Units; 
						break;
					}
					// QTD_Units
					case "CQTDU": {
						retVal = obj.QTD_Units; 
						break;
					}
					// MTD_Units
					case "CMTDU": {
						retVal = obj.MTD_Units; 
						break;
					}
					// LM_Units
					case "CLMU": {
						retVal = obj.LM_Units; 
						break;
					}
					// NM_Units
					case "CNMU": {
						retVal = obj.NM_Units; 
						break;
					}
					// WTD_Units
					case "CPTDU": {
						retVal = obj.WTD_Units; 
						break;
					}
					// LW_Units
					case "CLPU": {
						retVal = obj.LW_Units; 
						break;
					}
					// JTD_Dollars_Paid
					case "CJTDDP": {
						retVal = obj.JTD_Dollars_Paid; 
						break;
					}
					// YTD_Dollars_Paid
					case "CYTDDP": {
						retVal = obj.YTD_Dollars_Paid; 
						break;
					}
					// QTD_Dollars_Paid
					case "CQTDDP": {
						retVal = obj.QTD_Dollars_Paid; 
						break;
					}
					// MTD_Dollars_Paid
					case "CMTDDP": {
						retVal = obj.MTD_Dollars_Paid; 
						break;
					}
					// LM_Dollars_Paid
					case "CLMDP": {
						retVal = obj.LM_Dollars_Paid; 
						break;
					}
					// NM_Dollars_Paid
					case "CNMDP": {
						retVal = obj.NM_Dollars_Paid; 
						break;
					}
					// WTD_Dollars_Paid
					case "CPTDDP": {
						retVal = obj.WTD_Dollars_Paid; 
						break;
					}
					// LW_Dollars_Paid
					case "CLPDP": {
						retVal = obj.LW_Dollars_Paid; 
						break;
					}
					// Tax_on_JTD_Dollars_Paid
					case "CJTDDPT": {
						retVal = obj.Tax_on_JTD_Dollars_Paid; 
						break;
					}
					// Tax_on_YTD_Dollars_Paid
					case "CYTDDPT": {
						retVal = obj.Tax_on_YTD_Dollars_Paid; 
						break;
					}
					// Tax_on_QTD_Dollars_Paid
					case "CQTDDPT": {
						retVal = obj.Tax_on_QTD_Dollars_Paid; 
						break;
					}
					// Tax_on_MTD_Dollars_Paid
					case "CMTDDPT": {
						retVal = obj.Tax_on_MTD_Dollars_Paid; 
						break;
					}
					// Tax_on_LM_Dollars_Paid
					case "CLMDPT": {
						retVal = obj.Tax_on_LM_Dollars_Paid; 
						break;
					}
					// Tax_on_NM_Dollars_Paid
					case "CNMDPT": {
						retVal = obj.Tax_on_NM_Dollars_Paid; 
						break;
					}
					// Tax_on_WTD_Dollars_Pd
					case "CPTDDPT": {
						// The value is read from the shortened property Tax_on_WTD_Dollars_Pd, the
						// same name FieldMappings and ReverseFieldMappings use.
						retVal = obj.Tax_on_WTD_Dollars_Pd; 
						break;
					}
					// Tax_on_LW_Dollars_Paid
					case "CLPDPT": {
						retVal = obj.Tax_on_LW_Dollars_Paid; 
						break;
					}
					// Percent_Complete
					case "CPCTCP": {
						retVal = obj.Percent_Complete; 
						break;
					}
					// Date_Pct_Complete_Entered
					case "CDPCTCP": {
						retVal = obj.Date_Pct_Complete_Entered; 
						break;
					}
					// Previous_Percent_Complete
					case "CPPCTCP": {
						retVal = obj.Previous_Percent_Complete; 
						break;
					}
					// Msc_Cat_Amt_1
					case "CFAMT1": {
						retVal = obj.Msc_Cat_Amt_1; 
						break;
					}
					// Msc_Cat_Amt_2
					case "CFAMT2": {
						retVal = obj.Msc_Cat_Amt_2; 
						break;
					}
					// Msc_Cat_Amt_3
					case "CFAMT3": {
						retVal = obj.Msc_Cat_Amt_3; 
						break;
					}
					// Msc_Cat_Amt_4
					case "CFAMT4": {
						retVal = obj.Msc_Cat_Amt_4; 
						break;
					}
					// Custom_Total_1_Total
					case "CFRMT1": {
						retVal = obj.Custom_Total_1_Total; 
						break;
					}
					// Custom_Total_2_Total
					case "CFRMT2": {
						retVal = obj.Custom_Total_2_Total; 
						break;
					}
					// Custom_Total_3_Total
					case "CFRMT3": {
						retVal = obj.Custom_Total_3_Total; 
						break;
					}
					// Custom_Total_4_Total
					case "CFRMT4": {
						retVal = obj.Custom_Total_4_Total; 
						break;
					}
					// Custom_Total_5_Total
					case "CFRMT5": {
						retVal = obj.Custom_Total_5_Total; 
						break;
					}
					// Custom_Total_6_Total
					case "CFRMT6": {
						retVal = obj.Custom_Total_6_Total; 
						break;
					}
					// Operator_Stamp
					case "COSTAMP": {
						retVal = obj.Operator_Stamp; 
						break;
					}
					// DateTimeStamp
					case "CDSTAMP": {
						// CDSTAMP and CTSTAMP both return the whole DateTimeStamp, date and time.
						// A caller that needs only one part must extract it from the returned
						// DateTime.
						retVal = obj.DateTimeStamp; 
						break;
					}
					// DateTimeStamp
					case "CTSTAMP": {
						retVal = obj.DateTimeStamp; 
						break;
					}
					// Row_ID
					case "CRWID": {
						// Row_ID and Row_Version come back as the strings last set, with no change
						// of format.
						retVal = obj.Row_ID; 
						break;
					}
					// RowVersion
					case "CRWVR": {
						retVal = obj.Row_Version; 
						break;
					}

					// Unknown names, including property names such as Job, leave retVal as null.
					default: {
						break;
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Returns the database field name the specified property name is mapped to
		/// </summary>
		/// <param name="propertyName">
		/// The property name as defined in DataDictionary file
		/// </param>
		/// <returns>string</returns>
		public string GetFieldMapping(string propertyName) {
			// A null name throws ArgumentNullException naming the parameter. An empty string
			// passes this check and simply finds no entry.
			if (propertyName == null) {
				throw new ArgumentNullException("propertyName");
			}
			string retVal;
			// The result of TryGetValue is ignored. For a name with no entry, it sets retVal to
			// null, so an unknown property name gives null rather than an exception. That includes
			// DateTimeStamp, which has no entry. The match is exact and case-sensitive: Job finds
			// CJOB, but job finds nothing.
			FieldMappings.TryGetValue(propertyName, out retVal);
			return retVal;
		}
	}
} //namespace
