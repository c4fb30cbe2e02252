/*
 * Maps a PRSPayRateSetting entity to and from RK-prefixed column names through the
 * IEnhancedDataMapper members. GetFields lists the columns, and GetKeyFields names the columns of
 * each supported key. SetField and GetField switch on a column name to copy one value into or out
 * of the entity. Apart from the key, description, pay ID, operator stamp and row columns, each
 * column maps to a bool property, and RKDSTMP and RKTSTMP share the single DateTimeStamp property,
 * one supplying its date and the other its time.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;


namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PRSPayRateSettingDataMapper : IEnhancedDataMapper
	{

		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		/// <summary>
		/// Property name to column name, used by GetFieldMapping; the date and time stamp columns
		/// have no entry here.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>() {

			{ "Pay_Rate_Key", "RKID" },
			{ "Description", "RKDESC" },
			{ "Pay_ID", "RKPAY" },
			{ "Employee", "RKEMPL" },
			{ "Job", "RKJOB" },
			{ "Extra", "RKEXTRA" },
			{ "JC_Cost_Code", "RKPHASE" },
			{ "JC_Category", "RKCAT" },
			{ "Equipment", "RKEQUIP" },
			{ "EQ_Type", "RKEQTYP" },
			{ "Department", "RKDEPT" },
			{ "Certified_Class", "RKCCLS" },
			{ "Certified", "RKCERT" },
			{ "WC_Code", "RKWCCD" },
			{ "Union_ID", "RKUNION" },
			{ "Union_Local", "RKLOCAL" },
			{ "Union_Class", "RKCLASS" },
			{ "State", "RKSTATE" },
			{ "Shift", "RKSHIFT" },
			{ "Day_Of_The_Week", "RKDAY" },
			{ "Misc_1", "RKMISC1" },
			{ "Misc_2", "RKMISC2" },
			{ "Operator_Stamp", "RKOSTMP" },
			{ "Row_ID", "RKRWID" },
			{ "Row_Version", "RKRWVR" },
		};

		/// <summary>
		/// Inverse of FieldMappings, column name to property name, so the two must be changed
		/// together when a column is added or renamed.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>() {

			{ "RKID", "Pay_Rate_Key" },
			{ "RKDESC", "Description" },
			{ "RKPAY", "Pay_ID" },
			{ "RKEMPL", "Employee" },
			{ "RKJOB", "Job" },
			{ "RKEXTRA", "Extra" },
			{ "RKPHASE", "JC_Cost_Code" },
			{ "RKCAT", "JC_Category" },
			{ "RKEQUIP", "Equipment" },
			{ "RKEQTYP", "EQ_Type" },
			{ "RKDEPT", "Department" },
			{ "RKCCLS", "Certified_Class" },
			{ "RKCERT", "Certified" },
			{ "RKWCCD", "WC_Code" },
			{ "RKUNION", "Union_ID" },
			{ "RKLOCAL", "Union_Local" },
			{ "RKCLASS", "Union_Class" },
			{ "RKSTATE", "State" },
			{ "RKSHIFT", "Shift" },
			{ "RKDAY", "Day_Of_The_Week" },
			{ "RKMISC1", "Misc_1" },
			{ "RKMISC2", "Misc_2" },
			{ "RKOSTMP", "Operator_Stamp" },
			{ "RKRWID", "Row_ID" },
			{ "RKRWVR", "Row_Version" },
		};

		public PRSPayRateSettingDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			this._getFieldDefDelegate = getFieldDefDelegate;
		}

		/// <summary>
		/// Forwards only when the object implements INotifyLoadData; any other object, including
		/// null, is left untouched, and EndLoadData below behaves the same way.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			var notifyLoadData = dataObject as INotifyLoadData;

			if (notifyLoadData != null)
			{
				notifyLoadData.BeginLoadData();
			}
		}

		public void EndLoadData(object dataObject)
		{
			var notifyLoadData = dataObject as INotifyLoadData;

			if (notifyLoadData != null)
			{
				notifyLoadData.EndLoadData();
			}
		}

		public IEnumerable<string> GetFields()
		{

			// Lists 27 columns, two more than the dictionaries, because RKDSTMP and RKTSTMP split
			// DateTimeStamp into a date column and a time column.
			return new List<string>() {

				"RKID",
				"RKDESC",
				"RKPAY",
				"RKEMPL",
				"RKJOB",
				"RKEXTRA",
				"RKPHASE",
				"RKCAT",
				"RKEQUIP",
				"RKEQTYP",
				"RKDEPT",
				"RKCCLS",
				"RKCERT",
				"RKWCCD",
				"RKUNION",
				"RKLOCAL",
				"RKCLASS",
				"RKSTATE",
				"RKSHIFT",
				"RKDAY",
				"RKMISC1",
				"RKMISC2",
				"RKOSTMP",
				"RKDSTMP",
				"RKTSTMP",
				"RKRWID",
				"RKRWVR",
			};

		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var list = new List<string>();
			// Key 0 is the pay rate key column alone, and keys 22 and 23 are the row ID and row
			// version columns; any other key number throws NotImplementedException, so a new key
			// needs a case here.
			switch (keyNum)
			{
				case 0:
					list.Add("RKID");
					break;
				case 22:
					list.Add("RKRWID");
					break;
				case 23:
					list.Add("RKRWVR");
					break;
				default: 
					throw new NotImplementedException();
			}

			return list;
		}

		/// <summary>
		/// Copies one column value into a PRSPayRateSetting; other objects and unknown column names
		/// are ignored without error. The value's runtime type must match the cast: a null or
		/// non-bool value for a flag column throws, while text columns accept null.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			var entity = dataObject as PRSPayRateSetting;
			if (entity != null)
			{
				switch (fieldName)
				{

					case "RKID":
						entity.Pay_Rate_Key = (string)value;
						break;

					case "RKDESC":
						entity.Description = (string)value;
						break;

					case "RKPAY":
						entity.Pay_ID = (string)value;
						break;

					case "RKEMPL":
						entity.Employee = (bool)value;
						break;

					case "RKJOB":
						entity.Job = (bool)value;
						break;

					case "RKEXTRA":
						entity.Extra = (bool)value;
						break;

					case "RKPHASE":
						entity.JC_Cost_Code = (bool)value;
						break;

					case "RKCAT":
						entity.JC_Category = (bool)value;
						break;

					case "RKEQUIP":
						entity.Equipment = (bool)value;
						break;

					case "RKEQTYP":
						entity.EQ_Type = (bool)value;
						break;

					case "RKDEPT":
						entity.Department = (bool)value;
						break;

					case "RKCCLS":
						entity.Certified_Class = (bool)value;
						break;

					case "RKCERT":
						entity.Certified = (bool)value;
						break;

					case "RKWCCD":
						entity.WC_Code = (bool)value;
						break;

					case "RKUNION":
						entity.Union_ID = (bool)value;
						break;

					case "RKLOCAL":
						entity.Union_Local = (bool)value;
						break;

					case "RKCLASS":
						entity.Union_Class = (bool)value;
						break;

					case "RKSTATE":
						entity.State = (bool)value;
						break;

					case "RKSHIFT":
						entity.Shift = (bool)value;
						break;

					case "RKDAY":
						entity.Day_Of_The_Week = (bool)value;
						break;

					case "RKMISC1":
						entity.Misc_1 = (bool)value;
						break;

					case "RKMISC2":
						entity.Misc_2 = (bool)value;
						break;

					case "RKOSTMP":
						entity.Operator_Stamp = (string)value;
						break;

					// Replaces only the date half of DateTimeStamp and keeps its hour, minute and
					// second, while RKTSTMP does the reverse, so the two columns combine correctly
					// in either order.
					case "RKDSTMP":
						var RKDSTMP = (System.DateTime)value;
						entity.DateTimeStamp = new DateTime(RKDSTMP.Year, RKDSTMP.Month, RKDSTMP.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
						break;

					// For example, a stamp holding 08:30:00 set from an RKTSTMP value of 14:05:09
					// keeps its date and becomes 14:05:09; milliseconds are dropped and the result
					// has DateTimeKind.Unspecified.
					case "RKTSTMP":
						var RKTSTMP = (System.DateTime)value;
						entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, RKTSTMP.Hour, RKTSTMP.Minute, RKTSTMP.Second);
						break;

					case "RKRWID":
						entity.Row_ID = (string)value;
						break;

					case "RKRWVR":
						entity.Row_Version = (string)value;
						break;

				}
			}
		}

		/// <summary>
		/// Returns the column's value with the bool flags boxed; an unknown column or an object
		/// that is not a PRSPayRateSetting yields null.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			var entity = dataObject as PRSPayRateSetting;
			object value = null;
			if (entity != null)
			{
				switch (fieldName)
				{

					case "RKID":
						value = entity.Pay_Rate_Key;
						break;

					case "RKDESC":
						value = entity.Description;
						break;

					case "RKPAY":
						value = entity.Pay_ID;
						break;

					case "RKEMPL":
						value = entity.Employee;
						break;

					case "RKJOB":
						value = entity.Job;
						break;

					case "RKEXTRA":
						value = entity.Extra;
						break;

					case "RKPHASE":
						value = entity.JC_Cost_Code;
						break;

					case "RKCAT":
						value = entity.JC_Category;
						break;

					case "RKEQUIP":
						value = entity.Equipment;
						break;

					case "RKEQTYP":
						value = entity.EQ_Type;
						break;

					case "RKDEPT":
						value = entity.Department;
						break;

					case "RKCCLS":
						value = entity.Certified_Class;
						break;

					case "RKCERT":
						value = entity.Certified;
						break;

					case "RKWCCD":
						value = entity.WC_Code;
						break;

					case "RKUNION":
						value = entity.Union_ID;
						break;

					case "RKLOCAL":
						value = entity.Union_Local;
						break;

					case "RKCLASS":
						value = entity.Union_Class;
						break;

					case "RKSTATE":
						value = entity.State;
						break;

					case "RKSHIFT":
						value = entity.Shift;
						break;

					case "RKDAY":
						value = entity.Day_Of_The_Week;
						break;

					case "RKMISC1":
						value = entity.Misc_1;
						break;

					case "RKMISC2":
						value = entity.Misc_2;
						break;

					case "RKOSTMP":
						value = entity.Operator_Stamp;
						break;

					// Both stamp columns return the same full DateTimeStamp, date and time
					// together.
					case "RKDSTMP":
						value = entity.DateTimeStamp;
						break;

					case "RKTSTMP":
						value = entity.DateTimeStamp;
						break;

					case "RKRWID":
						value = entity.Row_ID;
						break;

					case "RKRWVR":
						value = entity.Row_Version;
						break;

				}
			}
			return value;
		}

		/// <summary>
		/// Translates a property name to its column; a name without an entry, such as
		/// DateTimeStamp, returns null because TryGetValue leaves the result at its default.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
				throw new ArgumentNullException(nameof(propertyName));
			string result;
			this.FieldMappings.TryGetValue(propertyName, out result);
			return result;
		}

	}

}
