using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// The data mapper class for the Field Report Event table.
	/// </summary>
	public class PJFREventDataMapper : DataMapperNotesAndAttachmentsBase<PJFREvent, PJFREventKey>, IEnhancedDataMapper
	{
		#region Private Members
		/// <summary>
		/// Delegate for retrieving the field definition for the current database connection.
		/// </summary>
		private readonly System.Func<string, FieldDef> _getFieldDefDelegate;
		#endregion Private Members

		/// <summary>
		/// Initializes a new instance of the <see cref="PJFREventDataMapper"/> class with a Delegate
		/// for retrieving the Field Definition for the current database connection.
		/// </summary>
		/// <param name="getFieldDefDelegate">Delegate to return the field definition for the current database connection.</param>
		public PJFREventDataMapper(Func<string, FieldDef> getFieldDefDelegate)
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
		/// <returns>Fields in the entire Field Report Event record.</returns>
		public System.Collections.Generic.IEnumerable<string> GetFields()
		{
			var lstFields = new System.Collections.Generic.List<string>();

			// These names must match the cases in SetField and GetField; a column listed here
			// without a case is silently skipped there.
			lstFields.Add("EVID");
			lstFields.Add("EVFRID");
			lstFields.Add("EVTYPE");
			lstFields.Add("EVFRTME");
			lstFields.Add("EVTOTME");
			lstFields.Add("EVEQUIP");
			lstFields.Add("EVEQDES");
			lstFields.Add("EVCUST1");
			lstFields.Add("EVCUST2");
			lstFields.Add("EVCUST3");
			lstFields.Add("EVCUST4");
			lstFields.Add("EVSTMP");
			lstFields.Add("EVDSTMP");
			lstFields.Add("EVTSTMP");
			lstFields.Add("EVRWID");
			lstFields.Add("EVRWVR");

			return lstFields;
		}

		/// <summary>
		/// Returns the set of fields that make up a unique key for an individual row.
		/// </summary>
		/// <param name="keyNum">Which key to use?  Each program may select on a different set of columns in the record.
		/// This parameter, in conjunction with <see cref="PJFREventDataMapper"/> (the table)
		/// uniquely identifies the key.
		/// </param>
		/// <returns>The columns that comprise the named key.</returns>
		public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
		{
			var lstFields = new System.Collections.Generic.List<string>();

			// Any key number not listed throws NotImplementedException. Key 21 lists EVFRID before
			// EVID, so rows order by report, then by event.
			switch (keyNum)
			{
				case 0:
					lstFields.Add("EVID");
					break;

				case 7:
					lstFields.Add("EVFRID");
					break;

				case 21:
					lstFields.Add("EVFRID");
					lstFields.Add("EVID");
					break;

				case 36:
					lstFields.Add("EVRWID");
					break;

				case 37:
					lstFields.Add("EVRWVR");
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
			PJFREvent LclobjRow = dataObject as PJFREvent;

			int NumericDecimals = 0;

			// Objects of another type and unknown field names are ignored without error.
			if (LclobjRow != null)
			{
				switch (fieldName)
				{
					case "EVID":
						LclobjRow.Event_Index = (double)value;
						break;

					case "EVFRID":
						LclobjRow.Field_Report_Index = (double)value;
						break;

					case "EVTYPE":
						LclobjRow.FR_Event_Type = (string)value;
						break;

					case "EVFRTME":
						LclobjRow.From_Time = (string)value;
						break;

					case "EVTOTME":
						LclobjRow.To_Time = (string)value;
						break;

					case "EVEQUIP":
						LclobjRow.Equipment = (string)value;
						break;

					case "EVEQDES":
						LclobjRow.Equipment_Description = (string)value;
						break;

					case "EVCUST1":
						LclobjRow.FR_EVT_UD_Txt = (string)value;
						break;

					case "EVCUST2":
						// Only this column maps DBNull to null. The other casts throw
						// InvalidCastException if handed DBNull.
						if (value is DBNull)
							LclobjRow.FR_EVT_UD_Dt = null;
						else
							LclobjRow.FR_EVT_UD_Dt = (DateTime?)value;
						break;

					case "EVCUST3":
						LclobjRow.FR_EVT_UD_Chk = (bool)value;
						break;

					case "EVCUST4":
						// The delegate takes the property name, so the column is translated
						// through ReverseFieldMappings first. The value is then rounded to the
						// column's precision, e.g. 2 decimal places turns 3.14159 into 3.14. The
						// EVCUST4 entry must stay in ReverseFieldMappings or this throws
						// KeyNotFoundException.
						NumericDecimals = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						LclobjRow.FR_EVT_UD_Num = AcctgMath.Round((double)value, NumericDecimals);
						break;

					case "EVSTMP":
						LclobjRow.Operator_Stamp = (string)value;
						break;

					case "EVDSTMP":
						// EVDSTMP and EVTSTMP both write the one DateTimeStamp. This case takes
						// only the date and keeps the hour, minute and second already held. Either
						// column can arrive first and the result is the same.
						var date = (DateTime)value;
						LclobjRow.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day,
						LclobjRow.DateTimeStamp.Hour, LclobjRow.DateTimeStamp.Minute, LclobjRow.DateTimeStamp.Second);
						break;

					case "EVTSTMP":
						// Takes only the time, to the whole second, and keeps the date already
						// held. Any fractional seconds are dropped, e.g. a stored time of 14:30:05
						// ends up as 14:30:05 on the earlier date.
						var time = (DateTime)value;
						LclobjRow.DateTimeStamp = new DateTime(LclobjRow.DateTimeStamp.Year, LclobjRow.DateTimeStamp.Month,
						LclobjRow.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
						break;

					case "EVRWID":
						LclobjRow.Row_ID = (string)value;
						break;

					case "EVRWVR":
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
			PJFREvent LclobjRow = dataObject as PJFREvent;
			object ReturnValue = null;
			// Returns null for an object of another type or an unknown field name.
			if (LclobjRow != null)
			{
				switch (fieldName)
				{
					case "EVID":
						ReturnValue = LclobjRow.Event_Index;
						break;

					case "EVFRID":
						ReturnValue = LclobjRow.Field_Report_Index;
						break;

					case "EVTYPE":
						ReturnValue = LclobjRow.FR_Event_Type;
						break;

					case "EVFRTME":
						ReturnValue = LclobjRow.From_Time;
						break;

					case "EVTOTME":
						ReturnValue = LclobjRow.To_Time;
						break;

					case "EVEQUIP":
						ReturnValue = LclobjRow.Equipment;
						break;

					case "EVEQDES":
						ReturnValue = LclobjRow.Equipment_Description;
						break;

					case "EVCUST1":
						ReturnValue = LclobjRow.FR_EVT_UD_Txt;
						break;

					case "EVCUST2":
						ReturnValue = LclobjRow.FR_EVT_UD_Dt;
						break;

					case "EVCUST3":
						ReturnValue = LclobjRow.FR_EVT_UD_Chk;
						break;

					case "EVCUST4":
						ReturnValue = LclobjRow.FR_EVT_UD_Num;
						break;

					case "EVSTMP":
						ReturnValue = LclobjRow.Operator_Stamp;
						break;

					case "EVDSTMP":
						// Both stamp columns return the full DateTimeStamp. The writer takes the
						// date or time part it needs.
						ReturnValue = LclobjRow.DateTimeStamp;
						break;

					case "EVTSTMP":
						ReturnValue = LclobjRow.DateTimeStamp;
						break;

					case "EVRWID":
						ReturnValue = LclobjRow.Row_ID;
						break;

					case "EVRWVR":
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
			// Returns null for a name with no entry, including DateTimeStamp, which is read and
			// written only through the two stamp columns.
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
				{ "Event_Index", "EVID" },
				{ "Field_Report_Index", "EVFRID" },
				{ "FR_Event_Type", "EVTYPE" },
				{ "From_Time", "EVFRTME" },
				{ "To_Time", "EVTOTME" },
				{ "Equipment", "EVEQUIP" },
				{ "Equipment_Description", "EVEQDES" },
				{ "FR_EVT_UD_Txt", "EVCUST1" },
				{ "FR_EVT_UD_Dt", "EVCUST2" },
				{ "FR_EVT_UD_Chk", "EVCUST3" },
				{ "FR_EVT_UD_Num", "EVCUST4" },
				{ "Operator_Stamp", "EVSTMP" },
				{ "Row_ID", "EVRWID" },
				{ "Row_Version", "EVRWVR" }
			};
		/// <summary>
		/// Maps a database column name to its object property name.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
			{
				{ "EVID", "Event_Index" },
				{ "EVFRID", "Field_Report_Index" },
				{ "EVTYPE", "FR_Event_Type" },
				{ "EVFRTME", "From_Time" },
				{ "EVTOTME", "To_Time" },
				{ "EVEQUIP", "Equipment" },
				{ "EVEQDES", "Equipment_Description" },
				{ "EVCUST1", "FR_EVT_UD_Txt" },
				{ "EVCUST2", "FR_EVT_UD_Dt" },
				{ "EVCUST3", "FR_EVT_UD_Chk" },
				{ "EVCUST4", "FR_EVT_UD_Num" },
				{ "EVSTMP", "Operator_Stamp" },
				{ "EVRWID", "Row_ID" },
				{ "EVRWVR", "Row_Version" }
			};

		#endregion FieldMappings

	} //data mapper
} //namespace
