/*
 * Maps a PJDCommitmentChangeOrderDetail entity to and from a record whose columns carry short
 * codes such as CCDAMT, reading and writing one column at a time by code. FieldMappings and
 * ReverseFieldMappings translate between entity property names and column codes in each direction.
 * SetField uses the reverse map to ask the injected field-definition delegate how many decimal
 * places a numeric column keeps, then rounds before storing. GetFields and GetKeyFields describe
 * the columns and index keys. The two stamp columns are folded into the single DateTimeStamp
 * property.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PJDCommitmentChangeOrderDetailDataMapper : IDataMapper
	{
		/// <summary>
		/// Keyed by entity property name and giving the column code; GetFieldMapping reads it.
		/// DateTimeStamp has no entry, so the CCDDSTP and CCDTSTP columns cannot be reached through
		/// this map.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>(){
			{"Commitment_CO_Detail_Index", "CCDID"},
			{"Commitment_CO_Index", "CCDCCID"},
			{"Description", "CCDDESC"},
			{"Units", "CCDUNIT"},
			{"Unit_Cost", "CCDUNCT"},
			{"Unit_Description", "CCDUNTD"},
			{"Tax_Group", "CCDTAXG"},
			{"Pre_Tax_Amount", "CCDPTAX"},
			{"Tax", "CCDTAX"},
			{"Amount", "CCDAMT"},
			{"Job_Index", "CCDJID"},
			{"Job", "CCDJOB"},
			{"Extra", "CCDEXTR"},
			{"Cost_Code", "CCDCTCD"},
			{"Category", "CCDCAT"},
			{"Reference_No", "CCDREF"},
			{"Price_Date", "CCDPRDT"},
			{"Source_Type", "CCDSRC"},
			{"Source_Number", "CCDSRCN"},
			{"Reason", "CCDREAS"},
			{"CCOD_Misc", "CCDMCB"},
			{"CCOD_Misc_Text", "CCDMTXT"},
			{"CCOD_Misc_Date", "CCDMDAT"},
			{"CCOD_Misc_List", "CCDMLST"},
			{"CCOD_M_Amount", "CCDMAMT"},
			{"Commitment_Item_Index", "CCDCIID"},
			{"Commitment", "CCDC"},
			{"Commitment_Item", "CCDCI"},
			{"Change_Order_Index", "CCDCOID"},
			{"Change_Request_Index", "CCDCRID"},
			{"Change_Request_Detail_Index", "CCDCDID"},
			{"Last_Used_NonCosted_Tax", "CCDLNCT"},
			{"User_Pre_Tax_Amount", "CCDUPTA"},
			{"User_Amount", "CCDUAMT"},
			{"Operator_Stamp", "CCDOSTP"},
			{"Row_ID", "CCDRWID"},
			{"Row_Version", "CCDRWVR"}
		};

		/// <summary>
		/// Keyed by column code and giving the property name. SetField uses it to turn a column
		/// code into the name passed to the field-definition delegate, so a rounded column needs an
		/// entry here.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>(){
			{"CCDID", "Commitment_CO_Detail_Index"},
			{"CCDCCID", "Commitment_CO_Index"},
			{"CCDDESC", "Description"},
			{"CCDUNIT", "Units"},
			{"CCDUNCT", "Unit_Cost"},
			{"CCDUNTD", "Unit_Description"},
			{"CCDTAXG", "Tax_Group"},
			{"CCDPTAX", "Pre_Tax_Amount"},
			{"CCDTAX", "Tax"},
			{"CCDAMT", "Amount"},
			{"CCDJID", "Job_Index"},
			{"CCDJOB", "Job"},
			{"CCDEXTR", "Extra"},
			{"CCDCTCD", "Cost_Code"},
			{"CCDCAT", "Category"},
			{"CCDREF", "Reference_No"},
			{"CCDPRDT", "Price_Date"},
			{"CCDSRC", "Source_Type"},
			{"CCDSRCN", "Source_Number"},
			{"CCDREAS", "Reason"},
			{"CCDMCB", "CCOD_Misc"},
			{"CCDMTXT", "CCOD_Misc_Text"},
			{"CCDMDAT", "CCOD_Misc_Date"},
			{"CCDMLST", "CCOD_Misc_List"},
			{"CCDMAMT", "CCOD_M_Amount"},
			{"CCDCIID", "Commitment_Item_Index"},
			{"CCDC", "Commitment"},
			{"CCDCI", "Commitment_Item"},
			{"CCDCOID", "Change_Order_Index"},
			{"CCDCRID", "Change_Request_Index"},
			{"CCDCDID", "Change_Request_Detail_Index"},
			{"CCDLNCT", "Last_Used_NonCosted_Tax"},
			{"CCDUPTA", "User_Pre_Tax_Amount"},
			{"CCDUAMT", "User_Amount"},
			{"CCDOSTP", "Operator_Stamp"},
			{"CCDRWID", "Row_ID"},
			{"CCDRWVR", "Row_Version"}
		};

		/// <summary>
		/// Resolves a property name to its FieldDef; only its NumericDecimalPlaces is read, and
		/// only when one of the seven rounded columns is set.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;
		
		/// <summary>
		/// The delegate is stored without a null check, so a null one surfaces only when a rounded
		/// column is first set.
		/// </summary>
		public PJDCommitmentChangeOrderDetailDataMapper(Func<string, FieldDef> getFieldDefDelegate){
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		/// <summary>
		/// Forwards to the entity only if it implements INotifyLoadData; any other object is left
		/// alone without error.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			if(dataObject is INotifyLoadData entity){entity.BeginLoadData();}
		}

		public void EndLoadData(object dataObject)
		{
			if(dataObject is INotifyLoadData entity){entity.EndLoadData();}
		}

		public IEnumerable<string> GetFields(){
			// Lists 39 column codes, two more than the mapping dictionaries: CCDDSTP and CCDTSTP,
			// the date and time halves of DateTimeStamp.
			return new List<string>(){"CCDID","CCDCCID","CCDDESC","CCDUNIT","CCDUNCT","CCDUNTD","CCDTAXG","CCDPTAX","CCDTAX","CCDAMT","CCDJID","CCDJOB","CCDEXTR","CCDCTCD","CCDCAT","CCDREF","CCDPRDT","CCDSRC","CCDSRCN","CCDREAS","CCDMCB","CCDMTXT","CCDMDAT","CCDMLST","CCDMAMT","CCDCIID","CCDC","CCDCI","CCDCOID","CCDCRID","CCDCDID","CCDLNCT","CCDUPTA","CCDUAMT","CCDOSTP","CCDDSTP","CCDTSTP","CCDRWID","CCDRWVR"};
		}

		/// <summary>
		/// Returns the column codes of one index in key order; a keyNum not among the
		/// PJDCommitmentChangeOrderDetailKey cases throws NotImplementedException rather than
		/// returning an empty list.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum){
			var keyFields = new List<string>();
			switch (keyNum){
				case PJDCommitmentChangeOrderDetailKey.PK:
					keyFields.Add("CCDID");
					break;
				case PJDCommitmentChangeOrderDetailKey.CommitmentItem:
					keyFields.Add("CCDC");
					keyFields.Add("CCDCI");
					break;
				// Composite keys list the parent or group columns first and end with CCDID; here
				// CRSKey yields CCDCRID, CCDCCID, CCDID.
				case PJDCommitmentChangeOrderDetailKey.CRSKey:
					keyFields.Add("CCDCRID");
					keyFields.Add("CCDCCID");
					keyFields.Add("CCDID");
					break;
				case PJDCommitmentChangeOrderDetailKey.CQKey:
					keyFields.Add("CCDCDID");
					keyFields.Add("CCDCCID");
					keyFields.Add("CCDID");
					break;
				case PJDCommitmentChangeOrderDetailKey.CCKey:
					keyFields.Add("CCDCCID");
					keyFields.Add("CCDID");
					break;
				case PJDCommitmentChangeOrderDetailKey.JCECKey:
					keyFields.Add("CCDJOB");
					keyFields.Add("CCDEXTR");
					keyFields.Add("CCDCTCD");
					keyFields.Add("CCDCAT");
					break;
				case PJDCommitmentChangeOrderDetailKey.COKey:
					keyFields.Add("CCDCOID");
					keyFields.Add("CCDID");
					break;
				case PJDCommitmentChangeOrderDetailKey.RowIDIndex:
					keyFields.Add("CCDRWID");
					break;
				case PJDCommitmentChangeOrderDetailKey.RowVersionIndex:
					keyFields.Add("CCDRWVR");
					break;
				default:
					throw new NotImplementedException();
			}
			return keyFields;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			// Any object that is not a PJDCommitmentChangeOrderDetail is ignored silently, as is
			// any column code not listed below.
			var entity = dataObject as PJDCommitmentChangeOrderDetail;
			var decimalPlaces = 0;
			if (entity == null) return;
			switch (fieldName)
			{
				// Casts are unboxing conversions, so value must be boxed as exactly the property's
				// type; a boxed int given for a double column throws InvalidCastException.
				case "CCDID": entity.Commitment_CO_Detail_Index = (double)value; break;
				case "CCDCCID": entity.Commitment_CO_Index = (double)value; break;
				case "CCDDESC": entity.Description = (string)value; break;
				// Seven columns are rounded this way: the column code is mapped back to its
				// property name, the delegate returns that field's decimal places, and
				// AcctgMath.Round is called with that count; if the delegate reports 2, the stored
				// Units is AcctgMath.Round(value, 2).
				case "CCDUNIT": decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;  entity.Units = AcctgMath.Round((double)value, decimalPlaces); break;
				case "CCDUNCT": decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;  entity.Unit_Cost = AcctgMath.Round((double)value, decimalPlaces); break;
				case "CCDUNTD": entity.Unit_Description = (string)value; break;
				case "CCDTAXG": entity.Tax_Group = (string)value; break;
				case "CCDPTAX": decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;  entity.Pre_Tax_Amount = AcctgMath.Round((double)value, decimalPlaces); break;
				case "CCDTAX": decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;  entity.Tax = AcctgMath.Round((double)value, decimalPlaces); break;
				case "CCDAMT": decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;  entity.Amount = AcctgMath.Round((double)value, decimalPlaces); break;
				case "CCDJID": entity.Job_Index = (double)value; break;
				case "CCDJOB": entity.Job = (string)value; break;
				case "CCDEXTR": entity.Extra = (string)value; break;
				case "CCDCTCD": entity.Cost_Code = (string)value; break;
				case "CCDCAT": entity.Category = (string)value; break;
				case "CCDREF": entity.Reference_No = (string)value; break;
				// This column and CCDMDAT are the only ones that turn DBNull into null; other
				// columns get the raw cast.
				case "CCDPRDT": if (value is DBNull) { entity.Price_Date = null; } else { entity.Price_Date = (DateTime?)value; } break;
				case "CCDSRC": entity.Source_Type = (string)value; break;
				case "CCDSRCN": entity.Source_Number = (string)value; break;
				case "CCDREAS": entity.Reason = (string)value; break;
				case "CCDMCB": entity.CCOD_Misc = (bool)value; break;
				case "CCDMTXT": entity.CCOD_Misc_Text = (string)value; break;
				case "CCDMDAT": if (value is DBNull) { entity.CCOD_Misc_Date = null; } else { entity.CCOD_Misc_Date = (DateTime?)value; } break;
				case "CCDMLST": entity.CCOD_Misc_List = (string)value; break;
				case "CCDMAMT": decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;  entity.CCOD_M_Amount = AcctgMath.Round((double)value, decimalPlaces); break;
				case "CCDCIID": entity.Commitment_Item_Index = (double)value; break;
				case "CCDC": entity.Commitment = (string)value; break;
				// Commitment_Item is a ushort, so the value must arrive boxed as ushort, not as
				// int or double.
				case "CCDCI": entity.Commitment_Item = (ushort)value; break;
				case "CCDCOID": entity.Change_Order_Index = (double)value; break;
				case "CCDCRID": entity.Change_Request_Index = (double)value; break;
				case "CCDCDID": entity.Change_Request_Detail_Index = (double)value; break;
				case "CCDLNCT": decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;  entity.Last_Used_NonCosted_Tax = AcctgMath.Round((double)value, decimalPlaces); break;
				case "CCDUPTA": entity.User_Pre_Tax_Amount = (bool)value; break;
				case "CCDUAMT": entity.User_Amount = (bool)value; break;
				case "CCDOSTP": entity.Operator_Stamp = (string)value; break;
				// Replaces only the year, month and day of DateTimeStamp and keeps its current
				// hour, minute and second, so CCDDSTP and CCDTSTP can be set in either order and
				// still combine.
				case "CCDDSTP": 
					DateTime dateTimeValue = (DateTime)value;
					// The rebuilt value drops milliseconds and uses DateTimeKind.Unspecified,
					// since the constructor is given neither.
					entity.DateTimeStamp = new DateTime(dateTimeValue.Year, dateTimeValue.Month, dateTimeValue.Day, entity.DateTimeStamp.Hour,entity.DateTimeStamp.Minute,entity.DateTimeStamp.Second); 
					break;
				// Replaces only the time of day: if DateTimeStamp currently reads 08:15:30 and
				// value carries 17:45:10, the result keeps the existing day with 17:45:10.
				case "CCDTSTP": 
					DateTime dateTimeValue_1 = (DateTime)value;
					entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, dateTimeValue_1.Hour,dateTimeValue_1.Minute,dateTimeValue_1.Second); 
					break;
				case "CCDRWID": entity.Row_ID = (string)value; break;
				case "CCDRWVR": entity.Row_Version = (string)value; break;
			}
		}
		
		public object GetField(object dataObject, string fieldName)
		{
			// Returns null both for an object of another type and, after the switch, for an
			// unknown column code, so callers cannot tell the two apart.
			var entity = dataObject as PJDCommitmentChangeOrderDetail;
			if (entity == null) return null;
			switch (fieldName)
			{
				case "CCDID": return entity.Commitment_CO_Detail_Index;
				case "CCDCCID": return entity.Commitment_CO_Index;
				case "CCDDESC": return entity.Description;
				// Values come back boxed, already rounded when they were set through SetField.
				case "CCDUNIT": return entity.Units;
				case "CCDUNCT": return entity.Unit_Cost;
				case "CCDUNTD": return entity.Unit_Description;
				case "CCDTAXG": return entity.Tax_Group;
				case "CCDPTAX": return entity.Pre_Tax_Amount;
				case "CCDTAX": return entity.Tax;
				case "CCDAMT": return entity.Amount;
				case "CCDJID": return entity.Job_Index;
				case "CCDJOB": return entity.Job;
				case "CCDEXTR": return entity.Extra;
				case "CCDCTCD": return entity.Cost_Code;
				case "CCDCAT": return entity.Category;
				case "CCDREF": return entity.Reference_No;
				case "CCDPRDT": return entity.Price_Date;
				case "CCDSRC": return entity.Source_Type;
				case "CCDSRCN": return entity.Source_Number;
				case "CCDREAS": return entity.Reason;
				case "CCDMCB": return entity.CCOD_Misc;
				case "CCDMTXT": return entity.CCOD_Misc_Text;
				case "CCDMDAT": return entity.CCOD_Misc_Date;
				case "CCDMLST": return entity.CCOD_Misc_List;
				case "CCDMAMT": return entity.CCOD_M_Amount;
				case "CCDCIID": return entity.Commitment_Item_Index;
				case "CCDC": return entity.Commitment;
				case "CCDCI": return entity.Commitment_Item;
				case "CCDCOID": return entity.Change_Order_Index;
				case "CCDCRID": return entity.Change_Request_Index;
				case "CCDCDID": return entity.Change_Request_Detail_Index;
				case "CCDLNCT": return entity.Last_Used_NonCosted_Tax;
				case "CCDUPTA": return entity.User_Pre_Tax_Amount;
				case "CCDUAMT": return entity.User_Amount;
				case "CCDOSTP": return entity.Operator_Stamp;
				// Both stamp columns return the whole DateTimeStamp; the caller takes the date
				// part for CCDDSTP and the time part for CCDTSTP.
				case "CCDDSTP": return entity.DateTimeStamp;
				case "CCDTSTP": return entity.DateTimeStamp;
				case "CCDRWID": return entity.Row_ID;
				case "CCDRWVR": return entity.Row_Version;
			}
			return null;
		}

		/// <summary>
		/// Translates a property name to its column code; a null name throws ArgumentNullException.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null) { throw new ArgumentNullException("propertyName"); }
			string mappedValue;
			// TryGetValue leaves mappedValue null when the name has no entry, so an unknown
			// property such as DateTimeStamp yields null rather than an exception.
			FieldMappings.TryGetValue(propertyName, out mappedValue);
			return mappedValue;
		}
	}
}
