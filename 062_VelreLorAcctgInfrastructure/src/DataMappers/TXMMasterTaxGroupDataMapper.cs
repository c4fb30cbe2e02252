/*
 * Translates between the properties of a TXMMasterTaxGroup entity and short column codes such as
 * GROUP, GDESC and the GTAX1 to GTAX9 families. A caller gets the codes from GetFields or
 * GetKeyFields, then moves values with SetField and GetField, each of which dispatches on the code
 * through one large switch. GetFieldMapping goes the other way, from a property name to its code.
 * Percent values are rounded on the way in, using decimal places fetched through the delegate
 * given to the constructor. The GDSTAMP and GTSTAMP codes share the single DateTimeStamp property,
 * one supplying the date part and the other the time part.
 */
using System;
using System.Collections.Generic;
using Sage.Business.CRE;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
/// <summary>
/// Mapping Accounting entities to resources related to the Accounting Services Database. 
/// </summary> 
public class TXMMasterTaxGroupDataMapper : IDataMapper
{
	/// <summary>
	/// Keyed by entity property name, valued by column code, and read by GetFieldMapping. It holds
	/// 98 pairs: five group-level fields, ten fields for each of the nine tax slots, then
	/// Operator_Stamp, Row_ID and Row_Version. DateTimeStamp has no entry, so GDSTAMP and GTSTAMP
	/// cannot be reached from a property name even though GetFields lists them. A property added to
	/// the entity needs a pair here, a mirrored pair in ReverseFieldMappings, a code in GetFields
	/// and a case in both switches below.
	/// </summary>
	public Dictionary<string, string> FieldMappings = new Dictionary<string, string>{{ "Tax_Group", "GROUP" }, { "Description", "GDESC" }, { "Compound_Tax_Rates", "GCOMPND" }, { "Total_Group_Percent", "GRATE" }, { "State", "GSTATE" }, { "Tax_1", "GTAX1" }, { "Tax_1_Percent", "GTAX1RT" }, { "Tax_1_Debit_Account", "GTAX1DA" }, { "Tax_1_Credit_Account", "GTAX1CA" }, { "Tax_1_Retainage_DR_Account", "GTAX1RD" }, { "Tax_1_Retainage_CR_Account", "GTAX1RC" }, { "AP_Tax_1_excluded_frm_JC", "GTAX1NC" }, { "Track_AP_Tax_1_Retainage", "GTAX1TT" }, { "AR_Tax_1_excluded_frm_JC", "GTAX1AR" }, { "Track_AR_Tax_1_Retainage", "GTAX1RH" }, { "Tax_2", "GTAX2" }, { "Tax_2_Percent", "GTAX2RT" }, { "Tax_2_Debit_Account", "GTAX2DA" }, { "Tax_2_Credit_Account", "GTAX2CA" }, { "Tax_2_Retainage_DR_Account", "GTAX2RD" }, { "Tax_2_Retainage_CR_Account", "GTAX2RC" }, { "AP_Tax_2_excluded_frm_JC", "GTAX2NC" }, { "Track_AP_Tax_2_Retainage", "GTAX2TT" }, { "AR_Tax_2_excluded_frm_JC", "GTAX2AR" }, { "Track_AR_Tax_2_Retainage", "GTAX2RH" }, { "Tax_3", "GTAX3" }, { "Tax_3_Percent", "GTAX3RT" }, { "Tax_3_Debit_Account", "GTAX3DA" }, { "Tax_3_Credit_Account", "GTAX3CA" }, { "Tax_3_Retainage_DR_Account", "GTAX3RD" }, { "Tax_3_Retainage_CR_Account", "GTAX3RC" }, { "AP_Tax_3_excluded_frm_JC", "GTAX3NC" }, { "Track_AP_Tax_3_Retainage", "GTAX3TT" }, { "AR_Tax_3_excluded_frm_JC", "GTAX3AR" }, { "Track_AR_Tax_3_Retainage", "GTAX3RH" }, { "Tax_4", "GTAX4" }, { "Tax_4_Percent", "GTAX4RT" }, { "Tax_4_Debit_Account", "GTAX4DA" }, { "Tax_4_Credit_Account", "GTAX4CA" }, { "Tax_4_Retainage_DR_Account", "GTAX4RD" }, { "Tax_4_Retainage_CR_Account", "GTAX4RC" }, { "AP_Tax_4_excluded_frm_JC", "GTAX4NC" }, { "Track_AP_Tax_4_Retainage", "GTAX4TT" }, { "AR_Tax_4_excluded_frm_JC", "GTAX4AR" }, { "Track_AR_Tax_4_Retainage", "GTAX4RH" }, { "Tax_5", "GTAX5" }, { "Tax_5_Percent", "GTAX5RT" }, { "Tax_5_Debit_Account", "GTAX5DA" }, { "Tax_5_Credit_Account", "GTAX5CA" }, { "Tax_5_Retainage_DR_Account", "GTAX5RD" }, { "Tax_5_Retainage_CR_Account", "GTAX5RC" }, { "AP_Tax_5_excluded_frm_JC", "GTAX5NC" }, { "Track_AP_Tax_5_Retainage", "GTAX5TT" }, { "AR_Tax_5_excluded_frm_JC", "GTAX5AR" }, { "Track_AR_Tax_5_Retainage", "GTAX5RH" }, { "Tax_6", "GTAX6" }, { "Tax_6_Percent", "GTAX6RT" }, { "Tax_6_Debit_Account", "GTAX6DA" }, { "Tax_6_Credit_Account", "GTAX6CA" }, { "Tax_6_Retainage_DR_Account", "GTAX6RD" }, { "Tax_6_Retainage_CR_Account", "GTAX6RC" }, { "AP_Tax_6_excluded_frm_JC", "GTAX6NC" }, { "Track_AP_Tax_6_Retainage", "GTAX6TT" }, { "AR_Tax_6_excluded_frm_JC", "GTAX6AR" }, { "Track_AR_Tax_6_Retainage", "GTAX6RH" }, { "Tax_7", "GTAX7" }, { "Tax_7_Percent", "GTAX7RT" }, { "Tax_7_Debit_Account", "GTAX7DA" }, { "Tax_7_Credit_Account", "GTAX7CA" }, { "Tax_7_Retainage_DR_Account", "GTAX7RD" }, { "Tax_7_Retainage_CR_Account", "GTAX7RC" }, { "AP_Tax_7_excluded_frm_JC", "GTAX7NC" }, { "Track_AP_Tax_7_Retainage", "GTAX7TT" }, { "AR_Tax_7_excluded_frm_JC", "GTAX7AR" }, { "Track_AR_Tax_7_Retainage", "GTAX7RH" }, { "Tax_8", "GTAX8" }, { "Tax_8_Percent", "GTAX8RT" }, { "Tax_8_Debit_Account", "GTAX8DA" }, { "Tax_8_Credit_Account", "GTAX8CA" }, { "Tax_8_Retainage_DR_Account", "GTAX8RD" }, { "Tax_8_Retainage_CR_Account", "GTAX8RC" }, { "AP_Tax_8_excluded_frm_JC", "GTAX8NC" }, { "Track_AP_Tax_8_Retainage", "GTAX8TT" }, { "AR_Tax_8_excluded_frm_JC", "GTAX8AR" }, { "Track_AR_Tax_8_Retainage", "GTAX8RH" }, { "Tax_9", "GTAX9" }, { "Tax_9_Percent", "GTAX9RT" }, { "Tax_9_Debit_Account", "GTAX9DA" }, { "Tax_9_Credit_Account", "GTAX9CA" }, { "Tax_9_Retainage_DR_Account", "GTAX9RD" }, { "Tax_9_Retainage_CR_Account", "GTAX9RC" }, { "AP_Tax_9_excluded_frm_JC", "GTAX9NC" }, { "Track_AP_Tax_9_Retainage", "GTAX9TT" }, { "AR_Tax_9_excluded_frm_JC", "GTAX9AR" }, { "Track_AR_Tax_9_Retainage", "GTAX9RH" }, { "Operator_Stamp", "GOSTAMP" }, { "Row_ID", "GRWID" }, { "Row_Version", "GRWVR" }};
	/// <summary>
	/// Inverse of FieldMappings, keyed by column code, so the two tables must be edited together or
	/// the two directions of lookup will disagree. Both initializers go through Dictionary.Add, so
	/// a duplicated key in either one throws ArgumentException as soon as the mapper is
	/// constructed.
	/// </summary>
	public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>{{ "GROUP", "Tax_Group" }, { "GDESC", "Description" }, { "GCOMPND", "Compound_Tax_Rates" }, { "GRATE", "Total_Group_Percent" }, { "GSTATE", "State" }, { "GTAX1", "Tax_1" }, { "GTAX1RT", "Tax_1_Percent" }, { "GTAX1DA", "Tax_1_Debit_Account" }, { "GTAX1CA", "Tax_1_Credit_Account" }, { "GTAX1RD", "Tax_1_Retainage_DR_Account" }, { "GTAX1RC", "Tax_1_Retainage_CR_Account" }, { "GTAX1NC", "AP_Tax_1_excluded_frm_JC" }, { "GTAX1TT", "Track_AP_Tax_1_Retainage" }, { "GTAX1AR", "AR_Tax_1_excluded_frm_JC" }, { "GTAX1RH", "Track_AR_Tax_1_Retainage" }, { "GTAX2", "Tax_2" }, { "GTAX2RT", "Tax_2_Percent" }, { "GTAX2DA", "Tax_2_Debit_Account" }, { "GTAX2CA", "Tax_2_Credit_Account" }, { "GTAX2RD", "Tax_2_Retainage_DR_Account" }, { "GTAX2RC", "Tax_2_Retainage_CR_Account" }, { "GTAX2NC", "AP_Tax_2_excluded_frm_JC" }, { "GTAX2TT", "Track_AP_Tax_2_Retainage" }, { "GTAX2AR", "AR_Tax_2_excluded_frm_JC" }, { "GTAX2RH", "Track_AR_Tax_2_Retainage" }, { "GTAX3", "Tax_3" }, { "GTAX3RT", "Tax_3_Percent" }, { "GTAX3DA", "Tax_3_Debit_Account" }, { "GTAX3CA", "Tax_3_Credit_Account" }, { "GTAX3RD", "Tax_3_Retainage_DR_Account" }, { "GTAX3RC", "Tax_3_Retainage_CR_Account" }, { "GTAX3NC", "AP_Tax_3_excluded_frm_JC" }, { "GTAX3TT", "Track_AP_Tax_3_Retainage" }, { "GTAX3AR", "AR_Tax_3_excluded_frm_JC" }, { "GTAX3RH", "Track_AR_Tax_3_Retainage" }, { "GTAX4", "Tax_4" }, { "GTAX4RT", "Tax_4_Percent" }, { "GTAX4DA", "Tax_4_Debit_Account" }, { "GTAX4CA", "Tax_4_Credit_Account" }, { "GTAX4RD", "Tax_4_Retainage_DR_Account" }, { "GTAX4RC", "Tax_4_Retainage_CR_Account" }, { "GTAX4NC", "AP_Tax_4_excluded_frm_JC" }, { "GTAX4TT", "Track_AP_Tax_4_Retainage" }, { "GTAX4AR", "AR_Tax_4_excluded_frm_JC" }, { "GTAX4RH", "Track_AR_Tax_4_Retainage" }, { "GTAX5", "Tax_5" }, { "GTAX5RT", "Tax_5_Percent" }, { "GTAX5DA", "Tax_5_Debit_Account" }, { "GTAX5CA", "Tax_5_Credit_Account" }, { "GTAX5RD", "Tax_5_Retainage_DR_Account" }, { "GTAX5RC", "Tax_5_Retainage_CR_Account" }, { "GTAX5NC", "AP_Tax_5_excluded_frm_JC" }, { "GTAX5TT", "Track_AP_Tax_5_Retainage" }, { "GTAX5AR", "AR_Tax_5_excluded_frm_JC" }, { "GTAX5RH", "Track_AR_Tax_5_Retainage" }, { "GTAX6", "Tax_6" }, { "GTAX6RT", "Tax_6_Percent" }, { "GTAX6DA", "Tax_6_Debit_Account" }, { "GTAX6CA", "Tax_6_Credit_Account" }, { "GTAX6RD", "Tax_6_Retainage_DR_Account" }, { "GTAX6RC", "Tax_6_Retainage_CR_Account" }, { "GTAX6NC", "AP_Tax_6_excluded_frm_JC" }, { "GTAX6TT", "Track_AP_Tax_6_Retainage" }, { "GTAX6AR", "AR_Tax_6_excluded_frm_JC" }, { "GTAX6RH", "Track_AR_Tax_6_Retainage" }, { "GTAX7", "Tax_7" }, { "GTAX7RT", "Tax_7_Percent" }, { "GTAX7DA", "Tax_7_Debit_Account" }, { "GTAX7CA", "Tax_7_Credit_Account" }, { "GTAX7RD", "Tax_7_Retainage_DR_Account" }, { "GTAX7RC", "Tax_7_Retainage_CR_Account" }, { "GTAX7NC", "AP_Tax_7_excluded_frm_JC" }, { "GTAX7TT", "Track_AP_Tax_7_Retainage" }, { "GTAX7AR", "AR_Tax_7_excluded_frm_JC" }, { "GTAX7RH", "Track_AR_Tax_7_Retainage" }, { "GTAX8", "Tax_8" }, { "GTAX8RT", "Tax_8_Percent" }, { "GTAX8DA", "Tax_8_Debit_Account" }, { "GTAX8CA", "Tax_8_Credit_Account" }, { "GTAX8RD", "Tax_8_Retainage_DR_Account" }, { "GTAX8RC", "Tax_8_Retainage_CR_Account" }, { "GTAX8NC", "AP_Tax_8_excluded_frm_JC" }, { "GTAX8TT", "Track_AP_Tax_8_Retainage" }, { "GTAX8AR", "AR_Tax_8_excluded_frm_JC" }, { "GTAX8RH", "Track_AR_Tax_8_Retainage" }, { "GTAX9", "Tax_9" }, { "GTAX9RT", "Tax_9_Percent" }, { "GTAX9DA", "Tax_9_Debit_Account" }, { "GTAX9CA", "Tax_9_Credit_Account" }, { "GTAX9RD", "Tax_9_Retainage_DR_Account" }, { "GTAX9RC", "Tax_9_Retainage_CR_Account" }, { "GTAX9NC", "AP_Tax_9_excluded_frm_JC" }, { "GTAX9TT", "Track_AP_Tax_9_Retainage" }, { "GTAX9AR", "AR_Tax_9_excluded_frm_JC" }, { "GTAX9RH", "Track_AR_Tax_9_Retainage" }, { "GOSTAMP", "Operator_Stamp" }, { "GRWID", "Row_ID" }, { "GRWVR", "Row_Version" }};
	/// <summary>
	/// Returns the field definition for an entity property name. SetField uses it only in the
	/// percent cases, to learn how many decimal places the value is rounded to.
	/// </summary>
	private readonly Func<string, FieldDef> _getFieldDefDelegate;

	/// <summary>
	/// Stores the delegate without checking it. A null delegate is noticed only when a percent code
	/// such as GRATE or GTAX1RT is set, where the call throws NullReferenceException.
	/// </summary>
	public TXMMasterTaxGroupDataMapper(Func<string, FieldDef> getFieldDefDelegate)
	{
		_getFieldDefDelegate = getFieldDefDelegate;
	}

	/// <summary>
	/// Forwards to the data object when it implements INotifyLoadData and does nothing otherwise.
	/// The mapper keeps no state of its own, so it neither checks nor enforces that each
	/// BeginLoadData is followed by an EndLoadData.
	/// </summary>
	public void BeginLoadData(object dataObject)
	{
		// An as-cast rather than a hard cast, so a null object or one without load notification is
		// skipped silently instead of throwing.
		var notifyObject = dataObject as INotifyLoadData;
		if (notifyObject != null)
			notifyObject.BeginLoadData();
	}

	/// <summary>
	/// Counterpart of BeginLoadData, with the same rule: only objects implementing INotifyLoadData
	/// receive the call, and any other object, including null, is ignored.
	/// </summary>
	public void EndLoadData(object dataObject)
	{
		var notifyObject = dataObject as INotifyLoadData;
		if (notifyObject != null)
			notifyObject.EndLoadData();
	}

	/// <summary>
	/// Lists every code that SetField and GetField accept. A new list is built on each call, so a
	/// caller can change the result without affecting later calls.
	/// </summary>
	public IEnumerable<string> GetFields()
	{
		// Group fields come first, then nine blocks of ten codes in the same order for every tax
		// slot, then the stamp and row codes. That makes 100 codes, two more than FieldMappings,
		// because GDSTAMP and GTSTAMP both map to DateTimeStamp and have no property-name entry.
		return new List<string>{{ "GROUP" }, { "GDESC" }, { "GCOMPND" }, { "GRATE" }, { "GSTATE" }, { "GTAX1" }, { "GTAX1RT" }, { "GTAX1DA" }, { "GTAX1CA" }, { "GTAX1RD" }, { "GTAX1RC" }, { "GTAX1NC" }, { "GTAX1TT" }, { "GTAX1AR" }, { "GTAX1RH" }, { "GTAX2" }, { "GTAX2RT" }, { "GTAX2DA" }, { "GTAX2CA" }, { "GTAX2RD" }, { "GTAX2RC" }, { "GTAX2NC" }, { "GTAX2TT" }, { "GTAX2AR" }, { "GTAX2RH" }, { "GTAX3" }, { "GTAX3RT" }, { "GTAX3DA" }, { "GTAX3CA" }, { "GTAX3RD" }, { "GTAX3RC" }, { "GTAX3NC" }, { "GTAX3TT" }, { "GTAX3AR" }, { "GTAX3RH" }, { "GTAX4" }, { "GTAX4RT" }, { "GTAX4DA" }, { "GTAX4CA" }, { "GTAX4RD" }, { "GTAX4RC" }, { "GTAX4NC" }, { "GTAX4TT" }, { "GTAX4AR" }, { "GTAX4RH" }, { "GTAX5" }, { "GTAX5RT" }, { "GTAX5DA" }, { "GTAX5CA" }, { "GTAX5RD" }, { "GTAX5RC" }, { "GTAX5NC" }, { "GTAX5TT" }, { "GTAX5AR" }, { "GTAX5RH" }, { "GTAX6" }, { "GTAX6RT" }, { "GTAX6DA" }, { "GTAX6CA" }, { "GTAX6RD" }, { "GTAX6RC" }, { "GTAX6NC" }, { "GTAX6TT" }, { "GTAX6AR" }, { "GTAX6RH" }, { "GTAX7" }, { "GTAX7RT" }, { "GTAX7DA" }, { "GTAX7CA" }, { "GTAX7RD" }, { "GTAX7RC" }, { "GTAX7NC" }, { "GTAX7TT" }, { "GTAX7AR" }, { "GTAX7RH" }, { "GTAX8" }, { "GTAX8RT" }, { "GTAX8DA" }, { "GTAX8CA" }, { "GTAX8RD" }, { "GTAX8RC" }, { "GTAX8NC" }, { "GTAX8TT" }, { "GTAX8AR" }, { "GTAX8RH" }, { "GTAX9" }, { "GTAX9RT" }, { "GTAX9DA" }, { "GTAX9CA" }, { "GTAX9RD" }, { "GTAX9RC" }, { "GTAX9NC" }, { "GTAX9TT" }, { "GTAX9AR" }, { "GTAX9RH" }, { "GOSTAMP" }, { "GDSTAMP" }, { "GTSTAMP" }, { "GRWID" }, { "GRWVR" }};
	}

	/// <summary>
	/// Returns the columns that make up the key identified by keyNum. Each supported key is a
	/// single column: key 01 is GROUP, key 04 is GRWID and key 05 is GRWVR.
	/// </summary>
	public IEnumerable<string> GetKeyFields(int keyNum)
	{
		var fields = new List<string>();
		// keyNum is compared with the int values of the TXMMasterTaxGroupKey.KeyNum members, so
		// callers pass the enum member cast to int.
		switch(keyNum)
		{
			case (int)TXMMasterTaxGroupKey.KeyNum.TXMMasterTaxGroup_Key01:
				fields.Add("GROUP");
				break;
			case (int)TXMMasterTaxGroupKey.KeyNum.TXMMasterTaxGroup_Key04:
				fields.Add("GRWID");
				break;
			case (int)TXMMasterTaxGroupKey.KeyNum.TXMMasterTaxGroup_Key05:
				fields.Add("GRWVR");
				break;
			// Any other key number, including the values that lie between the supported members,
			// throws NotImplementedException instead of returning an empty list.
			default:
				throw new NotImplementedException();
		}
		return fields;
	}

	/// <summary>
	/// Writes one value, named by its column code, into the entity, converting the value by
	/// unboxing it to the property's type. Strings are cast directly, so a null value stores null.
	/// Booleans and doubles are unboxed, so a null value or a box of another type (an int, decimal
	/// or float for a percent) throws at the cast. Percent codes are also rounded, and the two
	/// stamp codes merge their part into the existing DateTimeStamp.
	/// </summary>
	public void SetField(object dataObject, string fieldName, object value)
	{
		// If dataObject is not a TXMMasterTaxGroup the method returns without writing anything and
		// without an error.
		var txmMasterTaxGroup = dataObject as TXMMasterTaxGroup;
		// Read only by the percent cases. Each of those cases overwrites it before using it, so
		// the initial 0 never reaches AcctgMath.Round.
		int decPlaces = 0;
		if (txmMasterTaxGroup != null)
		{			
			// Matching is exact and case-sensitive. A code with no case, such as a lowercase
			// "group", falls out of the switch and is ignored without error.
			switch (fieldName)
			{
				case "GROUP":
					txmMasterTaxGroup.Tax_Group = (string)value;
					return;
				case "GDESC":
					txmMasterTaxGroup.Description = (string)value;
					return;
				// An unboxing cast: the value must be a boxed bool, and null throws
				// NullReferenceException.
				case "GCOMPND":
					txmMasterTaxGroup.Compound_Tax_Rates = (bool)value;
					return;
				case "GRATE":
					// The delegate is given the property name, Total_Group_Percent, not the column
					// code GRATE. The same pattern holds for each TaxN_Percent below, so a
					// definition store keyed by column code would not resolve here.
					decPlaces = _getFieldDefDelegate("Total_Group_Percent").NumericDecimalPlaces;
					// Rounds the incoming double to the defined precision before storing it. For
					// example, with NumericDecimalPlaces of 3, a value of 7.12345 is stored as
					// 7.123.
					txmMasterTaxGroup.Total_Group_Percent = AcctgMath.Round((double)value, decPlaces);
					return;
				case "GSTATE":
					txmMasterTaxGroup.State = (string)value;
					return;
				case "GTAX1":
					txmMasterTaxGroup.Tax_1 = (string)value;
					return;
				case "GTAX1RT":
					decPlaces = _getFieldDefDelegate("Tax_1_Percent").NumericDecimalPlaces;
					txmMasterTaxGroup.Tax_1_Percent = AcctgMath.Round((double)value, decPlaces);
					return;
				case "GTAX1DA":
					txmMasterTaxGroup.Tax_1_Debit_Account = (string)value;
					return;
				case "GTAX1CA":
					txmMasterTaxGroup.Tax_1_Credit_Account = (string)value;
					return;
				case "GTAX1RD":
					txmMasterTaxGroup.Tax_1_Retainage_DR_Account = (string)value;
					return;
				case "GTAX1RC":
					txmMasterTaxGroup.Tax_1_Retainage_CR_Account = (string)value;
					return;
				case "GTAX1NC":
					txmMasterTaxGroup.AP_Tax_1_excluded_frm_JC = (bool)value;
					return;
				case "GTAX1TT":
					txmMasterTaxGroup.Track_AP_Tax_1_Retainage = (bool)value;
					return;
				case "GTAX1AR":
					txmMasterTaxGroup.AR_Tax_1_excluded_frm_JC = (bool)value;
					return;
				case "GTAX1RH":
					txmMasterTaxGroup.Track_AR_Tax_1_Retainage = (bool)value;
					return;
				case "GTAX2":
					txmMasterTaxGroup.Tax_2 = (string)value;
					return;
				case "GTAX2RT":
					decPlaces = _getFieldDefDelegate("Tax_2_Percent").NumericDecimalPlaces;
					txmMasterTaxGroup.Tax_2_Percent = AcctgMath.Round((double)value, decPlaces);
					return;
				case "GTAX2DA":
					txmMasterTaxGroup.Tax_2_Debit_Account = (string)value;
					return;
				case "GTAX2CA":
					txmMasterTaxGroup.Tax_2_Credit_Account = (string)value;
					return;
				case "GTAX2RD":
					txmMasterTaxGroup.Tax_2_Retainage_DR_Account = (string)value;
					return;
				case "GTAX2RC":
					txmMasterTaxGroup.Tax_2_Retainage_CR_Account = (string)value;
					return;
				case "GTAX2NC":
					txmMasterTaxGroup.AP_Tax_2_excluded_frm_JC = (bool)value;
					return;
				case "GTAX2TT":
					txmMasterTaxGroup.Track_AP_Tax_2_Retainage = (bool)value;
					return;
				case "GTAX2AR":
					txmMasterTaxGroup.AR_Tax_2_excluded_frm_JC = (bool)value;
					return;
				case "GTAX2RH":
					txmMasterTaxGroup.Track_AR_Tax_2_Retainage = (bool)value;
					return;
				case "GTAX3":
					txmMasterTaxGroup.Tax_3 = (string)value;
					return;
				case "GTAX3RT":
					decPlaces = _getFieldDefDelegate("Tax_3_Percent").NumericDecimalPlaces;
					txmMasterTaxGroup.Tax_3_Percent = AcctgMath.Round((double)value, decPlaces);
					return;
				case "GTAX3DA":
					txmMasterTaxGroup.Tax_3_Debit_Account = (string)value;
					return;
				case "GTAX3CA":
					txmMasterTaxGroup.Tax_3_Credit_Account = (string)value;
					return;
				case "GTAX3RD":
					txmMasterTaxGroup.Tax_3_Retainage_DR_Account = (string)value;
					return;
				case "GTAX3RC":
					txmMasterTaxGroup.Tax_3_Retainage_CR_Account = (string)value;
					return;
				case "GTAX3NC":
					txmMasterTaxGroup.AP_Tax_3_excluded_frm_JC = (bool)value;
					return;
				case "GTAX3TT":
					txmMasterTaxGroup.Track_AP_Tax_3_Retainage = (bool)value;
					return;
				case "GTAX3AR":
					txmMasterTaxGroup.AR_Tax_3_excluded_frm_JC = (bool)value;
					return;
				case "GTAX3RH":
					txmMasterTaxGroup.Track_AR_Tax_3_Retainage = (bool)value;
					return;
				case "GTAX4":
					txmMasterTaxGroup.Tax_4 = (string)value;
					return;
				case "GTAX4RT":
					decPlaces = _getFieldDefDelegate("Tax_4_Percent").NumericDecimalPlaces;
					txmMasterTaxGroup.Tax_4_Percent = AcctgMath.Round((double)value, decPlaces);
					return;
				case "GTAX4DA":
					txmMasterTaxGroup.Tax_4_Debit_Account = (string)value;
					return;
				case "GTAX4CA":
					txmMasterTaxGroup.Tax_4_Credit_Account = (string)value;
					return;
				case "GTAX4RD":
					txmMasterTaxGroup.Tax_4_Retainage_DR_Account = (string)value;
					return;
				case "GTAX4RC":
					txmMasterTaxGroup.Tax_4_Retainage_CR_Account = (string)value;
					return;
				case "GTAX4NC":
					txmMasterTaxGroup.AP_Tax_4_excluded_frm_JC = (bool)value;
					return;
				case "GTAX4TT":
					txmMasterTaxGroup.Track_AP_Tax_4_Retainage = (bool)value;
					return;
				case "GTAX4AR":
					txmMasterTaxGroup.AR_Tax_4_excluded_frm_JC = (bool)value;
					return;
				case "GTAX4RH":
					txmMasterTaxGroup.Track_AR_Tax_4_Retainage = (bool)value;
					return;
				case "GTAX5":
					txmMasterTaxGroup.Tax_5 = (string)value;
					return;
				case "GTAX5RT":
					decPlaces = _getFieldDefDelegate("Tax_5_Percent").NumericDecimalPlaces;
					txmMasterTaxGroup.Tax_5_Percent = AcctgMath.Round((double)value, decPlaces);
					return;
				case "GTAX5DA":
					txmMasterTaxGroup.Tax_5_Debit_Account = (string)value;
					return;
				case "GTAX5CA":
					txmMasterTaxGroup.Tax_5_Credit_Account = (string)value;
					return;
				case "GTAX5RD":
					txmMasterTaxGroup.Tax_5_Retainage_DR_Account = (string)value;
					return;
				case "GTAX5RC":
					txmMasterTaxGroup.Tax_5_Retainage_CR_Account = (string)value;
					return;
				case "GTAX5NC":
					txmMasterTaxGroup.AP_Tax_5_excluded_frm_JC = (bool)value;
					return;
				case "GTAX5TT":
					txmMasterTaxGroup.Track_AP_Tax_5_Retainage = (bool)value;
					return;
				case "GTAX5AR":
					txmMasterTaxGroup.AR_Tax_5_excluded_frm_JC = (bool)value;
					return;
				case "GTAX5RH":
					txmMasterTaxGroup.Track_AR_Tax_5_Retainage = (bool)value;
					return;
				case "GTAX6":
					txmMasterTaxGroup.Tax_6 = (string)value;
					return;
				case "GTAX6RT":
					decPlaces = _getFieldDefDelegate("Tax_6_Percent").NumericDecimalPlaces;
					txmMasterTaxGroup.Tax_6_Percent = AcctgMath.Round((double)value, decPlaces);
					return;
				case "GTAX6DA":
					txmMasterTaxGroup.Tax_6_Debit_Account = (string)value;
					return;
				case "GTAX6CA":
					txmMasterTaxGroup.Tax_6_Credit_Account = (string)value;
					return;
				case "GTAX6RD":
					txmMasterTaxGroup.Tax_6_Retainage_DR_Account = (string)value;
					return;
				case "GTAX6RC":
					txmMasterTaxGroup.Tax_6_Retainage_CR_Account = (string)value;
					return;
				case "GTAX6NC":
					txmMasterTaxGroup.AP_Tax_6_excluded_frm_JC = (bool)value;
					return;
				case "GTAX6TT":
					txmMasterTaxGroup.Track_AP_Tax_6_Retainage = (bool)value;
					return;
				case "GTAX6AR":
					txmMasterTaxGroup.AR_Tax_6_excluded_frm_JC = (bool)value;
					return;
				case "GTAX6RH":
					txmMasterTaxGroup.Track_AR_Tax_6_Retainage = (bool)value;
					return;
				case "GTAX7":
					txmMasterTaxGroup.Tax_7 = (string)value;
					return;
				case "GTAX7RT":
					decPlaces = _getFieldDefDelegate("Tax_7_Percent").NumericDecimalPlaces;
					txmMasterTaxGroup.Tax_7_Percent = AcctgMath.Round((double)value, decPlaces);
					return;
				case "GTAX7DA":
					txmMasterTaxGroup.Tax_7_Debit_Account = (string)value;
					return;
				case "GTAX7CA":
					txmMasterTaxGroup.Tax_7_Credit_Account = (string)value;
					return;
				case "GTAX7RD":
					txmMasterTaxGroup.Tax_7_Retainage_DR_Account = (string)value;
					return;
				case "GTAX7RC":
					txmMasterTaxGroup.Tax_7_Retainage_CR_Account = (string)value;
					return;
				case "GTAX7NC":
					txmMasterTaxGroup.AP_Tax_7_excluded_frm_JC = (bool)value;
					return;
				case "GTAX7TT":
					txmMasterTaxGroup.Track_AP_Tax_7_Retainage = (bool)value;
					return;
				case "GTAX7AR":
					txmMasterTaxGroup.AR_Tax_7_excluded_frm_JC = (bool)value;
					return;
				case "GTAX7RH":
					txmMasterTaxGroup.Track_AR_Tax_7_Retainage = (bool)value;
					return;
				case "GTAX8":
					txmMasterTaxGroup.Tax_8 = (string)value;
					return;
				case "GTAX8RT":
					decPlaces = _getFieldDefDelegate("Tax_8_Percent").NumericDecimalPlaces;
					txmMasterTaxGroup.Tax_8_Percent = AcctgMath.Round((double)value, decPlaces);
					return;
				case "GTAX8DA":
					txmMasterTaxGroup.Tax_8_Debit_Account = (string)value;
					return;
				case "GTAX8CA":
					txmMasterTaxGroup.Tax_8_Credit_Account = (string)value;
					return;
				case "GTAX8RD":
					txmMasterTaxGroup.Tax_8_Retainage_DR_Account = (string)value;
					return;
				case "GTAX8RC":
					txmMasterTaxGroup.Tax_8_Retainage_CR_Account = (string)value;
					return;
				case "GTAX8NC":
					txmMasterTaxGroup.AP_Tax_8_excluded_frm_JC = (bool)value;
					return;
				case "GTAX8TT":
					txmMasterTaxGroup.Track_AP_Tax_8_Retainage = (bool)value;
					return;
				case "GTAX8AR":
					txmMasterTaxGroup.AR_Tax_8_excluded_frm_JC = (bool)value;
					return;
				case "GTAX8RH":
					txmMasterTaxGroup.Track_AR_Tax_8_Retainage = (bool)value;
					return;
				case "GTAX9":
					txmMasterTaxGroup.Tax_9 = (string)value;
					return;
				case "GTAX9RT":
					decPlaces = _getFieldDefDelegate("Tax_9_Percent").NumericDecimalPlaces;
					txmMasterTaxGroup.Tax_9_Percent = AcctgMath.Round((double)value, decPlaces);
					return;
				case "GTAX9DA":
					txmMasterTaxGroup.Tax_9_Debit_Account = (string)value;
					return;
				case "GTAX9CA":
					txmMasterTaxGroup.Tax_9_Credit_Account = (string)value;
					return;
				case "GTAX9RD":
					txmMasterTaxGroup.Tax_9_Retainage_DR_Account = (string)value;
					return;
				case "GTAX9RC":
					txmMasterTaxGroup.Tax_9_Retainage_CR_Account = (string)value;
					return;
				case "GTAX9NC":
					txmMasterTaxGroup.AP_Tax_9_excluded_frm_JC = (bool)value;
					return;
				case "GTAX9TT":
					txmMasterTaxGroup.Track_AP_Tax_9_Retainage = (bool)value;
					return;
				case "GTAX9AR":
					txmMasterTaxGroup.AR_Tax_9_excluded_frm_JC = (bool)value;
					return;
				case "GTAX9RH":
					txmMasterTaxGroup.Track_AR_Tax_9_Retainage = (bool)value;
					return;
				case "GOSTAMP":
					txmMasterTaxGroup.Operator_Stamp = (string)value;
					return;
				case "GDSTAMP":
					// GDSTAMP supplies only the date part of DateTimeStamp. The incoming value's
					// time of day is thrown away.
					var dsDate = (DateTime)value;
					// Keeps the hour, minute and second already on DateTimeStamp and swaps in the
					// new year, month and day. Milliseconds are dropped and Kind becomes
					// Unspecified, because this DateTime constructor sets neither. Setting GDSTAMP
					// and then GTSTAMP, or the reverse, gives the same combined value.
					txmMasterTaxGroup.DateTimeStamp = new DateTime(dsDate.Year, dsDate.Month, dsDate.Day, txmMasterTaxGroup.DateTimeStamp.Hour, txmMasterTaxGroup.DateTimeStamp.Minute, txmMasterTaxGroup.DateTimeStamp.Second);
					return;
				case "GTSTAMP":
					var tsTime = (DateTime)value;
					// The mirror of GDSTAMP: the existing date is kept and the hour, minute and
					// second come from the value. For example, if the stored time is 08:30:15 and
					// the value carries 14:05:00, the result keeps its date and reads 14:05:00.
					txmMasterTaxGroup.DateTimeStamp = new DateTime(txmMasterTaxGroup.DateTimeStamp.Year, txmMasterTaxGroup.DateTimeStamp.Month, txmMasterTaxGroup.DateTimeStamp.Day, tsTime.Hour, tsTime.Minute, tsTime.Second);
					return;
				// Row_ID and Row_Version are held as strings and are the sole columns of key 04
				// and key 05 in GetKeyFields.
				case "GRWID":
					txmMasterTaxGroup.Row_ID = (string)value;
					return;
				case "GRWVR":
					txmMasterTaxGroup.Row_Version = (string)value;
					return;
			}
		}
	}

	/// <summary>
	/// Reads one value from the entity by column code and returns it boxed as object. It returns
	/// null when dataObject is not a TXMMasterTaxGroup or the code is unknown, so null does not by
	/// itself mean the property is empty. Percent values come back exactly as stored, with no
	/// further rounding.
	/// </summary>
	public object GetField(object dataObject, string fieldName)
	{
		var txmMasterTaxGroup = dataObject as TXMMasterTaxGroup;
		// Stays null unless a case below matches.
		object returnValue = null;
		if (txmMasterTaxGroup != null)
		{			
			// Uses the same exact, case-sensitive code matching as SetField, and accepts the same
			// set of codes listed by GetFields.
			switch (fieldName)
			{
				case "GROUP":
					returnValue = txmMasterTaxGroup.Tax_Group;
					break;
				case "GDESC":
					returnValue = txmMasterTaxGroup.Description;
					break;
				case "GCOMPND":
					returnValue = txmMasterTaxGroup.Compound_Tax_Rates;
					break;
				case "GRATE":
					returnValue = txmMasterTaxGroup.Total_Group_Percent;
					break;
				case "GSTATE":
					returnValue = txmMasterTaxGroup.State;
					break;
				case "GTAX1":
					returnValue = txmMasterTaxGroup.Tax_1;
					break;
				case "GTAX1RT":
					returnValue = txmMasterTaxGroup.Tax_1_Percent;
					break;
				case "GTAX1DA":
					returnValue = txmMasterTaxGroup.Tax_1_Debit_Account;
					break;
				case "GTAX1CA":
					returnValue = txmMasterTaxGroup.Tax_1_Credit_Account;
					break;
				case "GTAX1RD":
					returnValue = txmMasterTaxGroup.Tax_1_Retainage_DR_Account;
					break;
				case "GTAX1RC":
					returnValue = txmMasterTaxGroup.Tax_1_Retainage_CR_Account;
					break;
				case "GTAX1NC":
					returnValue = txmMasterTaxGroup.AP_Tax_1_excluded_frm_JC;
					break;
				case "GTAX1TT":
					returnValue = txmMasterTaxGroup.Track_AP_Tax_1_Retainage;
					break;
				case "GTAX1AR":
					returnValue = txmMasterTaxGroup.AR_Tax_1_excluded_frm_JC;
					break;
				case "GTAX1RH":
					returnValue = txmMasterTaxGroup.Track_AR_Tax_1_Retainage;
					break;
				case "GTAX2":
					returnValue = txmMasterTaxGroup.Tax_2;
					break;
				case "GTAX2RT":
					returnValue = txmMasterTaxGroup.Tax_2_Percent;
					break;
				case "GTAX2DA":
					returnValue = txmMasterTaxGroup.Tax_2_Debit_Account;
					break;
				case "GTAX2CA":
					returnValue = txmMasterTaxGroup.Tax_2_Credit_Account;
					break;
				case "GTAX2RD":
					returnValue = txmMasterTaxGroup.Tax_2_Retainage_DR_Account;
					break;
				case "GTAX2RC":
					returnValue = txmMasterTaxGroup.Tax_2_Retainage_CR_Account;
					break;
				case "GTAX2NC":
					returnValue = txmMasterTaxGroup.AP_Tax_2_excluded_frm_JC;
					break;
				case "GTAX2TT":
					returnValue = txmMasterTaxGroup.Track_AP_Tax_2_Retainage;
					break;
				case "GTAX2AR":
					returnValue = txmMasterTaxGroup.AR_Tax_2_excluded_frm_JC;
					break;
				case "GTAX2RH":
					returnValue = txmMasterTaxGroup.Track_AR_Tax_2_Retainage;
					break;
				case "GTAX3":
					returnValue = txmMasterTaxGroup.Tax_3;
					break;
				case "GTAX3RT":
					returnValue = txmMasterTaxGroup.Tax_3_Percent;
					break;
				case "GTAX3DA":
					returnValue = txmMasterTaxGroup.Tax_3_Debit_Account;
					break;
				case "GTAX3CA":
					returnValue = txmMasterTaxGroup.Tax_3_Credit_Account;
					break;
				case "GTAX3RD":
					returnValue = txmMasterTaxGroup.Tax_3_Retainage_DR_Account;
					break;
				case "GTAX3RC":
					returnValue = txmMasterTaxGroup.Tax_3_Retainage_CR_Account;
					break;
				case "GTAX3NC":
					returnValue = txmMasterTaxGroup.AP_Tax_3_excluded_frm_JC;
					break;
				case "GTAX3TT":
					returnValue = txmMasterTaxGroup.Track_AP_Tax_3_Retainage;
					break;
				case "GTAX3AR":
					returnValue = txmMasterTaxGroup.AR_Tax_3_excluded_frm_JC;
					break;
				case "GTAX3RH":
					returnValue = txmMasterTaxGroup.Track_AR_Tax_3_Retainage;
					break;
				case "GTAX4":
					returnValue = txmMasterTaxGroup.Tax_4;
					break;
				case "GTAX4RT":
					returnValue = txmMasterTaxGroup.Tax_4_Percent;
					break;
				case "GTAX4DA":
					returnValue = txmMasterTaxGroup.Tax_4_Debit_Account;
					break;
				case "GTAX4CA":
					returnValue = txmMasterTaxGroup.Tax_4_Credit_Account;
					break;
				case "GTAX4RD":
					returnValue = txmMasterTaxGroup.Tax_4_Retainage_DR_Account;
					break;
				case "GTAX4RC":
					returnValue = txmMasterTaxGroup.Tax_4_Retainage_CR_Account;
					break;
				case "GTAX4NC":
					returnValue = txmMasterTaxGroup.AP_Tax_4_excluded_frm_JC;
					break;
				case "GTAX4TT":
					returnValue = txmMasterTaxGroup.Track_AP_Tax_4_Retainage;
					break;
				case "GTAX4AR":
					returnValue = txmMasterTaxGroup.AR_Tax_4_excluded_frm_JC;
					break;
				case "GTAX4RH":
					returnValue = txmMasterTaxGroup.Track_AR_Tax_4_Retainage;
					break;
				case "GTAX5":
					returnValue = txmMasterTaxGroup.Tax_5;
					break;
				case "GTAX5RT":
					returnValue = txmMasterTaxGroup.Tax_5_Percent;
					break;
				case "GTAX5DA":
					returnValue = txmMasterTaxGroup.Tax_5_Debit_Account;
					break;
				case "GTAX5CA":
					returnValue = txmMasterTaxGroup.Tax_5_Credit_Account;
					break;
				case "GTAX5RD":
					returnValue = txmMasterTaxGroup.Tax_5_Retainage_DR_Account;
					break;
				case "GTAX5RC":
					returnValue = txmMasterTaxGroup.Tax_5_Retainage_CR_Account;
					break;
				case "GTAX5NC":
					returnValue = txmMasterTaxGroup.AP_Tax_5_excluded_frm_JC;
					break;
				case "GTAX5TT":
					returnValue = txmMasterTaxGroup.Track_AP_Tax_5_Retainage;
					break;
				case "GTAX5AR":
					returnValue = txmMasterTaxGroup.AR_Tax_5_excluded_frm_JC;
					break;
				case "GTAX5RH":
					returnValue = txmMasterTaxGroup.Track_AR_Tax_5_Retainage;
					break;
				case "GTAX6":
					returnValue = txmMasterTaxGroup.Tax_6;
					break;
				case "GTAX6RT":
					returnValue = txmMasterTaxGroup.Tax_6_Percent;
					break;
				case "GTAX6DA":
					returnValue = txmMasterTaxGroup.Tax_6_Debit_Account;
					break;
				case "GTAX6CA":
					returnValue = txmMasterTaxGroup.Tax_6_Credit_Account;
					break;
				case "GTAX6RD":
					returnValue = txmMasterTaxGroup.Tax_6_Retainage_DR_Account;
					break;
				case "GTAX6RC":
					returnValue = txmMasterTaxGroup.Tax_6_Retainage_CR_Account;
					break;
				case "GTAX6NC":
					returnValue = txmMasterTaxGroup.AP_Tax_6_excluded_frm_JC;
					break;
				case "GTAX6TT":
					returnValue = txmMasterTaxGroup.Track_AP_Tax_6_Retainage;
					break;
				case "GTAX6AR":
					returnValue = txmMasterTaxGroup.AR_Tax_6_excluded_frm_JC;
					break;
				case "GTAX6RH":
					returnValue = txmMasterTaxGroup.Track_AR_Tax_6_Retainage;
					break;
				case "GTAX7":
					returnValue = txmMasterTaxGroup.Tax_7;
					break;
				case "GTAX7RT":
					returnValue = txmMasterTaxGroup.Tax_7_Percent;
					break;
				case "GTAX7DA":
					returnValue = txmMasterTaxGroup.Tax_7_Debit_Account;
					break;
				case "GTAX7CA":
					returnValue = txmMasterTaxGroup.Tax_7_Credit_Account;
					break;
				case "GTAX7RD":
					returnValue = txmMasterTaxGroup.Tax_7_Retainage_DR_Account;
					break;
				case "GTAX7RC":
					returnValue = txmMasterTaxGroup.Tax_7_Retainage_CR_Account;
					break;
				case "GTAX7NC":
					returnValue = txmMasterTaxGroup.AP_Tax_7_excluded_frm_JC;
					break;
				case "GTAX7TT":
					returnValue = txmMasterTaxGroup.Track_AP_Tax_7_Retainage;
					break;
				case "GTAX7AR":
					returnValue = txmMasterTaxGroup.AR_Tax_7_excluded_frm_JC;
					break;
				case "GTAX7RH":
					returnValue = txmMasterTaxGroup.Track_AR_Tax_7_Retainage;
					break;
				case "GTAX8":
					returnValue = txmMasterTaxGroup.Tax_8;
					break;
				case "GTAX8RT":
					returnValue = txmMasterTaxGroup.Tax_8_Percent;
					break;
				case "GTAX8DA":
					returnValue = txmMasterTaxGroup.Tax_8_Debit_Account;
					break;
				case "GTAX8CA":
					returnValue = txmMasterTaxGroup.Tax_8_Credit_Account;
					break;
				case "GTAX8RD":
					returnValue = txmMasterTaxGroup.Tax_8_Retainage_DR_Account;
					break;
				case "GTAX8RC":
					returnValue = txmMasterTaxGroup.Tax_8_Retainage_CR_Account;
					break;
				case "GTAX8NC":
					returnValue = txmMasterTaxGroup.AP_Tax_8_excluded_frm_JC;
					break;
				case "GTAX8TT":
					returnValue = txmMasterTaxGroup.Track_AP_Tax_8_Retainage;
					break;
				case "GTAX8AR":
					returnValue = txmMasterTaxGroup.AR_Tax_8_excluded_frm_JC;
					break;
				case "GTAX8RH":
					returnValue = txmMasterTaxGroup.Track_AR_Tax_8_Retainage;
					break;
				case "GTAX9":
					returnValue = txmMasterTaxGroup.Tax_9;
					break;
				case "GTAX9RT":
					returnValue = txmMasterTaxGroup.Tax_9_Percent;
					break;
				case "GTAX9DA":
					returnValue = txmMasterTaxGroup.Tax_9_Debit_Account;
					break;
				case "GTAX9CA":
					returnValue = txmMasterTaxGroup.Tax_9_Credit_Account;
					break;
				case "GTAX9RD":
					returnValue = txmMasterTaxGroup.Tax_9_Retainage_DR_Account;
					break;
				case "GTAX9RC":
					returnValue = txmMasterTaxGroup.Tax_9_Retainage_CR_Account;
					break;
				case "GTAX9NC":
					returnValue = txmMasterTaxGroup.AP_Tax_9_excluded_frm_JC;
					break;
				case "GTAX9TT":
					returnValue = txmMasterTaxGroup.Track_AP_Tax_9_Retainage;
					break;
				case "GTAX9AR":
					returnValue = txmMasterTaxGroup.AR_Tax_9_excluded_frm_JC;
					break;
				case "GTAX9RH":
					returnValue = txmMasterTaxGroup.Track_AR_Tax_9_Retainage;
					break;
				case "GOSTAMP":
					returnValue = txmMasterTaxGroup.Operator_Stamp;
					break;
				// Returns the whole DateTimeStamp, date and time together. The caller must take
				// the date part itself.
				case "GDSTAMP":
					returnValue = txmMasterTaxGroup.DateTimeStamp;
					break;
				// Also returns the whole DateTimeStamp, identical to GDSTAMP. The caller must take
				// the time part.
				case "GTSTAMP":
					returnValue = txmMasterTaxGroup.DateTimeStamp;
					break;
				case "GRWID":
					returnValue = txmMasterTaxGroup.Row_ID;
					break;
				case "GRWVR":
					returnValue = txmMasterTaxGroup.Row_Version;
					break;
			}
		}
		// A single exit point, so an unmatched code and a wrong object type both end up returning
		// null.
		return returnValue;
	}	

	/// <summary>
	/// Translate property names to CROBJDEF field names.
	/// </summary>
	public string GetFieldMapping(string propertyName)
	{
		// A null name is rejected explicitly. Without this check TryGetValue would throw its own
		// ArgumentNullException.
		if(propertyName == null)
			throw new ArgumentNullException("propertyName");
		
		string fieldName;
		// The boolean result is ignored. On a miss, TryGetValue sets fieldName to null.
		FieldMappings.TryGetValue(propertyName, out fieldName);

		// Returns null for any property without an entry, DateTimeStamp included, so callers must
		// check for null before using the code.
		return fieldName;
	}
}
}
