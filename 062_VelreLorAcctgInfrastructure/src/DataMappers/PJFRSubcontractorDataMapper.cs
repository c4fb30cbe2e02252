/*
 * Translates between PJFRSubcontractor entities and the table columns listed in GetFields, so a
 * generic data layer can read and write rows by column name. SetField and GetField switch on the
 * column name and cast the boxed value to or from the matching entity property, while GetKeyFields
 * names the columns behind each supported key number. FieldMappings and ReverseFieldMappings link
 * property names and column names in both directions. SetField uses the reverse map, together with
 * the injected field-definition delegate, to round the numeric custom column. The two stamp
 * columns share the single DateTimeStamp property, each carrying half of it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using AcctgMath = VelreLor.AccountingCore.AcctgMath;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
///<summary>
/// Custom data mapper for <see cref="PJFRSubcontractor"/> entity.
/// </summary>
public class PJFRSubcontractorDataMapper : DataMapperNotesAndAttachmentsBase<PJFRSubcontractor, PJFRSubcontractorKey>, IEnhancedDataMapper, IDataMapper
{

	#region Fields

	/// <summary>
	/// Given a property name, returns that property's FieldDef; it is read only by SetField for
	/// SCUST4, to get the number of decimal places.
	/// </summary>
	private readonly Func<string, FieldDef> _getFieldDefDelegate;

	#endregion

	/// <summary>
	/// PJFRSubcontractorDataMapper Constructor.
	/// </summary>
	public PJFRSubcontractorDataMapper(Func<string, FieldDef> getFieldDefDelegate)
	{
		_getFieldDefDelegate = getFieldDefDelegate;
	}
	/// <summary>
	/// Mapper for <see cref="IDataMapper"/>.
	/// </summary>
	public void BeginLoadData(object dataObject)
	{
		// Forwards to the entity only when it implements INotifyLoadData; for any other object, or
		// null, the call does nothing.
		var notifyLoadData = dataObject as INotifyLoadData;
		if (notifyLoadData != null)
		{
			notifyLoadData.BeginLoadData();
		}
	}

	/// <summary>
	/// Mapper for <see cref="IDataMapper"/>.
	/// </summary>
	public void EndLoadData(object dataObject)
	{
		var notifyLoadData = dataObject as INotifyLoadData;
		if (notifyLoadData != null)
		{
			notifyLoadData.EndLoadData();
		}
	}

	/// <summary>
	/// Mapper for <see cref="IDataMapper"/>.
	/// </summary>
	public IEnumerable<string> GetFields()
	{
		var fieldNames = new List<string>();
		// The list holds 12 columns, two more than FieldMappings, because the SDSTAMP and STSTAMP
		// columns have no property entry.
		fieldNames.Add("SUBID");
		fieldNames.Add("SFRID");
		fieldNames.Add("STRADE");
		fieldNames.Add("SCUST1");
		fieldNames.Add("SCUST2");
		fieldNames.Add("SCUST3");
		fieldNames.Add("SCUST4");
		fieldNames.Add("SSTAMP");
		fieldNames.Add("SDSTAMP");
		fieldNames.Add("STSTAMP");
		fieldNames.Add("SRWID");
		fieldNames.Add("SRWVR");
		return fieldNames;
	}
	/// <summary>
	/// Mapper for <see cref="IDataMapper"/>.
	/// </summary>
	public IEnumerable<string> GetKeyFields(int keyNum)
	{
		var fieldNames = new List<string>();
		// Each key number yields its columns in key order, and key 26 is a composite of SFRID
		// followed by SUBID. Any number not listed throws NotImplementedException.
		switch (keyNum)
		{
			case 0:
				fieldNames.Add("SUBID");
				break;
			case 12:
				fieldNames.Add("SFRID");
				break;
			case 26:
				fieldNames.Add("SFRID");
				fieldNames.Add("SUBID");
				break;
			case 46:
				fieldNames.Add("SRWID");
				break;
			case 47:
				fieldNames.Add("SRWVR");
				break;
			default:
				throw new NotImplementedException();
		}
		return fieldNames;
	}
	/// <summary>
	/// Mapper for <see cref="IDataMapper"/>.
	/// </summary>
	public void SetField(Object dataObject, string fieldName, Object value)
	{
		// An object that is not a PJFRSubcontractor, or a column name not listed below, is
		// silently ignored. Values are unboxed with direct casts, so a value of another type
		// throws InvalidCastException, as does DBNull for any column other than SCUST2.
		var entity = dataObject as PJFRSubcontractor;

		if (entity != null)
		{
			switch (fieldName)
			{
				case "SUBID":
					entity.Subcontractor_Index = (double)value;
					break;
				case "SFRID":
					entity.Field_Report_Index = (double)value;
					break;
				case "STRADE":
					entity.Trade = (string)value;
					break;
				case "SCUST1":
					entity.FR_SUB_UD_Txt = (string)value;
					break;
				case "SCUST2":
					// DBNull becomes null, so an empty date column clears the nullable property.
					entity.FR_SUB_UD_Dt = value is DBNull ? null : (DateTime?)value;
					break;
				case "SCUST3":
					entity.FR_SUB_UD_Chk = (bool)value;
					break;
				case "SCUST4":
					var iField = (double)value;
					// Looks up the property name for this column and then its FieldDef, so the
					// stored number follows the column's configured decimal places instead of the
					// raw double.
					var fieldDef = _getFieldDefDelegate(ReverseFieldMappings[fieldName]);
					var iDecimalPlaces = fieldDef.NumericDecimalPlaces;
					entity.FR_SUB_UD_Num = AcctgMath.Round(iField, iDecimalPlaces);
					break;
				case "SSTAMP":
					entity.Operator_Stamp = (string)value;
					break;
				case "SDSTAMP":
					var dstmp = (System.DateTime)value;
					// Rebuilds the stamp from the incoming year, month and day plus the current
					// hours, minutes and seconds. STSTAMP does the reverse, so the two columns can
					// be applied in either order. Milliseconds are dropped in both cases.
					entity.DateTimeStamp = new System.DateTime(dstmp.Year, dstmp.Month, dstmp.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
					break;
				case "STSTAMP":
					var tstmp = (System.DateTime)value;
					entity.DateTimeStamp = new System.DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, tstmp.Hour, tstmp.Minute, tstmp.Second);
					break;
				case "SRWID":
					entity.Row_ID = (string)value;
					break;
				case "SRWVR":
					entity.Row_Version = (string)value;
					break;
			}
		}
	}
	/// <summary>
	/// Mapper for <see cref="IDataMapper"/>.
	/// </summary>
	public Object GetField(Object dataObject, string fieldName)
	{
		var entity = dataObject as PJFRSubcontractor;
		// Stays null for a non-entity object or an unknown column name.
		Object result = null;

		if (entity != null)
		{
			switch (fieldName)
			{
				case "SUBID":
					result = entity.Subcontractor_Index;
					break;
				case "SFRID":
					result = entity.Field_Report_Index;
					break;
				case "STRADE":
					result = entity.Trade;
					break;
				case "SCUST1":
					result = entity.FR_SUB_UD_Txt;
					break;
				case "SCUST2":
					result = entity.FR_SUB_UD_Dt;
					break;
				case "SCUST3":
					result = entity.FR_SUB_UD_Chk;
					break;
				case "SCUST4":
					result = entity.FR_SUB_UD_Num;
					break;
				case "SSTAMP":
					result = entity.Operator_Stamp;
					break;
				case "SDSTAMP":
					// Both stamp columns return the whole DateTimeStamp, so the caller must take
					// whichever date or time part it needs.
					result = entity.DateTimeStamp;
					break;
				case "STSTAMP":
					result = entity.DateTimeStamp;
					break;
				case "SRWID":
					result = entity.Row_ID;
					break;
				case "SRWVR":
					result = entity.Row_Version;
					break;
			}
		}

		return result;
	}
	/// <summary>
	/// Mapper for <see cref="IDataMapper"/>.
	/// </summary>
	public string GetFieldMapping(string propertyName)
	{
		if(propertyName == null)
		{
			throw new ArgumentNullException("propertyName");
		}

		string fieldName;
		// TryGetValue leaves fieldName null when the property has no mapping, so an unmapped name
		// returns null instead of throwing.
		FieldMappings.TryGetValue(propertyName, out fieldName);
		return fieldName;
	}
	/// <summary>
	/// Mapper for <see cref="IDataMapper"/>.
	/// </summary>
	public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
	{
		{ "Subcontractor_Index", "SUBID" },
		{ "Field_Report_Index", "SFRID" },
		{ "Trade", "STRADE" },
		{ "FR_SUB_UD_Txt", "SCUST1" },
		{ "FR_SUB_UD_Dt", "SCUST2" },
		{ "FR_SUB_UD_Chk", "SCUST3" },
		{ "FR_SUB_UD_Num", "SCUST4" },
		{ "Operator_Stamp", "SSTAMP" },
		{ "Row_ID", "SRWID" },
		{ "Row_Version", "SRWVR" }
	};
	/// <summary>
	/// Mapper for <see cref="IDataMapper"/>.
	/// </summary>
	public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
	{
		{ "SUBID", "Subcontractor_Index" },
		{ "SFRID", "Field_Report_Index" },
		{ "STRADE", "Trade" },
		{ "SCUST1", "FR_SUB_UD_Txt" },
		{ "SCUST2", "FR_SUB_UD_Dt" },
		{ "SCUST3", "FR_SUB_UD_Chk" },
		{ "SCUST4", "FR_SUB_UD_Num" },
		{ "SSTAMP", "Operator_Stamp" },
		{ "SRWID", "Row_ID" },
		{ "SRWVR", "Row_Version" }
	};
	//---------- End of methods and properties for IDataMapper interface
	}
}
