/*
 * Moves field values between PJFREquipmentCount records and their column names. GetFields lists
 * four columns, and GetKeyFields gives the columns of each numbered key. SetField and GetField
 * switch on the column name and split DateTimeStamp across a date column and a time column. There
 * is no reverse mapping and no rounding step.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
   public class PJFREquipmentCountDataMapper : IDataMapper
   {
		/// <summary>
		/// Only the two index properties are mapped, so GetFieldMapping returns null for
		/// DateTimeStamp.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>() {  { "Equipment_Index", "EQID"},
{ "Field_Report_Index", "EQFRID"} };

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
			return new List<string> { "EQID", "EQFRID", "EQDSTMP", "EQTSTMP" };
		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var keys = new List<string>();

			// Undefined key numbers reach the default case and throw NotImplementedException
			// instead of returning an empty list.
			switch((PJFREquipmentCountKeyNum)keyNum)
			{
				case (PJFREquipmentCountKeyNum.PJFREquipmentCountKeyByEQID):
					keys.Add("EQID");
					break;
				// EQFRID is returned together with the two stamp fields named in the key.
				case (PJFREquipmentCountKeyNum.PJFREquipmentCountKeyByEQFRIDEQDSTMPEQTSTMP):
					keys.Add("EQFRID");
					keys.Add("EQDSTMP");
					keys.Add("EQTSTMP");
					break;
				case (PJFREquipmentCountKeyNum.PJFREquipmentCountKeyByEQFRIDEQID):
					keys.Add("EQFRID");
					keys.Add("EQID");
					break;
				case (PJFREquipmentCountKeyNum.PJFREquipmentCountKeyByEQRWID):
					keys.Add("EQRWID");
					break;
				case (PJFREquipmentCountKeyNum.PJFREquipmentCountKeyByEQRWVR):
					keys.Add("EQRWVR");
					break;


				default:
					throw new NotImplementedException();
			}

			return keys;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			// A null object or one of another type is ignored, and so are unknown column names.
			// The index casts unbox, so value must be a boxed double.
			var record = dataObject as PJFREquipmentCount;

			if (record != null)
			{
				switch (fieldName)
				{
					case "EQID":
						record.Equipment_Index = (double)value;
						break;
					case "EQFRID":
						record.Field_Report_Index = (double)value;
						break;
					case "EQDSTMP":
						{
							// Only year, month and day come from the value, and the existing time
							// of day is kept to the second. This lets the time column be applied
							// before or after this one; milliseconds are lost.
							var dateVal = (DateTime)value;
							record.DateTimeStamp = new DateTime(dateVal.Year, dateVal.Month, dateVal.Day, record.DateTimeStamp.Hour, record.DateTimeStamp.Minute, record.DateTimeStamp.Second);
						}
						break;
					case "EQTSTMP":
						{
							var timeVal = (DateTime)value;
							record.DateTimeStamp = new DateTime(record.DateTimeStamp.Year, record.DateTimeStamp.Month, record.DateTimeStamp.Day, timeVal.Hour, timeVal.Minute, timeVal.Second);
						}
						break;
				}
			}
		}
		public object GetField(object dataObject, string fieldName)
		{
			var record = dataObject as PJFREquipmentCount;
			object retVal = null;

			if (record != null)
			{
				switch (fieldName)
				{
					case "EQID":
						retVal = record.Equipment_Index;
						break;
					case "EQFRID":
						retVal = record.Field_Report_Index;
						break;
					case "EQDSTMP":
						// Both stamp columns return the whole DateTimeStamp. Unknown names leave
						// retVal null.
						retVal = record.DateTimeStamp;
						break;
					case "EQTSTMP":
						retVal = record.DateTimeStamp;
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
			// A missing key leaves result null, so unmapped names return null.
			FieldMappings.TryGetValue(propertyName, out result);
			return result;
		}
	}
}
