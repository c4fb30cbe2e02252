/*
 * Maps PRSUnion entity properties to and from flat column names so the data layer can read and
 * write a union record one column at a time. GetFields lists the columns, GetKeyFields gives the
 * columns for each supported key number, and SetField and GetField switch on the column name to
 * move a value. FieldMappings and ReverseFieldMappings relate property and column names in each
 * direction. Two columns, a date part and a time part, share the single DateTimeStamp property.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PRSUnionDataMapper : IEnhancedDataMapper, IDataMapper
	{
		readonly Func<string, FieldDef> _getFieldDefDelegate;
		/// <summary>
		/// Keyed by entity property name and giving the column name; ReverseFieldMappings holds the
		/// same pairs inverted, so both must change together.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
			{"Union_ID", "UNID"},
			{"Union_Description", "UNDESC"},
			{"Address_1", "UNADDR1"},
			{"Address_2", "UNADDR2"},
			{"City", "UNCITY"},
			{"State", "UNSTATE"},
			{"Zip_Code", "UNZIP"},
			{"Contact_Name", "UNREP"},
			{"Contact_Phone_Number", "UNPHON"},
			{"Contact_FAX_Number", "UNFAX"},
			{"Operator_Stamp", "UNOSTMP"},
			{"Row_ID", "UNRWID"},
			{"Row_Version", "UNRWVR"}
		};
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
		{
			{"UNID", "Union_ID"},
			{"UNDESC", "Union_Description"},
			{"UNADDR1", "Address_1"},
			{"UNADDR2", "Address_2"},
			{"UNCITY", "City"},
			{"UNSTATE", "State"},
			{"UNZIP", "Zip_Code"},
			{"UNREP", "Contact_Name"},
			{"UNPHON", "Contact_Phone_Number"},
			{"UNFAX", "Contact_FAX_Number"},
			{"UNOSTMP", "Operator_Stamp"},
			{"UNRWID", "Row_ID"},
			{"UNRWVR", "Row_Version"}
		};
		public PRSUnionDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		/// <summary>
		/// Forwards the call only when the object implements INotifyLoadData; any other object,
		/// including null, is ignored.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			var listener = dataObject as INotifyLoadData;
			if (listener != null)
			{
				listener.BeginLoadData();
			}
		}

		public void EndLoadData(object dataObject)
		{
			var listener = dataObject as INotifyLoadData;
			if (listener != null)
			{
				listener.EndLoadData();
			}
		}

		/// <summary>
		/// Builds a new list on each call; UNDSTMP and UNTSTMP appear here but have no entry in
		/// either mapping dictionary.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			return new List<string> { "UNID", "UNDESC", "UNADDR1", "UNADDR2", "UNCITY", "UNSTATE", "UNZIP", "UNREP", "UNPHON", "UNFAX", "UNOSTMP", "UNDSTMP", "UNTSTMP", "UNRWID", "UNRWVR"  };
		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var list = new List<string>();
			// Key 0 yields the union ID column, 14 and 15 the row ID and row version columns, and
			// any other number throws NotImplementedException.
			switch (keyNum)
			{
				case 0:
					list.Add("UNID");
					break;
				case 14:
					list.Add("UNRWID");
					break;
				case 15:
					list.Add("UNRWVR");
					break;
				default:
					throw new NotImplementedException();
			}
			return list;
		}

		/// <summary>
		/// Values arrive boxed, so a string column given a non-string throws InvalidCastException,
		/// while null is accepted; objects that are not PRSUnion and unknown column names are
		/// ignored.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			PRSUnion doObject = dataObject as PRSUnion;
			if (doObject != null)
			{
				switch (fieldName)
				{
					case "UNID":
						doObject.Union_ID = (string)value;
						break;
					case "UNDESC":
						doObject.Union_Description = (string)value;
						break;
					case "UNADDR1":
						doObject.Address_1 = (string)value;
						break;
					case "UNADDR2":
						doObject.Address_2 = (string)value;
						break;
					case "UNCITY":
						doObject.City = (string)value;
						break;
					case "UNSTATE":
						doObject.State = (string)value;
						break;
					case "UNZIP":
						doObject.Zip_Code = (string)value;
						break;
					case "UNREP":
						doObject.Contact_Name = (string)value;
						break;
					case "UNPHON":
						doObject.Contact_Phone_Number = (string)value;
						break;
					case "UNFAX":
						doObject.Contact_FAX_Number = (string)value;
						break;
					case "UNOSTMP":
						doObject.Operator_Stamp = (string)value;
						break;
					// Keeps the hour, minute and second already stored and takes only the date
					// from the value, so a stored 14:30:05 survives a new date; milliseconds are
					// dropped and a null value throws.
					case "UNDSTMP":
						var utvalue = (DateTime)value;
						doObject.DateTimeStamp = new DateTime(utvalue.Year, utvalue.Month, utvalue.Day, doObject.DateTimeStamp.Hour, doObject.DateTimeStamp.Minute, doObject.DateTimeStamp.Second);
						break;
						// The mirror of the date case: only the incoming time is used, so setting
						// both columns in either order rebuilds the full stamp.
						case "UNTSTMP":
						var ttvalue = (DateTime)value;
						doObject.DateTimeStamp = new DateTime(doObject.DateTimeStamp.Year, doObject.DateTimeStamp.Month, doObject.DateTimeStamp.Day, ttvalue.Hour, ttvalue.Minute, ttvalue.Second);
						break;
						case "UNRWID":
						doObject.Row_ID = (string)value;
						break;
					case "UNRWVR":
						doObject.Row_Version = (string)value;
						break;
				}
			}
		}

		/// <summary>
		/// Both stamp columns return the whole DateTimeStamp; an unknown name or a non-PRSUnion
		/// object yields null.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			PRSUnion doObject = dataObject as PRSUnion;
			object fieldValue = null;
			if (doObject != null)
			{
				switch (fieldName)
				{
					case "UNID":
						fieldValue = doObject.Union_ID;
						break;
					case "UNDESC":
						fieldValue = doObject.Union_Description;
						break;
					case "UNADDR1":
						fieldValue = doObject.Address_1;
						break;
					case "UNADDR2":
						fieldValue = doObject.Address_2;
						break;
					case "UNCITY":
						fieldValue = doObject.City;
						break;
					case "UNSTATE":
						fieldValue = doObject.State;
						break;
					case "UNZIP":
						fieldValue = doObject.Zip_Code;
						break;
					case "UNREP":
						fieldValue = doObject.Contact_Name;
						break;
					case "UNPHON":
						fieldValue = doObject.Contact_Phone_Number;
						break;
					case "UNFAX":
						fieldValue = doObject.Contact_FAX_Number;
						break;
					case "UNOSTMP":
						fieldValue = doObject.Operator_Stamp;
						break;
					case "UNDSTMP":
						fieldValue = doObject.DateTimeStamp;
						break;
						case "UNTSTMP":
						fieldValue = doObject.DateTimeStamp;
						break;
						case "UNRWID":
						fieldValue = doObject.Row_ID;
						break;
					case "UNRWVR":
						fieldValue = doObject.Row_Version;
						break;
				}
			}
			return fieldValue;
		}

		/// <summary>
		/// A name with no entry in FieldMappings returns null, since TryGetValue leaves its out
		/// value at default.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null) throw new ArgumentNullException("propertyName");
			string fieldmapping;
			FieldMappings.TryGetValue(propertyName, out fieldmapping);
			return fieldmapping;
		}
	}
}
