/*
 * Maps between a fixed set of column names and the properties of a JCMCommitmentItem, so that a
 * generic IDataMapper caller can read and write the entity by column name. SetField turns each
 * incoming column value into its property. For numeric columns it first turns the column name into
 * a property name through ReverseFieldMappings, then asks the injected delegate for that
 * property's FieldDef, and rounds the value to the FieldDef's decimal places. GetField reads the
 * same properties back. FieldMappings and GetFieldMapping go the other way, from property name to
 * column name. Begin/EndLoadData bracket a load on entities that opt in through INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers {
	
	/// <summary>
	/// Holds no state beyond the delegate and the two mapping dictionaries, so one instance can
	/// serve any number of JCMCommitmentItem objects.
	/// </summary>
	public class JCMCommitmentItemDataMapper : IDataMapper {
		/// <summary>
		/// Takes a property name, not a column name, and is called on every numeric SetField to get
		/// NumericDecimalPlaces for rounding.
		/// </summary>
		private readonly Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;

		/// <summary>
		/// The delegate is stored as given and first called inside SetField, so a null delegate
		/// only fails there, with a NullReferenceException on the first numeric column.
		/// </summary>
		public JCMCommitmentItemDataMapper(Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate) {
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		/// <summary>
		/// Objects that do not implement INotifyLoadData make this a no-op, as does a null
		/// argument, because the "as" cast yields null.
		/// </summary>
		public void BeginLoadData(object dataObject) {
			var notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null) notifyLoadData.BeginLoadData();
		}

		/// <summary>
		/// Mirrors BeginLoadData, so callers should pair the two around a batch of SetField calls
		/// on the same object.
		/// </summary>
		public void EndLoadData(object dataObject) {
			var notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null) notifyLoadData.EndLoadData();
		}

		/// <summary>
		/// Lists 42 columns, two more than FieldMappings: IDSTAMP and ITSTAMP have no entry there
		/// because both map onto the single DateTimeStamp property.
		/// </summary>
		public IEnumerable<string> GetFields() {
			return new List<string>{"ISUB", "ITEM", "IDESC", "IRETPCT", "IDELDAT", "ISCOPE", "IJOB", "IEXTRA", "IPHASE", "ICAT", "ITXGRP", "ITXAMT", "IUNITS", "IUNTCST", "IUDESC", "IAMT", "ICO", "IAPPCOA", "IAPTCOA", "IAPPCOU", "IPENCOA", "IPNTCOA", "IPENCOU", "IAMTINV", "IUNTINV", "IAMTRET", "IAMTPD", "IACOCA", "IACOCU", "IPCOCA", "IPCOCU", "ICNTCA", "ICNTCU", "ISNDBL", "IDOCID", "ICCOID", "ICCODID", "IOSTAMP", "IDSTAMP", "ITSTAMP", "IRWID", "IRWVR"};
		}

		/// <summary>
		/// Builds a fresh list on each call, so callers may change the result. The fields come back
		/// in the order they are added here.
		/// </summary>
		public IEnumerable<string> GetKeyFields( int keyNum ) {
			var keyFields = new List<string>();
			switch (keyNum) {
				case 0:
					keyFields.Add("ISUB");
					keyFields.Add("ITEM");
					break;
				case 3:
					keyFields.Add("IJOB");
					keyFields.Add("IEXTRA");
					keyFields.Add("IPHASE");
					keyFields.Add("ICAT");
					break;
				case 4:
					keyFields.Add("ISUB");
					keyFields.Add("ICO");
					keyFields.Add("ITEM");
					break;
				case 28:
					keyFields.Add("IDOCID");
					break;
				case 29:
					keyFields.Add("ICCODID");
					keyFields.Add("IDOCID");
					break;
				case 30:
					keyFields.Add("IJOB");
					keyFields.Add("ISUB");
					break;
				case 32:
					keyFields.Add("ISUB");
					keyFields.Add("IJOB");
					keyFields.Add("IEXTRA");
					keyFields.Add("IPHASE");
					keyFields.Add("ICAT");
					keyFields.Add("ITEM");
					break;
				case 38:
					keyFields.Add("ISUB");
					keyFields.Add("IJOB");
					break;
				case 79:
					keyFields.Add("IRWID");
					break;
				case 80:
					keyFields.Add("IRWVR");
					break;
				// Any key number not listed above throws instead of returning an empty list, so a
				// caller that probes key numbers must catch NotImplementedException.
				default:
					throw new NotImplementedException();
			}
			
			return keyFields;
		}

		/// <summary>
		/// Values are unboxed with exact casts, so each boxed type must match: ITEM needs a ushort,
		/// the numeric columns a double, ISNDBL a bool, and the stamps a DateTime. A boxed int for
		/// ITEM, or DBNull for any column except IDELDAT, throws InvalidCastException, while a null
		/// reference passes through to the string properties.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value) {
			var instance = dataObject as VelreLor.AccountingCore.Entities.JCMCommitmentItem;
			var decimalPlaces = 0;
			// An object of another type, or a field name with no case below, is ignored without
			// error.
			if (instance == null) return;
			switch (fieldName) {
				case "ISUB":
					instance.Commitment = (string)value;
					break;
				case "ITEM":
					instance.Item_Number = (ushort)value;
					break;
				case "IDESC":
					instance.Description = (string)value;
					break;
				case "IRETPCT":
					// Every numeric case follows this pattern. The column name goes through
					// ReverseFieldMappings to a property name, the delegate returns its FieldDef,
					// and the value is rounded to that many places. For example, if the FieldDef
					// reports 2 places, 12.3456 reaches AcctgMath.Round as (12.3456, 2). A column
					// missing from ReverseFieldMappings would throw KeyNotFoundException here.
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Retainage_Percent = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IDELDAT":
					// IDELDAT is the only column that accepts DBNull, turning it into a null date.
					// A boxed DateTime unboxes to DateTime? directly.
					if (value is DBNull) {
						instance.Delivery_Date = null;
					} else {
						instance.Delivery_Date = (DateTime?)value;
					}
					break;
				case "ISCOPE":
					instance.Scope_of_Work = (string)value;
					break;
				case "IJOB":
					instance.Job = (string)value;
					break;
				case "IEXTRA":
					instance.Extra = (string)value;
					break;
				case "IPHASE":
					instance.Cost_Code = (string)value;
					break;
				case "ICAT":
					instance.Category = (string)value;
					break;
				case "ITXGRP":
					instance.Tax_Group = (string)value;
					break;
				case "ITXAMT":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Tax = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IUNITS":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Units = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IUNTCST":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Unit_Cost = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IUDESC":
					instance.Unit_Description = (string)value;
					break;
				case "IAMT":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Amount = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "ICO":
					instance.Commitment_CO = (string)value;
					break;
				case "IAPPCOA":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Approved_Commitment_CO_Amount = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IAPTCOA":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Approved_Commitment_CO_Tax_Amount = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IAPPCOU":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Approved_Commitment_CO_Units = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IPENCOA":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Pending_Commitment_CO_Amount = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IPNTCOA":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Pending_Commitment_CO_Tax_Amount = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IPENCOU":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Pending_Commitment_CO_Units = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IAMTINV":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Amount_Invoiced = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IUNTINV":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Units_Invoiced = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IAMTRET":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Amount_Being_Retained = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IAMTPD":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Amount_Paid = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IACOCA":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Apprvd_Commitment_CO_Amt_Cancelled = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IACOCU":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Apprvd_Commitment_CO_Unts_Cancelled = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IPCOCA":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Pndng_Commitment_CO_Amt_Cancelled = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "IPCOCU":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Pndng_Commitment_CO_Units_Cancelled = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "ICNTCA":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Contract_Amount_Cancelled = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "ICNTCU":
					decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
					instance.Contract_Units_Cancelled = AcctgMath.Round((double)value, decimalPlaces);
					break;
				case "ISNDBL":
					instance.Sent_to_WIP = (bool)value;
					break;
				case "IDOCID":
					// The three index columns are stored as the raw double, with no rounding,
					// unlike the other numeric columns.
					instance.CI_Doc_Index = (double)value;
					break;
				case "ICCOID":
					instance.Commitment_CO_Index = (double)value;
					break;
				case "ICCODID":
					instance.CCOD_Index = (double)value;
					break;
				case "IOSTAMP":
					instance.Operator_Stamp = (string)value;
					break;
				// IDSTAMP and ITSTAMP share one DateTimeStamp. This case replaces only the date
				// and keeps the current time of day. If the stamp holds day D at 14:05:09 and the
				// value is day E at midnight, the result is day E at 14:05:09. Because each case
				// keeps the other half, the two columns can arrive in either order.
				case "IDSTAMP":
					var dateValueForDSTAMP = (DateTime)value;
                    instance.DateTimeStamp = new DateTime(dateValueForDSTAMP.Year, dateValueForDSTAMP.Month, dateValueForDSTAMP.Day, instance.DateTimeStamp.Hour, instance.DateTimeStamp.Minute, instance.DateTimeStamp.Second);
					break;
				// Replaces only the time of day and keeps the stored date. Milliseconds are
				// dropped, and the rebuilt DateTime has Kind Unspecified, because the six-argument
				// constructor is used.
				case "ITSTAMP":
					var dateValueForTSTAMP = (DateTime)value;
                    instance.DateTimeStamp = new DateTime(instance.DateTimeStamp.Year, instance.DateTimeStamp.Month, instance.DateTimeStamp.Day, dateValueForTSTAMP.Hour, dateValueForTSTAMP.Minute, dateValueForTSTAMP.Second);
					break;
				case "IRWID":
                    instance.Row_ID = (string)value;
					break;
				case "IRWVR":
					instance.Row_Version = (string)value;
					break;
			}
		}

		/// <summary>
		/// Returns null both for an object of another type and for an unrecognised field name, so a
		/// null result does not prove that the property itself is null. Value-type properties come
		/// back boxed.
		/// </summary>
		public object GetField(object dataObject, string fieldName) {
			var instance = dataObject as VelreLor.AccountingCore.Entities.JCMCommitmentItem;
			object result = null;
			if (instance == null) return result;
			switch (fieldName) {
				case "ISUB":
					result = instance.Commitment;
					break;
				case "ITEM":
					result = instance.Item_Number;
					break;
				case "IDESC":
					result = instance.Description;
					break;
				case "IRETPCT":
					result = instance.Retainage_Percent;
					break;
				// A missing delivery date comes back as a null reference, not DBNull, even though
				// SetField accepts DBNull for this column.
				case "IDELDAT":
					result = instance.Delivery_Date;
					break;
				case "ISCOPE":
					result = instance.Scope_of_Work;
					break;
				case "IJOB":
					result = instance.Job;
					break;
				case "IEXTRA":
					result = instance.Extra;
					break;
				case "IPHASE":
					result = instance.Cost_Code;
					break;
				case "ICAT":
					result = instance.Category;
					break;
				case "ITXGRP":
					result = instance.Tax_Group;
					break;
				case "ITXAMT":
					result = instance.Tax;
					break;
				case "IUNITS":
					result = instance.Units;
					break;
				case "IUNTCST":
					result = instance.Unit_Cost;
					break;
				case "IUDESC":
					result = instance.Unit_Description;
					break;
				case "IAMT":
					result = instance.Amount;
					break;
				case "ICO":
					result = instance.Commitment_CO;
					break;
				case "IAPPCOA":
					result = instance.Approved_Commitment_CO_Amount;
					break;
				case "IAPTCOA":
					result = instance.Approved_Commitment_CO_Tax_Amount;
					break;
				case "IAPPCOU":
					result = instance.Approved_Commitment_CO_Units;
					break;
				case "IPENCOA":
					result = instance.Pending_Commitment_CO_Amount;
					break;
				case "IPNTCOA":
					result = instance.Pending_Commitment_CO_Tax_Amount;
					break;
				case "IPENCOU":
					result = instance.Pending_Commitment_CO_Units;
					break;
				case "IAMTINV":
					result = instance.Amount_Invoiced;
					break;
				case "IUNTINV":
					result = instance.Units_Invoiced;
					break;
				case "IAMTRET":
					result = instance.Amount_Being_Retained;
					break;
				case "IAMTPD":
					result = instance.Amount_Paid;
					break;
				case "IACOCA":
					result = instance.Apprvd_Commitment_CO_Amt_Cancelled;
					break;
				case "IACOCU":
					result = instance.Apprvd_Commitment_CO_Unts_Cancelled;
					break;
				case "IPCOCA":
					result = instance.Pndng_Commitment_CO_Amt_Cancelled;
					break;
				case "IPCOCU":
					result = instance.Pndng_Commitment_CO_Units_Cancelled;
					break;
				case "ICNTCA":
					result = instance.Contract_Amount_Cancelled;
					break;
				case "ICNTCU":
					result = instance.Contract_Units_Cancelled;
					break;
				case "ISNDBL":
					result = instance.Sent_to_WIP;
					break;
				case "IDOCID":
					result = instance.CI_Doc_Index;
					break;
				case "ICCOID":
					result = instance.Commitment_CO_Index;
					break;
				case "ICCODID":
					result = instance.CCOD_Index;
					break;
				case "IOSTAMP":
					result = instance.Operator_Stamp;
					break;
				// IDSTAMP and ITSTAMP both return the whole DateTimeStamp, date and time together.
				// Callers must pick out the part they need.
				case "IDSTAMP":
					result = instance.DateTimeStamp;
					break;
				case "ITSTAMP":
					result = instance.DateTimeStamp;
					break;
				case "IRWID":
					result = instance.Row_ID;
					break;
				case "IRWVR":
					result = instance.Row_Version;
					break;
			}
			return result;
		}

		/// <summary>
		/// Maps entity property names to column names for GetFieldMapping. It must stay the exact
		/// inverse of ReverseFieldMappings, apart from DateTimeStamp, which has no single column.
		/// These are public, mutable instance fields, so any change made by a caller affects this
		/// mapper only.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>(){{"Commitment", "ISUB"}, {"Item_Number", "ITEM"}, {"Description", "IDESC"}, {"Retainage_Percent", "IRETPCT"}, {"Delivery_Date", "IDELDAT"}, {"Scope_of_Work", "ISCOPE"}, {"Job", "IJOB"}, {"Extra", "IEXTRA"}, {"Cost_Code", "IPHASE"}, {"Category", "ICAT"}, {"Tax_Group", "ITXGRP"}, {"Tax", "ITXAMT"}, {"Units", "IUNITS"}, {"Unit_Cost", "IUNTCST"}, {"Unit_Description", "IUDESC"}, {"Amount", "IAMT"}, {"Commitment_CO", "ICO"}, {"Approved_Commitment_CO_Amount", "IAPPCOA"}, {"Approved_Commitment_CO_Tax_Amount", "IAPTCOA"}, {"Approved_Commitment_CO_Units", "IAPPCOU"}, {"Pending_Commitment_CO_Amount", "IPENCOA"}, {"Pending_Commitment_CO_Tax_Amount", "IPNTCOA"}, {"Pending_Commitment_CO_Units", "IPENCOU"}, {"Amount_Invoiced", "IAMTINV"}, {"Units_Invoiced", "IUNTINV"}, {"Amount_Being_Retained", "IAMTRET"}, {"Amount_Paid", "IAMTPD"}, {"Apprvd_Commitment_CO_Amt_Cancelled", "IACOCA"}, {"Apprvd_Commitment_CO_Unts_Cancelled", "IACOCU"}, {"Pndng_Commitment_CO_Amt_Cancelled", "IPCOCA"}, {"Pndng_Commitment_CO_Units_Cancelled", "IPCOCU"}, {"Contract_Amount_Cancelled", "ICNTCA"}, {"Contract_Units_Cancelled", "ICNTCU"}, {"Sent_to_WIP", "ISNDBL"}, {"CI_Doc_Index", "IDOCID"}, {"Commitment_CO_Index", "ICCOID"}, {"CCOD_Index", "ICCODID"}, {"Operator_Stamp", "IOSTAMP"}, {"Row_ID", "IRWID"}, {"Row_Version", "IRWVR"}};
		/// <summary>
		/// Maps column names to property names. SetField relies on this for every rounded numeric
		/// column, so adding a numeric column to SetField without an entry here makes that
		/// assignment throw.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>(){{"ISUB", "Commitment"}, {"ITEM", "Item_Number"}, {"IDESC", "Description"}, {"IRETPCT", "Retainage_Percent"}, {"IDELDAT", "Delivery_Date"}, {"ISCOPE", "Scope_of_Work"}, {"IJOB", "Job"}, {"IEXTRA", "Extra"}, {"IPHASE", "Cost_Code"}, {"ICAT", "Category"}, {"ITXGRP", "Tax_Group"}, {"ITXAMT", "Tax"}, {"IUNITS", "Units"}, {"IUNTCST", "Unit_Cost"}, {"IUDESC", "Unit_Description"}, {"IAMT", "Amount"}, {"ICO", "Commitment_CO"}, {"IAPPCOA", "Approved_Commitment_CO_Amount"}, {"IAPTCOA", "Approved_Commitment_CO_Tax_Amount"}, {"IAPPCOU", "Approved_Commitment_CO_Units"}, {"IPENCOA", "Pending_Commitment_CO_Amount"}, {"IPNTCOA", "Pending_Commitment_CO_Tax_Amount"}, {"IPENCOU", "Pending_Commitment_CO_Units"}, {"IAMTINV", "Amount_Invoiced"}, {"IUNTINV", "Units_Invoiced"}, {"IAMTRET", "Amount_Being_Retained"}, {"IAMTPD", "Amount_Paid"}, {"IACOCA", "Apprvd_Commitment_CO_Amt_Cancelled"}, {"IACOCU", "Apprvd_Commitment_CO_Unts_Cancelled"}, {"IPCOCA", "Pndng_Commitment_CO_Amt_Cancelled"}, {"IPCOCU", "Pndng_Commitment_CO_Units_Cancelled"}, {"ICNTCA", "Contract_Amount_Cancelled"}, {"ICNTCU", "Contract_Units_Cancelled"}, {"ISNDBL", "Sent_to_WIP"}, {"IDOCID", "CI_Doc_Index"}, {"ICCOID", "Commitment_CO_Index"}, {"ICCODID", "CCOD_Index"}, {"IOSTAMP", "Operator_Stamp"}, {"IRWID", "Row_ID"}, {"IRWVR", "Row_Version"}};
		/// <summary>
		/// Rejects a null name explicitly, because Dictionary.TryGetValue would otherwise throw its
		/// own ArgumentNullException with a less specific message.
		/// </summary>
		public string GetFieldMapping(string propertyName) {
			if (propertyName == null) {
				throw new ArgumentNullException("propertyName");
			}
			string retVal;
			// An unknown property name returns null, because TryGetValue sets the out value to its
			// default. DateTimeStamp also returns null, since it has no entry in FieldMappings.
			FieldMappings.TryGetValue(propertyName, out retVal);
			return retVal;
		}
	}
}
