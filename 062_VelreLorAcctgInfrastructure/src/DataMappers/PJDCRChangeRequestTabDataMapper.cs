/*
 * Translates between PJDCRChangeRequestTab objects and CRE records whose fields carry short codes
 * such as CEID or CEAPPR. GetFields and GetKeyFields list the codes to read and the field order of
 * each index. SetField and GetField move single values between a code and its property.
 * BeginLoadData and EndLoadData pass load notifications on to objects that support them, so a run
 * of SetField calls can be bracketed. FieldMappings turns property names into codes for
 * GetFieldMapping, and ReverseFieldMappings turns codes back into property names when SetField
 * looks up the approved price's field definition.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Both mapping dictionaries are public and mutable. SetField relies on ReverseFieldMappings
	/// holding an entry for CEAPPR, so editing one dictionary without the other can break loading
	/// or lookup.
	/// </summary>
	public class PJDCRChangeRequestTabDataMapper : DataMapperNotesAndAttachmentsBase<VelreLor.AccountingCore.Entities.PJDCRChangeRequestTab, VelreLor.AccountingCore.Entities.PJDCRChangeRequestTabKey>, Sage.Data.CRE.IDataMapper
	{
		#region Property name to CRE field name mappings

		// Output mapping
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
		{
			{"Change_Request_Index", "CEID"},
			{"Type", "CETYPE"},
			{"Job", "CEJOB"},
			{"Change_Order_Index", "CECOID"},
			{"Number", "CENUM"},
			{"Description", "CEDESC"},
			{"Date", "CEDATE"},
			{"Source_Type", "CESRC"},
			{"Source_Type_Number", "CESRCNM"},
			{"Schedule_Impact", "CESCDIM"},
			{"Scope", "CESCOPE"},
			{"Status", "CESTAT"},
			{"Prelink_Status", "CEPSTAT"},
			{"Actual_Revenue_Status", "CETST"},
			{"Preapproved_Rev_Status", "CEPTST"},
			{"Approved_Price", "CEAPPR"},
			{"Prelink_Est_Sent_Date", "CEPESDT"},
			{"Cc", "CECC"},
			{"Operator_Stamp", "CEOPSTP"},
			{"Row_ID", "CERWID"},
			{"Row_Version", "CERWVR"}
		};
		// Input Mapping
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
		{
			{"CEID", "Change_Request_Index"},
			{"CETYPE", "Type"},
			{"CEJOB", "Job"},
			{"CECOID", "Change_Order_Index"},
			{"CENUM", "Number"},
			{"CEDESC", "Description"},
			{"CEDATE", "Date"},
			{"CESRC", "Source_Type"},
			{"CESRCNM", "Source_Type_Number"},
			{"CESCDIM", "Schedule_Impact"},
			{"CESCOPE", "Scope"},
			{"CESTAT", "Status"},
			{"CEPSTAT", "Prelink_Status"},
			{"CETST", "Actual_Revenue_Status"},
			{"CEPTST", "Preapproved_Rev_Status"},
			{"CEAPPR", "Approved_Price"},
			{"CEPESDT", "Prelink_Est_Sent_Date"},
			{"CECC", "Cc"},
			{"CEOPSTP", "Operator_Stamp"},
			{"CERWID", "Row_ID"},
			{"CERWVR", "Row_Version"}
		};

		#endregion Property name to CRE field name mappings

		#region Constructor

		/// <summary>
		/// Constructor - DataMapper
		/// </summary>
		public PJDCRChangeRequestTabDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			// Set Delegate
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// Takes a property name, not a field code, and returns that property's FieldDef. In this
		/// class it is called only for CEAPPR, to read the number of decimal places.
		/// </summary>
		private readonly Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;

		#endregion Properties

		#region IDataMapper Members

		public void BeginLoadData(object dataObject)
		{
			// The 'as' cast gives null for objects that do not implement INotifyLoadData, so the
			// call becomes a no-op instead of throwing.
			Sage.Data.CRE.INotifyLoadData dataObjectCasted = dataObject as Sage.Data.CRE.INotifyLoadData;
			if (dataObjectCasted != null)
				dataObjectCasted.BeginLoadData();
		}

		public void EndLoadData(object dataObject)
		{
			// Mirrors BeginLoadData: a null argument or an object without INotifyLoadData is
			// ignored.
			Sage.Data.CRE.INotifyLoadData dataObjectCasted = dataObject as Sage.Data.CRE.INotifyLoadData;
			if (dataObjectCasted != null)
				dataObjectCasted.EndLoadData();
		}

		#region GetFields

		/// <summary>
		/// Builds a new list of 23 codes on each call. These are the FieldMappings codes plus
		/// CEDTSTP and CETMSTP, which have no property of their own because SetField merges them
		/// into DateTimeStamp.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			List<string> fields = new List<string>();

			fields.Add("CEID");
			fields.Add("CETYPE");
			fields.Add("CEJOB");
			fields.Add("CECOID");
			fields.Add("CENUM");
			fields.Add("CEDESC");
			fields.Add("CEDATE");
			fields.Add("CESRC");
			fields.Add("CESRCNM");
			fields.Add("CESCDIM");
			fields.Add("CESCOPE");
			fields.Add("CESTAT");
			fields.Add("CEPSTAT");
			fields.Add("CETST");
			fields.Add("CEPTST");
			fields.Add("CEAPPR");
			fields.Add("CEPESDT");
			fields.Add("CECC");
			fields.Add("CEOPSTP");
			// CEDTSTP carries only the date part and CETMSTP only the time part of the single
			// DateTimeStamp property.
			fields.Add("CEDTSTP");
			fields.Add("CETMSTP");
			fields.Add("CERWID");
			fields.Add("CERWVR");

			return fields;
		}
		#endregion GetFields

		#region GetKeyFields

		/// <summary>
		/// Returns the field codes of the index selected by keyNum, in key order, where the first
		/// code is the most significant. Several codes here (CEJOBID, CESORTN, CESEQ, CERFC, CESS,
		/// CERFIID) appear only in keys and have no case in SetField or GetField.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			List<string> keyFields = new List<string>();

			switch (keyNum)
			{
				case (int)PJDCRChangeRequestTab.KeyNum.CEIDX:
					keyFields.Add("CEID");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.Parent_IDX:
					keyFields.Add("CEJOBID");
					keyFields.Add("CESORTN");
					keyFields.Add("CESEQ");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.Needing_Revenue_Status_IDX:
					keyFields.Add("CEJOBID");
					keyFields.Add("CERFC");
					keyFields.Add("CESORTN");
					keyFields.Add("CESEQ");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.Source_Type_IDX:
					keyFields.Add("CEJOBID");
					keyFields.Add("CESRC");
					keyFields.Add("CESRCNM");
					keyFields.Add("CESORTN");
					keyFields.Add("CESEQ");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.Status_IDX:
					keyFields.Add("CEJOBID");
					keyFields.Add("CESS");
					keyFields.Add("CESORTN");
					keyFields.Add("CESEQ");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.Parent_Alternate:
					keyFields.Add("CEJOB");
					keyFields.Add("CESORTN");
					keyFields.Add("CESEQ");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.Change_Order_Tab_IDX:
					keyFields.Add("CECOID");
					keyFields.Add("CEID");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.Job_Alt:
					keyFields.Add("CEJOB");
					keyFields.Add("CEID");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.Jobid_Alt:
					keyFields.Add("CEJOBID");
					keyFields.Add("CEID");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.CENUM_IDX:
					keyFields.Add("CEJOBID");
					keyFields.Add("CENUM");
					keyFields.Add("CEID");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.Jobid_Seq_Alt:
					keyFields.Add("CEJOBID");
					keyFields.Add("CESEQ");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.Parent_IDN:
					keyFields.Add("CEJOBID");
					keyFields.Add("CESORTN");
					keyFields.Add("CEID");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.Parent_Status_Alternate_IDX:
					keyFields.Add("CEJOBID");
					keyFields.Add("CESTAT");
					keyFields.Add("CESORTN");
					keyFields.Add("CESEQ");
					break;

				// Holds the same fields as Parent_Status_Alternate_IDX, but CESTAT comes before
				// CEJOBID, so rows group by status across all jobs.
				case (int)PJDCRChangeRequestTab.KeyNum.Status_Alternate_IDX:
					keyFields.Add("CESTAT");
					keyFields.Add("CEJOBID");
					keyFields.Add("CESORTN");
					keyFields.Add("CESEQ");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.Change_Order_IDX:
					keyFields.Add("CEJOBID");
					keyFields.Add("CECOID");
					keyFields.Add("CESORTN");
					keyFields.Add("CESEQ");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.ChangeRequestTypeIndex:
					keyFields.Add("CEJOBID");
					keyFields.Add("CERFIID");
					keyFields.Add("CESORTN");
					keyFields.Add("CEID");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.CERWID_Index:
					keyFields.Add("CERWID");
					break;

				case (int)PJDCRChangeRequestTab.KeyNum.CERWVR_Index:
					keyFields.Add("CERWVR");
					break;

				// A key number with no case throws instead of returning an empty list, so each new
				// KeyNum value needs a case added here.
				default:
					throw new NotImplementedException();
			}

			return keyFields;
		}

		#endregion GetKeyFields

		#region SetField

		/// <summary>
		/// Does nothing when the object is not a PJDCRChangeRequestTab or the code is unknown. Each
		/// cast unboxes, so the value must be exactly the boxed type: a boxed int for CETYPE throws
		/// InvalidCastException. DBNull is accepted only for the two nullable date fields.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			PJDCRChangeRequestTab dataObjectCasted = dataObject as PJDCRChangeRequestTab;
			if(dataObjectCasted != null)
			{
				// Declared before the switch because C# switch sections share one scope. Only the
				// CEAPPR case uses it.
				int decimalPrecisionApprovedPrice = 0;
				switch(fieldName)
				{
					case "CEID":
						dataObjectCasted.Change_Request_Index = (double)value;
						break;
					case "CETYPE":
						dataObjectCasted.Type = (short)value;
						break;
					case "CEJOB":
						dataObjectCasted.Job = (string)value;
						break;
					case "CECOID":
						dataObjectCasted.Change_Order_Index = (double)value;
						break;
					case "CENUM":
						dataObjectCasted.Number = (string)value;
						break;
					case "CEDESC":
						dataObjectCasted.Description = (string)value;
						break;
					case "CEDATE":
						// DBNull becomes null. Any other value must be a boxed DateTime or
						// DateTime?.
						dataObjectCasted.Date = (value is System.DBNull) ? null : (DateTime?)value;
						break;
					case "CESRC":
						dataObjectCasted.Source_Type = (string)value;
						break;
					case "CESRCNM":
						dataObjectCasted.Source_Type_Number = (string)value;
						break;
					case "CESCDIM":
						dataObjectCasted.Schedule_Impact = (string)value;
						break;
					case "CESCOPE":
						dataObjectCasted.Scope = (string)value;
						break;
					case "CESTAT":
						dataObjectCasted.Status = (short)value;
						break;
					case "CEPSTAT":
						dataObjectCasted.Prelink_Status = (short)value;
						break;
					case "CETST":
						dataObjectCasted.Actual_Revenue_Status = (short)value;
						break;
					case "CEPTST":
						dataObjectCasted.Preapproved_Rev_Status = (short)value;
						break;
					case "CEAPPR":
						// ReverseFieldMappings["CEAPPR"] gives "Approved_Price", and the delegate
						// returns that property's FieldDef. With NumericDecimalPlaces of 2, a
						// stored 12.3456 is passed as AcctgMath.Round(12.3456, 2). The delegate
						// must not return null here.
						decimalPrecisionApprovedPrice = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						dataObjectCasted.Approved_Price = VelreLor.AccountingCore.AcctgMath.Round((double)value, decimalPrecisionApprovedPrice);
						break;
					case "CEPESDT":
						dataObjectCasted.Prelink_Est_Sent_Date = (value is System.DBNull) ? null : (DateTime?)value;
						break;
					case "CECC":
						dataObjectCasted.Cc = (string)value;
						break;
					case "CEOPSTP":
						dataObjectCasted.Operator_Stamp = (string)value;
						break;
					case "CEDTSTP":
						// Replaces only the date and keeps the hour, minute and second already in
						// the stamp. For example, a stamp at 14:05:30 combined with a value on day
						// D becomes D at 14:05:30. Because each of the two cases preserves the
						// other half, CEDTSTP and CETMSTP can arrive in either order. Milliseconds
						// are dropped and the resulting Kind is Unspecified.
						DateTime setDate = (DateTime)value;
						dataObjectCasted.DateTimeStamp = new DateTime(setDate.Year, setDate.Month, setDate.Day, dataObjectCasted.DateTimeStamp.Hour, dataObjectCasted.DateTimeStamp.Minute, dataObjectCasted.DateTimeStamp.Second);
						break;
					case "CETMSTP":
						// Replaces only the hour, minute and second and keeps the stamp's existing
						// year, month and day. Any date part in the incoming value is ignored.
						DateTime setTime = (DateTime)value;
						dataObjectCasted.DateTimeStamp = new DateTime(dataObjectCasted.DateTimeStamp.Year, dataObjectCasted.DateTimeStamp.Month, dataObjectCasted.DateTimeStamp.Day, setTime.Hour, setTime.Minute, setTime.Second);
						break;
					case "CERWID":
						dataObjectCasted.Row_ID = (string)value;
						break;
					case "CERWVR":
						dataObjectCasted.Row_Version = (string)value;
						break;
					// Unknown codes are ignored silently, including the key-only codes returned by
					// GetKeyFields.
					default:
						return;
				}
			}
		}
		#endregion SetField

		#region GetField

		/// <summary>
		/// Returns the property value boxed, or null when the object is the wrong type or the code
		/// is unknown. A null Date or Prelink_Est_Sent_Date also yields null, so null alone does
		/// not show which case occurred.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			PJDCRChangeRequestTab dataObjectCasted = dataObject as PJDCRChangeRequestTab;
			object outputValue = null;

			if(dataObjectCasted != null)
			{
				switch(fieldName)
				{
					case "CEID":
						outputValue = dataObjectCasted.Change_Request_Index;
						break;
					case "CETYPE":
						outputValue = dataObjectCasted.Type;
						break;
					case "CEJOB":
						outputValue = dataObjectCasted.Job;
						break;
					case "CECOID":
						outputValue = dataObjectCasted.Change_Order_Index;
						break;
					case "CENUM":
						outputValue = dataObjectCasted.Number;
						break;
					case "CEDESC":
						outputValue = dataObjectCasted.Description;
						break;
					case "CEDATE":
						outputValue = dataObjectCasted.Date;
						break;
					case "CESRC":
						outputValue = dataObjectCasted.Source_Type;
						break;
					case "CESRCNM":
						outputValue = dataObjectCasted.Source_Type_Number;
						break;
					case "CESCDIM":
						outputValue = dataObjectCasted.Schedule_Impact;
						break;
					case "CESCOPE":
						outputValue = dataObjectCasted.Scope;
						break;
					case "CESTAT":
						outputValue = dataObjectCasted.Status;
						break;
					case "CEPSTAT":
						outputValue = dataObjectCasted.Prelink_Status;
						break;
					case "CETST":
						outputValue = dataObjectCasted.Actual_Revenue_Status;
						break;
					case "CEPTST":
						outputValue = dataObjectCasted.Preapproved_Rev_Status;
						break;
					case "CEAPPR":
						outputValue = dataObjectCasted.Approved_Price;
						break;
					case "CEPESDT":
						outputValue = dataObjectCasted.Prelink_Est_Sent_Date;
						break;
					case "CECC":
						outputValue = dataObjectCasted.Cc;
						break;
					case "CEOPSTP":
						outputValue = dataObjectCasted.Operator_Stamp;
						break;
					// CEDTSTP and CETMSTP each return the whole DateTimeStamp with both date and
					// time. This mapper does not split the value into separate date and time
					// parts.
					case "CEDTSTP":
						outputValue = dataObjectCasted.DateTimeStamp;
						break;
					case "CETMSTP":
						outputValue = dataObjectCasted.DateTimeStamp;
						break;
					case "CERWID":
						outputValue = dataObjectCasted.Row_ID;
						break;
					case "CERWVR":
						outputValue = dataObjectCasted.Row_Version;
						break;
					default:
						break;
				}
			}

			return outputValue;
		}
		#endregion GetField

		#endregion IDataMapper Members

		#region IDataMapper Methods

		#region GetFieldMapping string

		/// <summary>
		/// Looks up a property name in FieldMappings with the default case-sensitive comparer. For
		/// example, "Approved_Price" gives "CEAPPR". "DateTimeStamp" and any unknown name give null
		/// rather than throwing, and only a null argument throws.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
				throw new ArgumentNullException("propertyName");

			string fieldName = null;

			// TryGetValue sets fieldName to null on a miss, so the return value can be used
			// without checking the boolean result.
			FieldMappings.TryGetValue(propertyName, out fieldName);

			return fieldName;
		}

		#endregion GetFieldMapping string

		#endregion IDataMapper Methods
	}
}
