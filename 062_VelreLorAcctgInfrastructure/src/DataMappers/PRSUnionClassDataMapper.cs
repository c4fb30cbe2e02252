/*
 * Maps a PRSUnionClass entity to and from CL-prefixed column names. GetFields lists the columns,
 * GetKeyFields gives the columns of each key, SetField and GetField copy one value by column name,
 * and GetFieldMapping translates property names. Every mapped property is a string, and CLDSTMP
 * and CLTSTMP together fill the single DateTimeStamp property, one with its date and one with its
 * time.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;


namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PRSUnionClassDataMapper : IEnhancedDataMapper
	{

		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>() {

			{ "Union_ID", "CLUNID" },
			{ "Union_Local", "CLLOCID" },
			{ "Union_Class", "CLID" },
			{ "Union_Class_Description", "CLDESC" },
			{ "Operator_Stamp", "CLOSTMP" },
			{ "Row_ID", "CLRWID" },
			{ "Row_Version", "CLRWVR" },
		};

		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>() {

			{ "CLUNID", "Union_ID" },
			{ "CLLOCID", "Union_Local" },
			{ "CLID", "Union_Class" },
			{ "CLDESC", "Union_Class_Description" },
			{ "CLOSTMP", "Operator_Stamp" },
			{ "CLRWID", "Row_ID" },
			{ "CLRWVR", "Row_Version" },
		};

		public PRSUnionClassDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			this._getFieldDefDelegate = getFieldDefDelegate;
		}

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

			// Nine columns, two more than the dictionaries, because the date and time stamp
			// columns share DateTimeStamp.
			return new List<string>() {

				"CLUNID",
				"CLLOCID",
				"CLID",
				"CLDESC",
				"CLOSTMP",
				"CLDSTMP",
				"CLTSTMP",
				"CLRWID",
				"CLRWVR",
			};

		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var list = new List<string>();
			switch (keyNum)
			{
				// Key 0 is the composite of union ID, local and class in that order, and key 1 is
				// the class column alone; keys 18 and 19 are row ID and row version, and any other
				// number throws NotImplementedException.
				case 0:
					list.Add("CLUNID");
					list.Add("CLLOCID");
					list.Add("CLID");
					break;
				case 1:
					list.Add("CLID");
					break;
				case 18:
					list.Add("CLRWID");
					break;
				case 19:
					list.Add("CLRWVR");
					break;
				default: 
					throw new NotImplementedException();
			}

			return list;
		}

		/// <summary>
		/// Ignores objects that are not a PRSUnionClass and unknown columns; a null value is
		/// accepted for the string columns, but the stamp columns need a DateTime or the cast
		/// throws.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			var entity = dataObject as PRSUnionClass;
			if (entity != null)
			{
				switch (fieldName)
				{

					case "CLUNID":
						entity.Union_ID = (string)value;
						break;

					case "CLLOCID":
						entity.Union_Local = (string)value;
						break;

					case "CLID":
						entity.Union_Class = (string)value;
						break;

					case "CLDESC":
						entity.Union_Class_Description = (string)value;
						break;

					case "CLOSTMP":
						entity.Operator_Stamp = (string)value;
						break;

					// Keeps the stamp's time of day and replaces its date, while CLTSTMP keeps the
					// date and replaces the time, so the pair combine in either order, dropping
					// milliseconds.
					case "CLDSTMP":
						var CLDSTMP = (System.DateTime)value;
						entity.DateTimeStamp = new DateTime(CLDSTMP.Year, CLDSTMP.Month, CLDSTMP.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
						break;

					case "CLTSTMP":
						var CLTSTMP = (System.DateTime)value;
						entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, CLTSTMP.Hour, CLTSTMP.Minute, CLTSTMP.Second);
						break;

					case "CLRWID":
						entity.Row_ID = (string)value;
						break;

					case "CLRWVR":
						entity.Row_Version = (string)value;
						break;

				}
			}
		}

		/// <summary>
		/// Unknown columns or other object types yield null; both stamp columns return the full
		/// DateTimeStamp.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			var entity = dataObject as PRSUnionClass;
			object value = null;
			if (entity != null)
			{
				switch (fieldName)
				{

					case "CLUNID":
						value = entity.Union_ID;
						break;

					case "CLLOCID":
						value = entity.Union_Local;
						break;

					case "CLID":
						value = entity.Union_Class;
						break;

					case "CLDESC":
						value = entity.Union_Class_Description;
						break;

					case "CLOSTMP":
						value = entity.Operator_Stamp;
						break;

					case "CLDSTMP":
						value = entity.DateTimeStamp;
						break;

					case "CLTSTMP":
						value = entity.DateTimeStamp;
						break;

					case "CLRWID":
						value = entity.Row_ID;
						break;

					case "CLRWVR":
						value = entity.Row_Version;
						break;

				}
			}
			return value;
		}

		/// <summary>
		/// A null name throws ArgumentNullException, and a name with no entry returns null.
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
