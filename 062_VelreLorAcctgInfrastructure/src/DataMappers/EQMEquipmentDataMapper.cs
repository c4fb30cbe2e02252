/*
 * Maps an EQMEquipment entity to and from its short storage field codes. GetFields lists the codes
 * a caller may pass to GetField and SetField, and GetKeyFields gives the codes for a numbered key.
 * FieldMappings turns entity property names into codes. Objects that are not EQMEquipment, or
 * unknown codes, are ignored on set and read as null.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Only the constructor touches the delegate field; the other members work from the fixed
	/// tables and switches below.
	/// </summary>
	public class EQMEquipmentDataMapper : IDataMapper
	{
		private readonly Func<string, FieldDef> _getFieldDefDelegate;
		/// <summary>
		/// Has no entries for EDSTAMP and ETSTAMP, because both map onto the single DateTimeStamp
		/// property.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
			{"Equipment" , "EQUIP"},
			{"Description" , "EDESC"},
			{"Operator_Stamp" , "EOSTAMP"},
			{"Row_ID" , "ERWID"},
			{"Row_Version" , "ERWVR"}
		};

		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
		{
			{"EQUIP", "Equipment"},
			{"EDESC", "Description"},
			{"EOSTAMP", "Operator_Stamp"},
			{"ERWID", "Row_ID"},
			{"ERWVR", "Row_Version"}
		};

		public EQMEquipmentDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		public void BeginLoadData(object dataObject)
		{
			var dataLoadObject = dataObject as INotifyLoadData;
			if (dataLoadObject != null) dataLoadObject.BeginLoadData();
		}

		public void EndLoadData(object dataObject)
		{
			var dataLoadObject = dataObject as INotifyLoadData;
			if (dataLoadObject != null) dataLoadObject.EndLoadData();
		}

		public IEnumerable<string> GetFields()
		{
			return new List<string>() 
				{ 
					 "EQUIP"
					,"EDESC"
					,"EOSTAMP"
					,"EDSTAMP"
					,"ETSTAMP"
					,"ERWID"
					,"ERWVR"
					 
				};
		}

		/// <summary>
		/// Key 5 and any number outside 0 to 7 throw NotImplementedException. Keys 3 and 4 put
		/// their first field before EQUIP.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var keyFields = new List<string>();
			switch (keyNum)
			{
				case 0:
					keyFields.Add("EQUIP");
					break;
				case 1:
					keyFields.Add("EDESC");
					break;
				case 2:
					keyFields.Add("EATTACH");
					break;
				case 3:
					keyFields.Add("ETYPE");
					keyFields.Add("EQUIP");
					break;
				case 4:
					keyFields.Add("ECODE1C");
					keyFields.Add("EQUIP");
					break;
				case 6:
					keyFields.Add("ERWID");
					break;
				case 7:
					keyFields.Add("ERWVR");
					break;
				default:
					throw new NotImplementedException();
			}
			return keyFields;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			var entity = dataObject as EQMEquipment;
			if (entity != null)
			{
				switch (fieldName)
				{
					case "EQUIP":
						// A non-string value throws InvalidCastException here and in the other
						// string cases, but null is accepted.
						entity.Equipment = (string) value;
						break;

					case "EDESC":
						entity.Description = (string) value;
						break;

					case "EOSTAMP":
						entity.Operator_Stamp = (string) value;
						break;

					// EDSTAMP and ETSTAMP each write one half of DateTimeStamp. Each keeps the
					// other half, so they can be set in either order. For example, an existing
					// time of 14:30:05 survives an EDSTAMP set. Milliseconds are dropped, and a
					// null value throws on unboxing.
					case "EDSTAMP":
						var edstamp = (DateTime) value;
						entity.DateTimeStamp = new DateTime(edstamp.Year, edstamp.Month, edstamp.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
						break;

					case "ETSTAMP":
						var etstamp = (DateTime) value;
						entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, etstamp.Hour, etstamp.Minute, etstamp.Second);
						break;

					case "ERWID":
						entity.Row_ID = (string) value;
						break;

					case "ERWVR":
						entity.Row_Version = (string) value;
						break;
				}
			}
		}

		public object GetField(object dataObject, string fieldName)
		{
			var entity = dataObject as EQMEquipment;
			object value = null;

			if (entity != null)
			{
				switch (fieldName)
				{
					case "EQUIP":
						value = entity.Equipment;
						break;

					case "EDESC":
						value = entity.Description;
						break;

					case "EOSTAMP":
						value = entity.Operator_Stamp;
						break;

					// Both stamp codes return the whole DateTimeStamp, holding the date and the
					// time together.
					case "EDSTAMP":
						value = entity.DateTimeStamp;
						break;

					case "ETSTAMP":
						value = entity.DateTimeStamp;
						break;

					case "ERWID":
						value = entity.Row_ID;
						break;

					case "ERWVR":
						value = entity.Row_Version;
						break;
				}
			}
			return value;
		}

		/// <summary>
		/// Takes an entity property name and returns its storage code. It throws on null, and
		/// returns null when the name is not in FieldMappings, as with DateTimeStamp.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null) throw new ArgumentNullException("propertyName");
			string result;
			FieldMappings.TryGetValue(propertyName, out result);
			return result;
		}
	}
}
