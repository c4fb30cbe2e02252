/*
 * Translates between PJDCRHeader objects and the column-named fields of their stored records. Two
 * dictionaries map property names to column names and back. GetFields lists the columns that are
 * read and written, and GetKeyFields lists the columns of each numbered key. SetField and GetField
 * switch on the column name to move one value at a time. The two total columns are rounded to the
 * decimal places reported by the FieldDef delegate given to the constructor. DateTimeStamp is
 * split across a date column and a time column, and load notifications are passed on to records
 * that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PJDCRHeaderDataMapper : DataMapperNotesAndAttachmentsBase<PJDCRHeader, PJDCRHeaderKey>, IDataMapper
	{
		/// <summary>
		/// Looked up with a property name, not a column name, and used only to read
		/// NumericDecimalPlaces for the two total columns in SetField.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		/// <summary>
		/// Maps property name to column name for GetFieldMapping. CEDTSTP and CETMSTP have no
		/// entry, so DateTimeStamp has no mapping here.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>() {  { "Change_Request_Index", "CEID"},
{ "Type", "CETYPE"},
{ "Job_Index", "CEJOBID"},
{ "Job", "CEJOB"},
{ "Change_Order_Index", "CECOID"},
{ "Number", "CENUM"},
{ "Description", "CEDESC"},
{ "Date", "CEDATE"},
{ "SoV_Send_Date", "CESVDT"},
{ "Status", "CESTAT"},
{ "Actual_Revenue_Status", "CETST"},
{ "Pricing_Method", "CEPRMET"},
{ "Total_Estimate", "CETOTES"},
{ "Total_Price", "CETOTPR"},
{ "Estimate_Status", "CEESTST"},
{ "Estimate_Send_Date", "CEESTDT"},
{ "Cc", "CECC"},
{ "Estimate_Path", "CEEPATH"},
{ "Operator_Stamp", "CEOPSTP"},
{"Row_ID", "CERWID"},
{"Row_Version", "CERWVR"} };

		/// <summary>
		/// Inverse of FieldMappings. SetField uses it to turn a column name back into the property
		/// name the FieldDef delegate expects, so a field added to one dictionary must be added to
		/// the other, or the rounding lookup throws KeyNotFoundException.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>() {  { "CEID", "Change_Request_Index"},
{ "CETYPE", "Type"},
{ "CEJOBID", "Job_Index"},
{ "CEJOB", "Job"},
{ "CECOID", "Change_Order_Index"},
{ "CENUM", "Number"},
{ "CEDESC", "Description"},
{ "CEDATE", "Date"},
{ "CESVDT", "SoV_Send_Date"},
{ "CESTAT", "Status"},
{ "CETST", "Actual_Revenue_Status"},
{ "CEPRMET", "Pricing_Method"},
{ "CETOTES", "Total_Estimate"},
{ "CETOTPR", "Total_Price"},
{ "CEESTST", "Estimate_Status"},
{ "CEESTDT", "Estimate_Send_Date"},
{ "CECC", "Cc"},
{ "CEEPATH", "Estimate_Path"},
{ "CEOPSTP", "Operator_Stamp"},
{"CERWID", "Row_ID"},
{"CERWVR", "Row_Version"} };

		public PJDCRHeaderDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		/// <summary>
		/// Does nothing when the object does not implement INotifyLoadData; EndLoadData below
		/// follows the same rule.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			var loadable = dataObject as INotifyLoadData;
			loadable?.BeginLoadData();
		}

		public void EndLoadData(object dataObject)
		{
			var loadable = dataObject as INotifyLoadData;
			loadable?.EndLoadData();
		}

		public IEnumerable<string> GetFields()
		{
			// Includes CEDTSTP and CETMSTP, which SetField and GetField both route to the single
			// DateTimeStamp property.
			return new List<string> { "CEID", "CETYPE", "CEJOBID", "CEJOB", "CECOID", "CENUM", "CEDESC", "CEDATE", "CESVDT", "CESTAT", "CETST", "CEPRMET", "CETOTES", "CETOTPR", "CEESTST", "CEESTDT", "CECC", "CEEPATH", "CEOPSTP", "CEDTSTP", "CETMSTP", "CERWID", "CERWVR" };
		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var keys = new List<string>();

			// The int is cast straight to the enum, so an undefined number still gets here and
			// falls to the default case. Columns are added in the order the key's name lists them,
			// for example the CECOID-then-CEID key yields CECOID, CEID.
			switch((PJDCRHeaderKeyNum)keyNum)
			{
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEID):
					keys.Add("CEID");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEJOBIDCESORTNCESEQ):
					keys.Add("CEJOBID");
					keys.Add("CESORTN");
					keys.Add("CESEQ");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEJOBIDCERFCCESORTNCESEQ):
					keys.Add("CEJOBID");
					keys.Add("CERFC");
					keys.Add("CESORTN");
					keys.Add("CESEQ");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEJOBIDCESRCCESRCNMCESORTNCESEQ):
					keys.Add("CEJOBID");
					keys.Add("CESRC");
					keys.Add("CESRCNM");
					keys.Add("CESORTN");
					keys.Add("CESEQ");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEJOBIDCESSCESORTNCESEQ):
					keys.Add("CEJOBID");
					keys.Add("CESS");
					keys.Add("CESORTN");
					keys.Add("CESEQ");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEJOBCESORTNCESEQ):
					keys.Add("CEJOB");
					keys.Add("CESORTN");
					keys.Add("CESEQ");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCECOIDCEID):
					keys.Add("CECOID");
					keys.Add("CEID");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEJOBCEID):
					keys.Add("CEJOB");
					keys.Add("CEID");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEJOBIDCEID):
					keys.Add("CEJOBID");
					keys.Add("CEID");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEJOBIDCENUMCEID):
					keys.Add("CEJOBID");
					keys.Add("CENUM");
					keys.Add("CEID");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEJOBIDCESEQ):
					keys.Add("CEJOBID");
					keys.Add("CESEQ");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEJOBIDCESORTNCEID):
					keys.Add("CEJOBID");
					keys.Add("CESORTN");
					keys.Add("CEID");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEJOBIDCESTATCESORTNCESEQ):
					keys.Add("CEJOBID");
					keys.Add("CESTAT");
					keys.Add("CESORTN");
					keys.Add("CESEQ");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCESTATCEJOBIDCESORTNCESEQ):
					keys.Add("CESTAT");
					keys.Add("CEJOBID");
					keys.Add("CESORTN");
					keys.Add("CESEQ");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEJOBIDCECOIDCESORTNCESEQ):
					keys.Add("CEJOBID");
					keys.Add("CECOID");
					keys.Add("CESORTN");
					keys.Add("CESEQ");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCEJOBIDCERFIIDCESORTNCEID):
					keys.Add("CEJOBID");
					keys.Add("CERFIID");
					keys.Add("CESORTN");
					keys.Add("CEID");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCERWID):
					keys.Add("CERWID");
					break;
				case (PJDCRHeaderKeyNum.PJDCRHeaderKeyByCERWVR):
					keys.Add("CERWVR");
					break;


				default:
					// Any key number without a case throws here instead of returning an empty
					// list.
					throw new NotImplementedException();
			}

			return keys;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			// A null object or one of another type is ignored without error, and so is a column
			// name with no case.
			var record = dataObject as PJDCRHeader;

			if (record != null)
			{
				int roundDigits = 0;

				switch (fieldName)
				{
					case "CEID":
						// These casts unbox, so value must be boxed as exactly the target type: a
						// boxed int for a short column throws InvalidCastException. Only the three
						// date columns accept DBNull.
						record.Change_Request_Index = (double)value;
						break;
					case "CETYPE":
						record.Type = (short)value;
						break;
					case "CEJOBID":
						record.Job_Index = (double)value;
						break;
					case "CEJOB":
						record.Job = (string)value;
						break;
					case "CECOID":
						record.Change_Order_Index = (double)value;
						break;
					case "CENUM":
						record.Number = (string)value;
						break;
					case "CEDESC":
						record.Description = (string)value;
						break;
					case "CEDATE":
						// DBNull becomes null; a boxed DateTime unboxes to DateTime? directly.
						if (value is DBNull)
						{
							record.Date = null;
						}
						else
						{
						record.Date = (DateTime?)value;
						}
						break;
					case "CESVDT":
						if (value is DBNull)
						{
							record.SoV_Send_Date = null;
						}
						else
						{
						record.SoV_Send_Date = (DateTime?)value;
						}
						break;
					case "CESTAT":
						record.Status = (short)value;
						break;
					case "CETST":
						record.Actual_Revenue_Status = (short)value;
						break;
					case "CEPRMET":
						record.Pricing_Method = (short)value;
						break;
					case "CETOTES":
						// The column name is turned back into Total_Estimate for the delegate.
						// With a FieldDef of 2 decimal places, the value is passed through
						// AcctgMath.Round(value, 2) before it is stored.
						roundDigits = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						record.Total_Estimate = AcctgMath.Round((double)value, roundDigits);
						break;
					case "CETOTPR":
						roundDigits = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						record.Total_Price = AcctgMath.Round((double)value, roundDigits);
						break;
					case "CEESTST":
						record.Estimate_Status = (short)value;
						break;
					case "CEESTDT":
						if (value is DBNull)
						{
							record.Estimate_Send_Date = null;
						}
						else
						{
						record.Estimate_Send_Date = (DateTime?)value;
						}
						break;
					case "CECC":
						record.Cc = (string)value;
						break;
					case "CEEPATH":
						record.Estimate_Path = (string)value;
						break;
					case "CEOPSTP":
						record.Operator_Stamp = (string)value;
						break;
					case "CEDTSTP":
						{
							// The date and time columns each replace only their own half of
							// DateTimeStamp, so they can be set in either order. For example,
							// setting the time column to 14:30:05 and then the date column keeps
							// 14:30:05 and takes the new year, month and day. Milliseconds are
							// dropped, and the new DateTime has Kind Unspecified.
							var dateVal = (DateTime)value;
							record.DateTimeStamp = new DateTime(dateVal.Year, dateVal.Month, dateVal.Day, record.DateTimeStamp.Hour, record.DateTimeStamp.Minute, record.DateTimeStamp.Second);
						}
						break;
					case "CETMSTP":
						{
							var timeVal = (DateTime)value;
							record.DateTimeStamp = new DateTime(record.DateTimeStamp.Year, record.DateTimeStamp.Month, record.DateTimeStamp.Day, timeVal.Hour, timeVal.Minute, timeVal.Second);
						}
						break;
					case "CERWID":
						record.Row_ID = (string)value;
						break;
					case "CERWVR":
						record.Row_Version = (string)value;
						break;
				}
			}
		}
		public object GetField(object dataObject, string fieldName)
		{
			var record = dataObject as PJDCRHeader;
			// Stays null for a null or non-PJDCRHeader object and for an unknown column name.
			object retVal = null;

			if (record != null)
			{
				switch (fieldName)
				{
					case "CEID":
						retVal = record.Change_Request_Index;
						break;
					case "CETYPE":
						retVal = record.Type;
						break;
					case "CEJOBID":
						retVal = record.Job_Index;
						break;
					case "CEJOB":
						retVal = record.Job;
						break;
					case "CECOID":
						retVal = record.Change_Order_Index;
						break;
					case "CENUM":
						retVal = record.Number;
						break;
					case "CEDESC":
						retVal = record.Description;
						break;
					case "CEDATE":
						retVal = record.Date;
						break;
					case "CESVDT":
						retVal = record.SoV_Send_Date;
						break;
					case "CESTAT":
						retVal = record.Status;
						break;
					case "CETST":
						retVal = record.Actual_Revenue_Status;
						break;
					case "CEPRMET":
						retVal = record.Pricing_Method;
						break;
					case "CETOTES":
						retVal = record.Total_Estimate;
						break;
					case "CETOTPR":
						retVal = record.Total_Price;
						break;
					case "CEESTST":
						retVal = record.Estimate_Status;
						break;
					case "CEESTDT":
						retVal = record.Estimate_Send_Date;
						break;
					case "CECC":
						retVal = record.Cc;
						break;
					case "CEEPATH":
						retVal = record.Estimate_Path;
						break;
					case "CEOPSTP":
						retVal = record.Operator_Stamp;
						break;
					case "CEDTSTP":
						// Both stamp columns return the whole DateTimeStamp, date and time
						// together, not only their own half.
						retVal = record.DateTimeStamp;
						break;
					case "CETMSTP":
						retVal = record.DateTimeStamp;
						break;
					case "CERWID":
						retVal = record.Row_ID;
						break;
					case "CERWVR":
						retVal = record.Row_Version;
						break;
				}
			}

			return retVal;
		}

		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
			{
			   throw new ArgumentNullException("propertyName");
			}

			string result;
			// TryGetValue leaves result null for a property with no mapping, so unknown names
			// return null instead of throwing.
			FieldMappings.TryGetValue(propertyName, out result);
			return result;
		}
	}
}
