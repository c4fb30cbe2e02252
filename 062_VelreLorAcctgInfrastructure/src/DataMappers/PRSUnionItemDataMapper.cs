/*
 * Maps PRSUnionItem entity properties to and from flat column names so the data layer can read and
 * write a union item one column at a time. GetFields lists the columns, GetKeyFields gives the
 * columns behind each supported key number, and SetField and GetField switch on the column name to
 * move a value. When the amount or limit is set, SetField uses ReverseFieldMappings to get the
 * property name, asks the injected delegate for that property's FieldDef, and rounds the value to
 * its decimal places. A date column and a time column share DateTimeStamp.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PRSUnionItemDataMapper : IDataMapper
	{
		/// <summary>
		/// Given a property name such as "Amount", returns the FieldDef whose NumericDecimalPlaces
		/// sets the rounding in SetField.
		/// </summary>
		readonly Func<string, FieldDef> _getFieldDefDelegate;
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
			{"Union_ID", "UIUNID"},
			{"Union_Local", "UILOCID"},
			{"Union_Class", "UICLID"},
			{"Item_Sequence", "UISEQ"},
			{"Pay_ID", "UIPAYID"},
			{"Deduction_ID", "UIDEDID"},
			{"Fringe_ID", "UIFRGID"},
			{"Calc_Method", "UICALC"},
			{"Amount", "UIAMT"},
			{"Formula", "UIFID"},
			{"Frequency", "UIFREQ"},
			{"Limit", "UILIMIT"},
			{"Period", "UIPER"},
			{"Account", "UIACCT"},
			{"Operator_Stamp", "UIOSTMP"},
			{"Row_ID", "UIRWID"},
			{"Row_Version", "UIRWVR"}
		};
		/// <summary>
		/// SetField looks up "UIAMT" and "UILIMIT" here, so removing either entry makes those sets
		/// throw KeyNotFoundException.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
		{
			{"UIUNID", "Union_ID"},
			{"UILOCID", "Union_Local"},
			{"UICLID", "Union_Class"},
			{"UISEQ", "Item_Sequence"},
			{"UIPAYID", "Pay_ID"},
			{"UIDEDID", "Deduction_ID"},
			{"UIFRGID", "Fringe_ID"},
			{"UICALC", "Calc_Method"},
			{"UIAMT", "Amount"},
			{"UIFID", "Formula"},
			{"UIFREQ", "Frequency"},
			{"UILIMIT", "Limit"},
			{"UIPER", "Period"},
			{"UIACCT", "Account"},
			{"UIOSTMP", "Operator_Stamp"},
			{"UIRWID", "Row_ID"},
			{"UIRWVR", "Row_Version"}
		};
		public PRSUnionItemDataMapper(Func<string, FieldDef> getFieldDefDelegate)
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
		/// Builds a new list on each call; UIDSTMP and UITSTMP appear here but have no entry in
		/// either mapping dictionary.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			return new List<string> { "UIUNID", "UILOCID", "UICLID", "UISEQ", "UIPAYID", "UIDEDID", "UIFRGID", "UICALC", "UIAMT", "UIFID", "UIFREQ", "UILIMIT", "UIPER", "UIACCT", "UIOSTMP", "UIDSTMP", "UITSTMP", "UIRWID", "UIRWVR"  };
		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var list = new List<string>();
			switch (keyNum)
			{
				// Key 0 is composite, returning union ID, local, class and item sequence in that
				// order; 20 and 21 return the row ID and row version columns, and other numbers
				// throw NotImplementedException.
				case 0:
					list.Add("UIUNID");
					list.Add("UILOCID");
					list.Add("UICLID");
					list.Add("UISEQ");
					break;
				case 20:
					list.Add("UIRWID");
					break;
				case 21:
					list.Add("UIRWVR");
					break;
				default:
					throw new NotImplementedException();
			}
			return list;
		}

		/// <summary>
		/// Objects that are not PRSUnionItem and unknown column names are ignored without error.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			PRSUnionItem doObject = dataObject as PRSUnionItem;
			if (doObject != null)
			{
				int index;

				switch (fieldName)
				{
					case "UIUNID":
						doObject.Union_ID = (string)value;
						break;
					case "UILOCID":
						doObject.Union_Local = (string)value;
						break;
					case "UICLID":
						doObject.Union_Class = (string)value;
						break;
					case "UISEQ":
						// Unboxing demands the exact boxed type: an int or short passed for this
						// byte column throws InvalidCastException, and so does null; the short and
						// double columns below behave the same way.
						doObject.Item_Sequence = (byte)value;
						break;
					case "UIPAYID":
						doObject.Pay_ID = (string)value;
						break;
					case "UIDEDID":
						doObject.Deduction_ID = (string)value;
						break;
					case "UIFRGID":
						doObject.Fringe_ID = (string)value;
						break;
					case "UICALC":
						doObject.Calc_Method = (short)value;
						break;
					case "UIAMT":
						// The decimal places come from the FieldDef for "Amount"; if it reports 2,
						// the double is passed to AcctgMath.Round with 2 before it is stored.
						index = _getFieldDefDelegate.Invoke(ReverseFieldMappings["UIAMT"]).NumericDecimalPlaces;
						doObject.Amount = AcctgMath.Round((double)value, index);
						break;
					case "UIFID":
						doObject.Formula = (string)value;
						break;
					case "UIFREQ":
						doObject.Frequency = (short)value;
						break;
					case "UILIMIT":
						// Uses the FieldDef of the "Limit" property, so the limit's precision can
						// differ from the amount's.
						index = _getFieldDefDelegate.Invoke(ReverseFieldMappings["UILIMIT"]).NumericDecimalPlaces;
						doObject.Limit = AcctgMath.Round((double)value, index);
						break;
					case "UIPER":
						doObject.Period = (short)value;
						break;
					case "UIACCT":
						doObject.Account = (string)value;
						break;
					case "UIOSTMP":
						doObject.Operator_Stamp = (string)value;
						break;
					// Keeps the hour, minute and second already stored and takes only the date
					// from the value, so a stored 14:30:05 survives a new date; milliseconds are
					// dropped.
					case "UIDSTMP":
						var utvalue = (DateTime)value;
						doObject.DateTimeStamp = new DateTime(utvalue.Year, utvalue.Month, utvalue.Day, doObject.DateTimeStamp.Hour, doObject.DateTimeStamp.Minute, doObject.DateTimeStamp.Second);
						break;
						// The mirror of the date case: only the incoming time is used, so setting
						// both columns in either order rebuilds the full stamp.
						case "UITSTMP":
						var ttvalue = (DateTime)value;
						doObject.DateTimeStamp = new DateTime(doObject.DateTimeStamp.Year, doObject.DateTimeStamp.Month, doObject.DateTimeStamp.Day, ttvalue.Hour, ttvalue.Minute, ttvalue.Second);
						break;
						case "UIRWID":
						doObject.Row_ID = (string)value;
						break;
					case "UIRWVR":
						doObject.Row_Version = (string)value;
						break;
				}
			}
		}

		/// <summary>
		/// Numeric properties come back boxed as their own types, and both stamp columns return the
		/// whole DateTimeStamp; an unknown name or a non-PRSUnionItem object yields null.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			PRSUnionItem doObject = dataObject as PRSUnionItem;
			object fieldValue = null;
			if (doObject != null)
			{
				switch (fieldName)
				{
					case "UIUNID":
						fieldValue = doObject.Union_ID;
						break;
					case "UILOCID":
						fieldValue = doObject.Union_Local;
						break;
					case "UICLID":
						fieldValue = doObject.Union_Class;
						break;
					case "UISEQ":
						fieldValue = doObject.Item_Sequence;
						break;
					case "UIPAYID":
						fieldValue = doObject.Pay_ID;
						break;
					case "UIDEDID":
						fieldValue = doObject.Deduction_ID;
						break;
					case "UIFRGID":
						fieldValue = doObject.Fringe_ID;
						break;
					case "UICALC":
						fieldValue = doObject.Calc_Method;
						break;
					case "UIAMT":
						fieldValue = doObject.Amount;
						break;
					case "UIFID":
						fieldValue = doObject.Formula;
						break;
					case "UIFREQ":
						fieldValue = doObject.Frequency;
						break;
					case "UILIMIT":
						fieldValue = doObject.Limit;
						break;
					case "UIPER":
						fieldValue = doObject.Period;
						break;
					case "UIACCT":
						fieldValue = doObject.Account;
						break;
					case "UIOSTMP":
						fieldValue = doObject.Operator_Stamp;
						break;
					case "UIDSTMP":
						fieldValue = doObject.DateTimeStamp;
						break;
						case "UITSTMP":
						fieldValue = doObject.DateTimeStamp;
						break;
						case "UIRWID":
						fieldValue = doObject.Row_ID;
						break;
					case "UIRWVR":
						fieldValue = doObject.Row_Version;
						break;
				}
			}
			return fieldValue;
		}

		/// <summary>
		/// A null name throws ArgumentNullException; a name with no entry in FieldMappings returns
		/// null, since TryGetValue leaves its out value at default.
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
