/*
 * Moves payroll check data between a PRTCheck entity and a row addressed by CK column codes such
 * as CKEMPID or CKNET. GetFields lists the columns and GetKeyFields gives the ordered column list
 * for each supported key number. SetField and GetField copy one value at a time by column code;
 * SetField rounds money and hours columns to the decimal places of a FieldDef. That FieldDef is
 * fetched through the constructor's delegate by property name, which ReverseFieldMappings
 * supplies. BeginLoadData and EndLoadData bracket a load for entities that implement
 * INotifyLoadData, and the CKDSTMP and CKTSTMP columns are merged into the single DateTimeStamp
 * property.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
	using System;
	using System.Collections.Generic;
	using Sage.Data.CRE;
	using VelreLor.AccountingCore.Entities;
	using Sage.Data.CRE.Transactional;
	using VelreLor.AccountingCore;

	/// <summary>
	/// Holds no per-row state: apart from the two public dictionaries and the constructor's
	/// delegate, every method works only on the object it is handed, so one instance can serve many
	/// PRTCheck entities.
	/// </summary>
	public class PRTCheckDataMapper : IEnhancedDataMapper, IDataMapper
	{
		#region FieldMappings

		/// <summary>
		/// Maps PRTCheck property names to column codes and is read only by GetFieldMapping; it is
		/// a public mutable field, so callers can change it. CKDSTMP and CKTSTMP have no entry here
		/// even though GetFields lists them.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
												{
													{ "Employee", "CKEMPID" },
													{ "Period_End_Date", "CKPEDT" },
													{ "Check_Sequence", "CKCSEQ" },
													{ "Period_Begin_Date", "CKPBDT" },
													{ "Days", "CKDAYS" },
													{ "Weeks", "CKWEEKS" },
													{ "Regular_Hours", "CKREGH" },
													{ "Regular_Pay", "CKREG" },
													{ "Overtime_Hours", "CKOTH" },
													{ "Overtime_Pay", "CKOT" },
													{ "Other_Pay", "CKOP" },
													{ "Gross_Pay", "CKGROSS" },
													{ "Employee_Taxes", "CKTAX" },
													{ "Misc_Deductions", "CKDED" },
													{ "Direct_Deposits", "CKDDDED" },
													{ "Net_Pay", "CKNET" },
													{ "Check_Amount", "CKAMT" },
													{ "Employer_Taxes", "CKTAXE" },
													{ "Fringes", "CKFRG" },
													{ "SWH_Total", "CK21TOT" },
													{ "SDI_Total", "CK22TOT" },
													{ "SUI_Total", "CK23TOT" },
													{ "Local_Total", "CK31TOT" },
													{ "Check_Number", "CKNUM" },
													{ "Check_Date", "CKDATE" },
													{ "Custom_Sort", "CKORDR" },
													{ "Pay_Periods", "CKPERS" },
													{ "Check_Status", "CKSTAT" },
													{ "Accrued", "CKACCR" },
													{ "Deposit_Run_Number", "CKDDRUN" },
													{ "Direct_Deposit_Date", "CKDDDAT" },
													{ "Bank_Account", "CKBANK" },
													{ "Appl_of_Origin", "CKAPPL" },
													{ "Batch", "CKBATCH" },
													{ "Source", "CKSORCE" },
													{ "Accounting_Date", "CKACTDT" },
													{ "Pay_Group", "CKPGRP" },
													{ "Cash_Account", "CKACCT" },
													{ "EI_Hours", "CKEIHRS" },
													{ "DD_Sent_to_CM", "CKDDCM" },
													{ "DP_Site", "CKDPLOC" },
													{ "DP_Run_Number", "CKDPRUN" },
													{ "DP_Seq_Number", "CKDPSEQ" },
													{ "Process_Run_Number", "CKPRRUN" },
													{ "Process_Seq_Number", "CKPRSEQ" },
													{ "Operator_Stamp", "CKOSTMP" },
													{ "Row_ID", "CKRWID" },
													{ "Row_Version", "CKRWVR" },
												};

		/// <summary>
		/// Must stay the exact inverse of FieldMappings for every rounded column, because SetField
		/// indexes it with the column code; a rounded column missing here makes the indexer throw
		/// KeyNotFoundException instead of setting the value.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
												{
													{ "CKEMPID", "Employee" },
													{ "CKPEDT", "Period_End_Date" },
													{ "CKCSEQ", "Check_Sequence" },
													{ "CKPBDT", "Period_Begin_Date" },
													{ "CKDAYS", "Days" },
													{ "CKWEEKS", "Weeks" },
													{ "CKREGH", "Regular_Hours" },
													{ "CKREG", "Regular_Pay" },
													{ "CKOTH", "Overtime_Hours" },
													{ "CKOT", "Overtime_Pay" },
													{ "CKOP", "Other_Pay" },
													{ "CKGROSS", "Gross_Pay" },
													{ "CKTAX", "Employee_Taxes" },
													{ "CKDED", "Misc_Deductions" },
													{ "CKDDDED", "Direct_Deposits" },
													{ "CKNET", "Net_Pay" },
													{ "CKAMT", "Check_Amount" },
													{ "CKTAXE", "Employer_Taxes" },
													{ "CKFRG", "Fringes" },
													{ "CK21TOT", "SWH_Total" },
													{ "CK22TOT", "SDI_Total" },
													{ "CK23TOT", "SUI_Total" },
													{ "CK31TOT", "Local_Total" },
													{ "CKNUM", "Check_Number" },
													{ "CKDATE", "Check_Date" },
													{ "CKORDR", "Custom_Sort" },
													{ "CKPERS", "Pay_Periods" },
													{ "CKSTAT", "Check_Status" },
													{ "CKACCR", "Accrued" },
													{ "CKDDRUN", "Deposit_Run_Number" },
													{ "CKDDDAT", "Direct_Deposit_Date" },
													{ "CKBANK", "Bank_Account" },
													{ "CKAPPL", "Appl_of_Origin" },
													{ "CKBATCH", "Batch" },
													{ "CKSORCE", "Source" },
													{ "CKACTDT", "Accounting_Date" },
													{ "CKPGRP", "Pay_Group" },
													{ "CKACCT", "Cash_Account" },
													{ "CKEIHRS", "EI_Hours" },
													{ "CKDDCM", "DD_Sent_to_CM" },
													{ "CKDPLOC", "DP_Site" },
													{ "CKDPRUN", "DP_Run_Number" },
													{ "CKDPSEQ", "DP_Seq_Number" },
													{ "CKPRRUN", "Process_Run_Number" },
													{ "CKPRSEQ", "Process_Seq_Number" },
													{ "CKOSTMP", "Operator_Stamp" },
													{ "CKRWID", "Row_ID" },
													{ "CKRWVR", "Row_Version" },
												};
		#endregion

		/// <summary>
		/// Takes a property name, not a column code, and returns the FieldDef whose
		/// NumericDecimalPlaces sets the rounding precision; it is called on every rounded SetField
		/// with no caching.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		public PRTCheckDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			// Stored without a null check, so a null delegate surfaces only when the first rounded
			// column is set.
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		public void BeginLoadData(object dataObject)
		{
			// The as-cast makes this a no-op for objects that do not implement INotifyLoadData,
			// including null.
			var notifyLoadOver = dataObject as INotifyLoadData;
											   
			if (notifyLoadOver != null)
				notifyLoadOver.BeginLoadData();
		}

		public void EndLoadData(object dataObject)
		{
			// Counterpart of BeginLoadData with the same silent skip; pair the two calls around a
			// batch of SetField calls.
			var notifyLoadOver = dataObject as INotifyLoadData;

			if (notifyLoadOver != null)
				notifyLoadOver.EndLoadData();
		}

		public IEnumerable<string> GetFields()
		{
			// Builds a new list on each call, in the same order as the mapping dictionaries, with
			// CKDSTMP and CKTSTMP inserted after CKOSTMP; those two have no property-name mapping
			// but SetField and GetField handle them.
			return new List<string>
	{
		"CKEMPID",
		"CKPEDT",
		"CKCSEQ",
		"CKPBDT",
		"CKDAYS",
		"CKWEEKS",
		"CKREGH",
		"CKREG",
		"CKOTH",
		"CKOT",
		"CKOP",
		"CKGROSS",
		"CKTAX",
		"CKDED",
		"CKDDDED",
		"CKNET",
		"CKAMT",
		"CKTAXE",
		"CKFRG",
		"CK21TOT",
		"CK22TOT",
		"CK23TOT",
		"CK31TOT",
		"CKNUM",
		"CKDATE",
		"CKORDR",
		"CKPERS",
		"CKSTAT",
		"CKACCR",
		"CKDDRUN",
		"CKDDDAT",
		"CKBANK",
		"CKAPPL",
		"CKBATCH",
		"CKSORCE",
		"CKACTDT",
		"CKPGRP",
		"CKACCT",
		"CKEIHRS",
		"CKDDCM",
		"CKDPLOC",
		"CKDPRUN",
		"CKDPSEQ",
		"CKPRRUN",
		"CKPRSEQ",
		"CKOSTMP",
		"CKDSTMP",
		"CKTSTMP",
		"CKRWID",
		"CKRWVR"
	};
		}

		/// <summary>
		/// The order of the returned columns is the key's segment order. Only key numbers 0, 1, 2,
		/// 4, 5, 10, 14, 17 and 18 are defined; any other number, such as 3 or 6, throws
		/// NotImplementedException.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			// A fresh list per call, so callers may modify it freely.
			var fields = new List<string>();

			switch (keyNum)
			{
				// Employee, period end date and check sequence; keys 1, 2 and 4 end with these
				// same three columns after their own leading columns.
				case 0:
					{
						fields.Add("CKEMPID");
						fields.Add("CKPEDT");
						fields.Add("CKCSEQ");
					}
					break;

				// For example, keyNum 1 returns CKORDR, CKEMPID, CKPEDT, CKCSEQ.
				case 1:
					{
						fields.Add("CKORDR");
						fields.Add("CKEMPID");
						fields.Add("CKPEDT");
						fields.Add("CKCSEQ");
					}
					break;

				case 2:
					{
						fields.Add("CKPGRP");
						fields.Add("CKEMPID");
						fields.Add("CKPEDT");
						fields.Add("CKCSEQ");
					}
					break;

				// Three leading columns here, then the shared employee, period end and sequence
				// tail, giving six columns in all.
				case 4:
					{
						fields.Add("CKAPPL");
						fields.Add("CKBATCH");
						fields.Add("CKSORCE");
						fields.Add("CKEMPID");
						fields.Add("CKPEDT");
						fields.Add("CKCSEQ");
					}
					break;

				// Bank and check number only; key 14 below is the same pair followed by CKDDRUN.
				case 5:
					{
						fields.Add("CKBANK");
						fields.Add("CKNUM");
					}
					break;

				case 10:
					{
						fields.Add("CKPRRUN");
						fields.Add("CKPRSEQ");
					}
					break;

				case 14:
					{
						fields.Add("CKBANK");
						fields.Add("CKNUM");
						fields.Add("CKDDRUN");
					}
					break;

				// Keys 17 and 18 each consist of one column, the row id or the row version.
				case 17:
					{
						fields.Add("CKRWID");
					}
					break;

				case 18:
					{
						fields.Add("CKRWVR");
					}
					break;

				default:
					// Reached by every key number not listed above.
					throw new NotImplementedException();
			}

			return fields;
		}

		/// <summary>
		/// Unboxes each value with an exact cast, so the boxed type must match: a boxed Int32
		/// passed for CKCSEQ throws InvalidCastException rather than converting. Non-PRTCheck
		/// objects and unknown column codes are ignored, since there is no default case.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			var entity = dataObject as PRTCheck;
			// The initial 0 is never used; each rounded case overwrites it before calling
			// AcctgMath.Round.
			var numericDecimalPlaces = 0;

			if (entity == null)
				return;

			switch (fieldName)
			{
				case "CKEMPID":
					entity.Employee = (string)value;
					break;

				case "CKPEDT":
					// Only the nullable date columns turn DBNull into null; every other case casts
					// the value directly, so DBNull arriving there raises InvalidCastException.
					entity.Period_End_Date = value is DBNull ? null : (DateTime?)value;
					break;

				case "CKCSEQ":
					entity.Check_Sequence = (Int16)value;
					break;

				case "CKPBDT":
					entity.Period_Begin_Date = value is DBNull ? null : (DateTime?)value;
					break;

				case "CKDAYS":
					entity.Days = (Int16)value;
					break;

				case "CKWEEKS":
					// Translates the column code to its property name ("CKWEEKS" becomes "Weeks"),
					// asks the delegate for that FieldDef, and stores what AcctgMath.Round returns
					// for that many decimal places; the money and hours cases that follow repeat
					// this pattern.
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Weeks = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKREGH":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Regular_Hours = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKREG":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Regular_Pay = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKOTH":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Overtime_Hours = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKOT":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Overtime_Pay = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKOP":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Other_Pay = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKGROSS":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Gross_Pay = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKTAX":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Employee_Taxes = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKDED":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Misc_Deductions = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKDDDED":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Direct_Deposits = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKNET":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Net_Pay = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKAMT":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Check_Amount = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKTAXE":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Employer_Taxes = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKFRG":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Fringes = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CK21TOT":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.SWH_Total = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CK22TOT":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.SDI_Total = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CK23TOT":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.SUI_Total = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CK31TOT":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.Local_Total = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKNUM":
					// Check numbers unbox as UInt32, so a signed boxed integer is rejected by the
					// cast.
					entity.Check_Number = (UInt32)value;
					break;

				case "CKDATE":
					entity.Check_Date = value is DBNull ? null : (DateTime?)value;
					break;

				case "CKORDR":
					entity.Custom_Sort = (string)value;
					break;

				case "CKPERS":
					// Pay periods unbox as a single Byte.
					entity.Pay_Periods = (Byte)value;
					break;

				case "CKSTAT":
					entity.Check_Status = (Int16)value;
					break;

				case "CKACCR":
					entity.Accrued = (bool)value;
					break;

				case "CKDDRUN":
					// Run and sequence numbers are doubles but, unlike the amount columns, are
					// stored without rounding.
					entity.Deposit_Run_Number = (Double)value;
					break;

				case "CKDDDAT":
					entity.Direct_Deposit_Date = value is DBNull ? null : (DateTime?)value;
					break;

				case "CKBANK":
					entity.Bank_Account = (string)value;
					break;

				case "CKAPPL":
					entity.Appl_of_Origin = (string)value;
					break;

				case "CKBATCH":
					entity.Batch = (string)value;
					break;

				case "CKSORCE":
					entity.Source = (Int16)value;
					break;

				case "CKACTDT":
					entity.Accounting_Date = value is DBNull ? null : (DateTime?)value;
					break;

				case "CKPGRP":
					entity.Pay_Group = (string)value;
					break;

				case "CKACCT":
					entity.Cash_Account = (string)value;
					break;

				// EI hours are the last column rounded through the FieldDef lookup; the other
				// numeric columns after this point are stored as given.
				case "CKEIHRS":
					numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;

					entity.EI_Hours = AcctgMath.Round((Double)value, numericDecimalPlaces);
					break;

				case "CKDDCM":
					entity.DD_Sent_to_CM = (bool)value;
					break;

				case "CKDPLOC":
					entity.DP_Site = (string)value;
					break;

				case "CKDPRUN":
					entity.DP_Run_Number = (Double)value;
					break;

				case "CKDPSEQ":
					entity.DP_Seq_Number = (Double)value;
					break;

				case "CKPRRUN":
					entity.Process_Run_Number = (Double)value;
					break;

				case "CKPRSEQ":
					entity.Process_Seq_Number = (Double)value;
					break;

				case "CKOSTMP":
					entity.Operator_Stamp = (string)value;
					break;

				case "CKDSTMP":
					{
						// Takes only the year, month and day from the value and keeps the hour,
						// minute and second already in DateTimeStamp. For example, if
						// DateTimeStamp holds 14:30:05, the result is the new date at 14:30:05.
						var localDateStamp = (DateTime)value;

						// Because each stamp case keeps the other half, CKDSTMP and CKTSTMP can be
						// set in either order and still combine into one value; milliseconds are
						// dropped and the constructor yields DateTimeKind.Unspecified.
						entity.DateTimeStamp = new DateTime(localDateStamp.Year, localDateStamp.Month, localDateStamp.Day,
							entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute,
							entity.DateTimeStamp.Second);
					}
					break;

				case "CKTSTMP":
					{
						// Mirror of CKDSTMP: keeps the existing date and takes only the hour,
						// minute and second from the value.
						var localTimeStamp = (DateTime)value;

						entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month,
							entity.DateTimeStamp.Day, localTimeStamp.Hour, localTimeStamp.Minute,
							localTimeStamp.Second);
					}
					break;

				case "CKRWID":
					// Row id and row version are plain strings and pass through unchanged.
					entity.Row_ID = (string)value;
					break;

				case "CKRWVR":
					entity.Row_Version = (string)value;
					break;

			}
		}

		/// <summary>
		/// Returns the property value boxed, or null when the object is not a PRTCheck or the
		/// column code is unknown. An empty nullable date boxes to null, not DBNull, and rounded
		/// values come back as SetField stored them.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			var entity = dataObject as PRTCheck;
			object returnValue = null;

			if (entity == null)
				return returnValue;

			switch (fieldName)
			{
				case "CKEMPID":
					returnValue = entity.Employee;
					break;

				case "CKPEDT":
					returnValue = entity.Period_End_Date;
					break;

				case "CKCSEQ":
					returnValue = entity.Check_Sequence;
					break;

				case "CKPBDT":
					returnValue = entity.Period_Begin_Date;
					break;

				case "CKDAYS":
					returnValue = entity.Days;
					break;

				case "CKWEEKS":
					returnValue = entity.Weeks;
					break;

				case "CKREGH":
					returnValue = entity.Regular_Hours;
					break;

				case "CKREG":
					returnValue = entity.Regular_Pay;
					break;

				case "CKOTH":
					returnValue = entity.Overtime_Hours;
					break;

				case "CKOT":
					returnValue = entity.Overtime_Pay;
					break;

				case "CKOP":
					returnValue = entity.Other_Pay;
					break;

				case "CKGROSS":
					returnValue = entity.Gross_Pay;
					break;

				case "CKTAX":
					returnValue = entity.Employee_Taxes;
					break;

				case "CKDED":
					returnValue = entity.Misc_Deductions;
					break;

				case "CKDDDED":
					returnValue = entity.Direct_Deposits;
					break;

				case "CKNET":
					returnValue = entity.Net_Pay;
					break;

				case "CKAMT":
					returnValue = entity.Check_Amount;
					break;

				case "CKTAXE":
					returnValue = entity.Employer_Taxes;
					break;

				case "CKFRG":
					returnValue = entity.Fringes;
					break;

				case "CK21TOT":
					returnValue = entity.SWH_Total;
					break;

				case "CK22TOT":
					returnValue = entity.SDI_Total;
					break;

				case "CK23TOT":
					returnValue = entity.SUI_Total;
					break;

				case "CK31TOT":
					returnValue = entity.Local_Total;
					break;

				case "CKNUM":
					returnValue = entity.Check_Number;
					break;

				case "CKDATE":
					returnValue = entity.Check_Date;
					break;

				case "CKORDR":
					returnValue = entity.Custom_Sort;
					break;

				case "CKPERS":
					returnValue = entity.Pay_Periods;
					break;

				case "CKSTAT":
					returnValue = entity.Check_Status;
					break;

				case "CKACCR":
					returnValue = entity.Accrued;
					break;

				case "CKDDRUN":
					returnValue = entity.Deposit_Run_Number;
					break;

				case "CKDDDAT":
					returnValue = entity.Direct_Deposit_Date;
					break;

				case "CKBANK":
					returnValue = entity.Bank_Account;
					break;

				case "CKAPPL":
					returnValue = entity.Appl_of_Origin;
					break;

				case "CKBATCH":
					returnValue = entity.Batch;
					break;

				case "CKSORCE":
					returnValue = entity.Source;
					break;

				case "CKACTDT":
					returnValue = entity.Accounting_Date;
					break;

				case "CKPGRP":
					returnValue = entity.Pay_Group;
					break;

				case "CKACCT":
					returnValue = entity.Cash_Account;
					break;

				case "CKEIHRS":
					returnValue = entity.EI_Hours;
					break;

				case "CKDDCM":
					returnValue = entity.DD_Sent_to_CM;
					break;

				case "CKDPLOC":
					returnValue = entity.DP_Site;
					break;

				case "CKDPRUN":
					returnValue = entity.DP_Run_Number;
					break;

				case "CKDPSEQ":
					returnValue = entity.DP_Seq_Number;
					break;

				case "CKPRRUN":
					returnValue = entity.Process_Run_Number;
					break;

				case "CKPRSEQ":
					returnValue = entity.Process_Seq_Number;
					break;

				case "CKOSTMP":
					returnValue = entity.Operator_Stamp;
					break;

				// Both stamp columns return the whole DateTimeStamp, date and time together, so
				// reads are not split the way SetField splits writes.
				case "CKDSTMP":
					returnValue = entity.DateTimeStamp;
					break;

				case "CKTSTMP":
					returnValue = entity.DateTimeStamp;
					break;

				case "CKRWID":
					returnValue = entity.Row_ID;
					break;

				case "CKRWVR":
					returnValue = entity.Row_Version;
					break;
			}

			return returnValue;
		}

		/// <summary>
		/// Translates a property name to its column code, for example "Net_Pay" to "CKNET". The
		/// lookup uses the dictionary's default case-sensitive comparer.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
				throw new System.ArgumentNullException("propertyName");

			string returnValue;
			// TryGetValue leaves returnValue null for an unknown name, so a miss returns null
			// instead of throwing; only a null argument throws.
			FieldMappings.TryGetValue(propertyName, out returnValue);
			return returnValue;
		}
	}
}
