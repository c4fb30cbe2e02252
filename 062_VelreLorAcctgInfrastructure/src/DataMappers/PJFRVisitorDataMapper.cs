/*
 * Maps PJFRVisitor entities to and from the columns listed in GetFields, so rows can be read and
 * written through the generic IDataMapper calls by column name. GetField and SetField each switch
 * on the column name and box or unbox the matching property. GetKeyFields describes which columns
 * make up each supported key number. The FieldMappings and ReverseFieldMappings dictionaries
 * translate between property and column names, and SetField uses the reverse map with the injected
 * delegate to fetch the decimal places for the numeric custom column. VSDSTMP and VSTSTMP both
 * feed one DateTimeStamp property, one supplying the date and the other the time of day.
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
/// Custom data mapper for <see cref="PJFRVisitor"/> entity.
/// </summary>
public class PJFRVisitorDataMapper : DataMapperNotesAndAttachmentsBase<PJFRVisitor, PJFRVisitorKey>, IEnhancedDataMapper, IDataMapper
{

	#region Fields

	/// <summary>
	/// Resolves a property name to its FieldDef; only the VSCUST4 branch of SetField calls it.
	/// </summary>
	private readonly Func<string, FieldDef> _getFieldDefDelegate;

	#endregion

	/// <summary>
	/// PJFRVisitorDataMapper Constructor.
	/// </summary>
	public PJFRVisitorDataMapper(Func<string, FieldDef> getFieldDefDelegate)
	{
		_getFieldDefDelegate = getFieldDefDelegate;
	}
	/// <summary>
	/// Mapper for <see cref="IDataMapper"/>.
	/// </summary>
	public void BeginLoadData(object dataObject)
	{
		// Does nothing unless the object implements INotifyLoadData, so non-entity objects and
		// null pass through quietly.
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
		// Mirrors BeginLoadData, forwarding the end of a load only to INotifyLoadData
		// implementers.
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
		// Lists 14 columns, while FieldMappings has 12 entries, because the date and time stamp
		// columns have no property of their own.
		fieldNames.Add("VSID");
		fieldNames.Add("VSFRID");
		fieldNames.Add("VSARTIM");
		fieldNames.Add("VSDTTIM");
		fieldNames.Add("VSNAMES");
		fieldNames.Add("VSCUST1");
		fieldNames.Add("VSCUST2");
		fieldNames.Add("VSCUST3");
		fieldNames.Add("VSCUST4");
		fieldNames.Add("VSSTMP");
		fieldNames.Add("VSDSTMP");
		fieldNames.Add("VSTSTMP");
		fieldNames.Add("VSRWID");
		fieldNames.Add("VSRWVR");
		return fieldNames;
	}
	/// <summary>
	/// Mapper for <see cref="IDataMapper"/>.
	/// </summary>
	public IEnumerable<string> GetKeyFields(int keyNum)
	{
		var fieldNames = new List<string>();
		// Key 28 is a composite of VSFRID then VSID, and keys 50 and 51 select the row id and row
		// version columns. Unlisted key numbers throw NotImplementedException.
		switch (keyNum)
		{
			case 0:
				fieldNames.Add("VSID");
				break;
			case 14:
				fieldNames.Add("VSFRID");
				break;
			case 28:
				fieldNames.Add("VSFRID");
				fieldNames.Add("VSID");
				break;
			case 50:
				fieldNames.Add("VSRWID");
				break;
			case 51:
				fieldNames.Add("VSRWVR");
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
		// Non-visitor objects and unknown column names fall through without any change. Every
		// branch casts directly, so a mistyped value raises InvalidCastException, and only VSCUST2
		// accepts DBNull.
		var entity = dataObject as PJFRVisitor;

		if (entity != null)
		{
			switch (fieldName)
			{
				case "VSID":
					entity.Visitor_Index = (double)value;
					break;
				case "VSFRID":
					entity.Field_Report_Index = (double)value;
					break;
				case "VSARTIM":
					// Arrival and departure times are kept as plain strings, and no parsing or
					// validation happens here.
					entity.Arrival_Time = (string)value;
					break;
				case "VSDTTIM":
					entity.Departure_Time = (string)value;
					break;
				case "VSNAMES":
					entity.Visitor_Names = (string)value;
					break;
				case "VSCUST1":
					entity.FR_VST_UD_Txt = (string)value;
					break;
				case "VSCUST2":
					// Turns DBNull into null so an empty date column clears the nullable date.
					entity.FR_VST_UD_Dt = value is DBNull ? null : (DateTime?)value;
					break;
				case "VSCUST3":
					entity.FR_VST_UD_Chk = (bool)value;
					break;
				case "VSCUST4":
					var iField = (double)value;
					// Uses the column-to-property map to find the FieldDef, then rounds the
					// incoming double to its NumericDecimalPlaces before storing it.
					var fieldDef = _getFieldDefDelegate(ReverseFieldMappings[fieldName]);
					var iDecimalPlaces = fieldDef.NumericDecimalPlaces;
					entity.FR_VST_UD_Num = AcctgMath.Round(iField, iDecimalPlaces);
					break;
				case "VSSTMP":
					entity.Operator_Stamp = (string)value;
					break;
				case "VSDSTMP":
					var dstmp = (System.DateTime)value;
					// Replaces only the date part of DateTimeStamp and keeps the existing hours,
					// minutes and seconds. The VSTSTMP branch replaces only the time part, so
					// either column may arrive first. Milliseconds are lost in both branches.
					entity.DateTimeStamp = new System.DateTime(dstmp.Year, dstmp.Month, dstmp.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
					break;
				case "VSTSTMP":
					var tstmp = (System.DateTime)value;
					// Takes the time of day from the incoming value and keeps the current year,
					// month and day.
					entity.DateTimeStamp = new System.DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, tstmp.Hour, tstmp.Minute, tstmp.Second);
					break;
				case "VSRWID":
					entity.Row_ID = (string)value;
					break;
				case "VSRWVR":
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
		var entity = dataObject as PJFRVisitor;
		// Remains null when the object is not a PJFRVisitor or the column name is not handled.
		Object result = null;

		if (entity != null)
		{
			switch (fieldName)
			{
				case "VSID":
					result = entity.Visitor_Index;
					break;
				case "VSFRID":
					result = entity.Field_Report_Index;
					break;
				case "VSARTIM":
					result = entity.Arrival_Time;
					break;
				case "VSDTTIM":
					result = entity.Departure_Time;
					break;
				case "VSNAMES":
					result = entity.Visitor_Names;
					break;
				case "VSCUST1":
					result = entity.FR_VST_UD_Txt;
					break;
				case "VSCUST2":
					result = entity.FR_VST_UD_Dt;
					break;
				case "VSCUST3":
					result = entity.FR_VST_UD_Chk;
					break;
				case "VSCUST4":
					result = entity.FR_VST_UD_Num;
					break;
				case "VSSTMP":
					result = entity.Operator_Stamp;
					break;
				case "VSDSTMP":
					// Both stamp columns return the full DateTimeStamp rather than just their own
					// half.
					result = entity.DateTimeStamp;
					break;
				case "VSTSTMP":
					result = entity.DateTimeStamp;
					break;
				case "VSRWID":
					result = entity.Row_ID;
					break;
				case "VSRWVR":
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
		// Only null is rejected, and any other string is looked up as given.
		if(propertyName == null)
		{
			throw new ArgumentNullException("propertyName");
		}

		string fieldName;
		// An unmapped property leaves fieldName null, and that null is returned to the caller.
		FieldMappings.TryGetValue(propertyName, out fieldName);
		return fieldName;
	}
	/// <summary>
	/// Mapper for <see cref="IDataMapper"/>.
	/// </summary>
	public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
	{
		{ "Visitor_Index", "VSID" },
		{ "Field_Report_Index", "VSFRID" },
		{ "Arrival_Time", "VSARTIM" },
		{ "Departure_Time", "VSDTTIM" },
		{ "Visitor_Names", "VSNAMES" },
		{ "FR_VST_UD_Txt", "VSCUST1" },
		{ "FR_VST_UD_Dt", "VSCUST2" },
		{ "FR_VST_UD_Chk", "VSCUST3" },
		{ "FR_VST_UD_Num", "VSCUST4" },
		{ "Operator_Stamp", "VSSTMP" },
		{ "Row_ID", "VSRWID" },
		{ "Row_Version", "VSRWVR" }
	};
	/// <summary>
	/// Mapper for <see cref="IDataMapper"/>.
	/// </summary>
	public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
	{
		{ "VSID", "Visitor_Index" },
		{ "VSFRID", "Field_Report_Index" },
		{ "VSARTIM", "Arrival_Time" },
		{ "VSDTTIM", "Departure_Time" },
		{ "VSNAMES", "Visitor_Names" },
		{ "VSCUST1", "FR_VST_UD_Txt" },
		{ "VSCUST2", "FR_VST_UD_Dt" },
		{ "VSCUST3", "FR_VST_UD_Chk" },
		{ "VSCUST4", "FR_VST_UD_Num" },
		{ "VSSTMP", "Operator_Stamp" },
		{ "VSRWID", "Row_ID" },
		{ "VSRWVR", "Row_Version" }
	};
	//---------- End of methods and properties for IDataMapper interface
	}
}
