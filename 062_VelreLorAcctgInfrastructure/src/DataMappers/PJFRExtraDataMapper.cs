using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// The data mapper class for the Field Report Contract Extra table.
    /// </summary>
    public class PJFRExtraDataMapper : DataMapperNotesAndAttachmentsBase<PJFRExtra, PJFRExtraKey>, IEnhancedDataMapper
	{
		#region Private Members
		/// <summary>
		/// Delegate for retrieving the field definition for the current database connection.
		/// </summary>
		private readonly System.Func<string, FieldDef> _getFieldDefDelegate;
		#endregion Private Members

		/// <summary>
		/// Initializes a new instance of the <see cref="PJFRExtraDataMapper"/> class with a Delegate
		/// for retrieving the Field Definition for the current database connection.
		/// </summary>
		/// <param name="getFieldDefDelegate">Delegate to return the field definition for the current database connection.</param>
		public PJFRExtraDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			// Kept for the life of the mapper; the numeric user-defined column asks it for its
			// decimal places on every SetField call.
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		#region Implementation of IDataMapper
		/// <summary>
		/// Marks the beginning of a client to bo load operation.
		/// </summary>
		/// <param name="dataObject">The current data object</param>
		public void BeginLoadData(object dataObject)
		{
			// Objects that don't implement INotifyLoadData are passed over.
			INotifyLoadData loadableObject = dataObject as INotifyLoadData;
			if (loadableObject != null)
				loadableObject.BeginLoadData();
		}

		/// <summary>
		/// Marks the ending of a client to bo load operation.
		/// </summary>
		/// <param name="dataObject">The current data object being loaded.</param>
		public void EndLoadData(object dataObject)
		{
			INotifyLoadData loadableObject = dataObject as INotifyLoadData;
			if (loadableObject != null)
				loadableObject.EndLoadData();
		}

		/// <summary>
		/// Returns an <see cref="System.Collections.IEnumerable"/> interface that can be used to iterate 
		/// over the set of fields defined in this record type.
		/// </summary>
		/// <returns>Fields in the entire Field Report Contract Extra record.</returns>
		public System.Collections.Generic.IEnumerable<string> GetFields()
		{
			var lstFields = new System.Collections.Generic.List<string>();

			// These names must match the cases in SetField and GetField; a column listed here
			// without a case is silently skipped there.
			lstFields.Add("EXID");
			lstFields.Add("EXFRID");
			lstFields.Add("EXTYPE");
			lstFields.Add("EXIDNUM");
			lstFields.Add("EXDESC");
			lstFields.Add("EXCUST1");
			lstFields.Add("EXCUST2");
			lstFields.Add("EXCUST3");
			lstFields.Add("EXCUST4");
			lstFields.Add("EXSTMP");
			lstFields.Add("EXDSTMP");
			lstFields.Add("EXTSTMP");
			lstFields.Add("EXRWID");
			lstFields.Add("EXRWVR");

			return lstFields;
		}

		/// <summary>
		/// Returns the set of fields that make up a unique key for an individual row.
		/// </summary>
		/// <param name="keyNum">Which key to use?  Each program may select on a different set of columns in the record.
		/// This parameter, in conjunction with <see cref="PJFRExtraDataMapper"/> (the table)
		/// uniquely identifies the key.
		/// </param>
		/// <returns>The columns that comprise the named key.</returns>
		public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
		{
			var lstFields = new System.Collections.Generic.List<string>();

			// Any key number not listed throws NotImplementedException. Key 22 lists EXFRID before
			// EXID, so rows order by report, then by extra.
			switch (keyNum)
			{
				case 0:
					lstFields.Add("EXID");
					break;

				case 8:
					lstFields.Add("EXFRID");
					break;

				case 22:
					lstFields.Add("EXFRID");
					lstFields.Add("EXID");
					break;

				case 38:
					lstFields.Add("EXRWID");
					break;

				case 39:
					lstFields.Add("EXRWVR");
					break;

				default:
					throw new NotImplementedException();
			}

			return lstFields;
		}

		/// <summary>
		/// This method sets the value of the named field to the passed in data.
		/// </summary>
		/// <param name="dataObject">The data object that is receiving data from the database</param>
		/// <param name="fieldName">The name of the field setting data</param>
		/// <param name="value">The value the field is being set to</param>
		public void SetField(object dataObject, string fieldName, object value)
		{
			PJFRExtra LclobjRow = dataObject as PJFRExtra;

			int NumericDecimals = 0;

			// Objects of another type and unknown field names are ignored without error.
			if (LclobjRow != null)
			{
				switch (fieldName)
				{
					case "EXID":
						LclobjRow.Extra_Index = (double)value;
						break;

					case "EXFRID":
						LclobjRow.Field_Report_Index = (double)value;
						break;

					case "EXTYPE":
						LclobjRow.Extra_Type = (string)value;
						break;

					case "EXIDNUM":
						LclobjRow.Identification_Number = (string)value;
						break;

					case "EXDESC":
						LclobjRow.Description = (string)value;
						break;

					case "EXCUST1":
						LclobjRow.FR_XWC_UD_Txt = (string)value;
						break;

					case "EXCUST2":
						// Only this column maps DBNull to null. The other casts throw
						// InvalidCastException if handed DBNull.
						if (value is DBNull)
							LclobjRow.FR_XWC_UD_Dt = null;
						else
							LclobjRow.FR_XWC_UD_Dt = (DateTime?)value;
						break;

					case "EXCUST3":
						LclobjRow.FR_XWC_UD_Chk = (bool)value;
						break;

					case "EXCUST4":
						// The delegate takes the property name, so the column is translated
						// through ReverseFieldMappings first. The value is then rounded to the
						// column's precision, e.g. 2 decimal places turns 3.14159 into 3.14. The
						// EXCUST4 entry must stay in ReverseFieldMappings or this throws
						// KeyNotFoundException.
						NumericDecimals = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						LclobjRow.FR_XWC_UD_Num = AcctgMath.Round((double)value, NumericDecimals);
						break;

					case "EXSTMP":
						LclobjRow.Operator_Stamp = (string)value;
						break;

					case "EXDSTMP":
						// EXDSTMP and EXTSTMP both write the one DateTimeStamp. This case takes
						// only the date and keeps the time already held. Either column can arrive
						// first and the result is the same.
						var date = (DateTime)value;
						LclobjRow.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day,
						LclobjRow.DateTimeStamp.Hour, LclobjRow.DateTimeStamp.Minute, LclobjRow.DateTimeStamp.Second);
						break;

					case "EXTSTMP":
						// Takes only the time, to the whole second, and keeps the date already
						// held. Fractional seconds are dropped.
						var time = (DateTime)value;
						LclobjRow.DateTimeStamp = new DateTime(LclobjRow.DateTimeStamp.Year, LclobjRow.DateTimeStamp.Month,
						LclobjRow.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
						break;

					case "EXRWID":
						LclobjRow.Row_ID = (string)value;
						break;

					case "EXRWVR":
						LclobjRow.Row_Version = (string)value;
						break;
				}
			}
		}

		/// <summary>
		/// Gets the value of the named field.
		/// </summary>
		/// <param name="dataObject">Object to read from.</param>
		/// <param name="fieldName">Field to read from the object.</param>
		/// <returns>The value of the field.</returns>
		public object GetField(object dataObject, string fieldName)
		{
			PJFRExtra LclobjRow = dataObject as PJFRExtra;
			object ReturnValue = null;
			// Returns null for an object of another type or an unknown field name.
			if (LclobjRow != null)
			{
				switch (fieldName)
				{
					case "EXID":
						ReturnValue = LclobjRow.Extra_Index;
						break;

					case "EXFRID":
						ReturnValue = LclobjRow.Field_Report_Index;
						break;

					case "EXTYPE":
						ReturnValue = LclobjRow.Extra_Type;
						break;

					case "EXIDNUM":
						ReturnValue = LclobjRow.Identification_Number;
						break;

					case "EXDESC":
						ReturnValue = LclobjRow.Description;
						break;

					case "EXCUST1":
						ReturnValue = LclobjRow.FR_XWC_UD_Txt;
						break;

					case "EXCUST2":
						ReturnValue = LclobjRow.FR_XWC_UD_Dt;
						break;

					case "EXCUST3":
						ReturnValue = LclobjRow.FR_XWC_UD_Chk;
						break;

					case "EXCUST4":
						ReturnValue = LclobjRow.FR_XWC_UD_Num;
						break;

					case "EXSTMP":
						ReturnValue = LclobjRow.Operator_Stamp;
						break;

					case "EXDSTMP":
						// Both stamp columns return the full DateTimeStamp. The writer takes the
						// date or time part it needs.
						ReturnValue = LclobjRow.DateTimeStamp;
						break;

					case "EXTSTMP":
						ReturnValue = LclobjRow.DateTimeStamp;
						break;

					case "EXRWID":
						ReturnValue = LclobjRow.Row_ID;
						break;

					case "EXRWVR":
						ReturnValue = LclobjRow.Row_Version;
						break;
				}
			}
			return ReturnValue;
		}
		/// <summary>
		/// Returns the mapping of a mappingName to DB field name.
		/// </summary>
		/// <param name="propertyName">Mapped name to look for field name for (property name)</param>
		/// <returns>Database field name if found - otherwise null</returns>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
				throw new ArgumentNullException("propertyName");
			string fieldMapping;
			// Returns null for a name with no entry, including DateTimeStamp, which is handled
			// only through the two stamp columns.
			FieldMappings.TryGetValue(propertyName, out fieldMapping);
			return fieldMapping;
		}

		#endregion Implementation of IDataMapper

		#region FieldMappings
		/// <summary>
		/// Maps an object property to its mapped database column name.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
			{
				{ "Extra_Index", "EXID" },
				{ "Field_Report_Index", "EXFRID" },
				{ "Extra_Type", "EXTYPE" },
				{ "Identification_Number", "EXIDNUM" },
				{ "Description", "EXDESC" },
				{ "FR_XWC_UD_Txt", "EXCUST1" },
				{ "FR_XWC_UD_Dt", "EXCUST2" },
				{ "FR_XWC_UD_Chk", "EXCUST3" },
				{ "FR_XWC_UD_Num", "EXCUST4" },
				{ "Operator_Stamp", "EXSTMP" },
				{ "Row_ID", "EXRWID" },
				{ "Row_Version", "EXRWVR" }
			};
		/// <summary>
		/// Maps a database column name to its object property name.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
			{
				{ "EXID", "Extra_Index" },
				{ "EXFRID", "Field_Report_Index" },
				{ "EXTYPE", "Extra_Type" },
				{ "EXIDNUM", "Identification_Number" },
				{ "EXDESC", "Description" },
				{ "EXCUST1", "FR_XWC_UD_Txt" },
				{ "EXCUST2", "FR_XWC_UD_Dt" },
				{ "EXCUST3", "FR_XWC_UD_Chk" },
				{ "EXCUST4", "FR_XWC_UD_Num" },
				{ "EXSTMP", "Operator_Stamp" },
				{ "EXRWID", "Row_ID" },
				{ "EXRWVR", "Row_Version" }
			};

		#endregion FieldMappings

	} //data mapper
} //namespace
