using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// The data mapper class for the Field Report Equipment table (record 2 of FIELDREPORTS.PJF).
	/// </summary>
	public class PJFREquipmentDataMapper : DataMapperNotesAndAttachmentsBase<PJFREquipment, PJFREquipmentKey>, IEnhancedDataMapper
	{
		#region Private Members
		/// <summary>
		/// Delegate for retrieving the field definition for the current database connection.
		/// </summary>
		private readonly System.Func<string, FieldDef> _getFieldDefDelegate;
		#endregion Private Members

		/// <summary>
		/// Initializes a new instance of the <see cref="PJFREquipmentDataMapper"/> class with a Delegate
		/// for retrieving the Field Definition for the current database connection.
		/// </summary>
		/// <param name="getFieldDefDelegate">Delegate to return the field definition for the current database connection.</param>
		public PJFREquipmentDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			// The hour, reading and numeric user-defined columns ask it for their decimal places.
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		#region Implementation of IDataMapper
		public void BeginLoadData(object dataObject)
		{
			INotifyLoadData loadableObject = dataObject as INotifyLoadData;
			if (loadableObject != null)
				loadableObject.BeginLoadData();
		}

		public void EndLoadData(object dataObject)
		{
			INotifyLoadData loadableObject = dataObject as INotifyLoadData;
			if (loadableObject != null)
				loadableObject.EndLoadData();
		}

		/// <summary>
		/// Fields in the entire Field Report Equipment record.
		/// </summary>
		public System.Collections.Generic.IEnumerable<string> GetFields()
		{
			var lstFields = new System.Collections.Generic.List<string>();
			lstFields.Add("EQID");
			lstFields.Add("EQFRID");
			lstFields.Add("EQUIP");
			lstFields.Add("EQDESC");
			lstFields.Add("EQAHRS");
			lstFields.Add("EQIHRS");
			lstFields.Add("EQREAD");
			lstFields.Add("EQRDUOM");
			lstFields.Add("EQOR");
			lstFields.Add("EQCUST1");
			lstFields.Add("EQCUST2");
			lstFields.Add("EQCUST3");
			lstFields.Add("EQCUST4");
			lstFields.Add("EQSTMP");
			lstFields.Add("EQDSTMP");
			lstFields.Add("EQTSTMP");
			lstFields.Add("EQRWID");
			lstFields.Add("EQRWVR");

			return lstFields;
		}

		/// <summary>
		/// The columns of each key, numbered as PJFREquipmentCountKeyNum numbers the same record's
		/// keys; any other number throws NotImplementedException.
		/// </summary>
		public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
		{
			var lstFields = new System.Collections.Generic.List<string>();

			switch (keyNum)
			{
				case 0:
					lstFields.Add("EQID");
					break;

				case 6:
					lstFields.Add("EQFRID");
					lstFields.Add("EQDSTMP");
					lstFields.Add("EQTSTMP");
					break;

				case 20:
					lstFields.Add("EQFRID");
					lstFields.Add("EQID");
					break;

				case 34:
					lstFields.Add("EQRWID");
					break;

				case 35:
					lstFields.Add("EQRWVR");
					break;

				default:
					throw new NotImplementedException();
			}

			return lstFields;
		}

		/// <summary>
		/// This method sets the value of the named field to the passed in data.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			PJFREquipment LclobjRow = dataObject as PJFREquipment;

			int NumericDecimals = 0;

			if (LclobjRow != null)
			{
				switch (fieldName)
				{
					case "EQID":
						LclobjRow.Equipment_Index = (double)value;
						break;

					case "EQFRID":
						LclobjRow.Field_Report_Index = (double)value;
						break;

					case "EQUIP":
						LclobjRow.Equipment = (string)value;
						break;

					case "EQDESC":
						LclobjRow.Description = (string)value;
						break;

					case "EQAHRS":
						NumericDecimals = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						LclobjRow.Active_Hours = AcctgMath.Round((double)value, NumericDecimals);
						break;

					case "EQIHRS":
						NumericDecimals = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						LclobjRow.Idle_Hours = AcctgMath.Round((double)value, NumericDecimals);
						break;

					case "EQREAD":
						NumericDecimals = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						LclobjRow.Reading = AcctgMath.Round((double)value, NumericDecimals);
						break;

					case "EQRDUOM":
						LclobjRow.Reading_Unit_Of_Measure = (string)value;
						break;

					case "EQOR":
						LclobjRow.Ownership_or_Rental = (string)value;
						break;

					case "EQCUST1":
						LclobjRow.FR_EQP_UD_Txt = (string)value;
						break;

					case "EQCUST2":
						if (value is DBNull)
							LclobjRow.FR_EQP_UD_Dt = null;
						else
							LclobjRow.FR_EQP_UD_Dt = (DateTime?)value;
						break;

					case "EQCUST3":
						LclobjRow.FR_EQP_UD_Chk = (bool)value;
						break;

					case "EQCUST4":
						NumericDecimals = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						LclobjRow.FR_EQP_UD_Num = AcctgMath.Round((double)value, NumericDecimals);
						break;

					case "EQSTMP":
						LclobjRow.Operator_Stamp = (string)value;
						break;

					case "EQDSTMP":
						// EQDSTMP and EQTSTMP both write the one DateTimeStamp: the date keeps the time held, the time keeps the date.
						var date = (DateTime)value;
						LclobjRow.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day,
						LclobjRow.DateTimeStamp.Hour, LclobjRow.DateTimeStamp.Minute, LclobjRow.DateTimeStamp.Second);
						break;

					case "EQTSTMP":
						var time = (DateTime)value;
						LclobjRow.DateTimeStamp = new DateTime(LclobjRow.DateTimeStamp.Year, LclobjRow.DateTimeStamp.Month,
						LclobjRow.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
						break;

					case "EQRWID":
						LclobjRow.Row_ID = (string)value;
						break;

					case "EQRWVR":
						LclobjRow.Row_Version = (string)value;
						break;

				}
			}
		}

		/// <summary>
		/// Gets the value of the named field; null for an object of another type or an unknown field name.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			PJFREquipment LclobjRow = dataObject as PJFREquipment;
			object ReturnValue = null;
			if (LclobjRow != null)
			{
				switch (fieldName)
				{
					case "EQID":
						ReturnValue = LclobjRow.Equipment_Index;
						break;

					case "EQFRID":
						ReturnValue = LclobjRow.Field_Report_Index;
						break;

					case "EQUIP":
						ReturnValue = LclobjRow.Equipment;
						break;

					case "EQDESC":
						ReturnValue = LclobjRow.Description;
						break;

					case "EQAHRS":
						ReturnValue = LclobjRow.Active_Hours;
						break;

					case "EQIHRS":
						ReturnValue = LclobjRow.Idle_Hours;
						break;

					case "EQREAD":
						ReturnValue = LclobjRow.Reading;
						break;

					case "EQRDUOM":
						ReturnValue = LclobjRow.Reading_Unit_Of_Measure;
						break;

					case "EQOR":
						ReturnValue = LclobjRow.Ownership_or_Rental;
						break;

					case "EQCUST1":
						ReturnValue = LclobjRow.FR_EQP_UD_Txt;
						break;

					case "EQCUST2":
						ReturnValue = LclobjRow.FR_EQP_UD_Dt;
						break;

					case "EQCUST3":
						ReturnValue = LclobjRow.FR_EQP_UD_Chk;
						break;

					case "EQCUST4":
						ReturnValue = LclobjRow.FR_EQP_UD_Num;
						break;

					case "EQSTMP":
						ReturnValue = LclobjRow.Operator_Stamp;
						break;

					case "EQDSTMP":
					case "EQTSTMP":
						ReturnValue = LclobjRow.DateTimeStamp;
						break;

					case "EQRWID":
						ReturnValue = LclobjRow.Row_ID;
						break;

					case "EQRWVR":
						ReturnValue = LclobjRow.Row_Version;
						break;

				}
			}
			return ReturnValue;
		}

		/// <summary>
		/// Returns the mapping of a property name to its DB field name, or null if it has none.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
				throw new ArgumentNullException("propertyName");
			string fieldMapping;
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
				{ "Equipment_Index", "EQID" },
				{ "Field_Report_Index", "EQFRID" },
				{ "Equipment", "EQUIP" },
				{ "Description", "EQDESC" },
				{ "Active_Hours", "EQAHRS" },
				{ "Idle_Hours", "EQIHRS" },
				{ "Reading", "EQREAD" },
				{ "Reading_Unit_Of_Measure", "EQRDUOM" },
				{ "Ownership_or_Rental", "EQOR" },
				{ "FR_EQP_UD_Txt", "EQCUST1" },
				{ "FR_EQP_UD_Dt", "EQCUST2" },
				{ "FR_EQP_UD_Chk", "EQCUST3" },
				{ "FR_EQP_UD_Num", "EQCUST4" },
				{ "Operator_Stamp", "EQSTMP" },
				{ "Row_ID", "EQRWID" },
				{ "Row_Version", "EQRWVR" }
			};
		/// <summary>
		/// Maps a database column name to its object property name.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
			{
				{ "EQID", "Equipment_Index" },
				{ "EQFRID", "Field_Report_Index" },
				{ "EQUIP", "Equipment" },
				{ "EQDESC", "Description" },
				{ "EQAHRS", "Active_Hours" },
				{ "EQIHRS", "Idle_Hours" },
				{ "EQREAD", "Reading" },
				{ "EQRDUOM", "Reading_Unit_Of_Measure" },
				{ "EQOR", "Ownership_or_Rental" },
				{ "EQCUST1", "FR_EQP_UD_Txt" },
				{ "EQCUST2", "FR_EQP_UD_Dt" },
				{ "EQCUST3", "FR_EQP_UD_Chk" },
				{ "EQCUST4", "FR_EQP_UD_Num" },
				{ "EQSTMP", "Operator_Stamp" },
				{ "EQRWID", "Row_ID" },
				{ "EQRWVR", "Row_Version" }
			};

		#endregion FieldMappings

	} //data mapper
} //namespace
