/*
 * Converts between a PJChangeOrder entity and column-coded values such as COID or COTPRIC, one
 * field at a time. GetFields and GetKeyFields name the columns and key column sets. SetField
 * writes a raw column value into the matching property, and GetField reads it back. BeginLoadData
 * and EndLoadData pass load notifications on to entities that implement INotifyLoadData.
 * FieldMappings and ReverseFieldMappings translate between property names and column codes, and
 * the CODTSTP and COTMSTP columns share one DateTimeStamp property, each supplying half of it.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PJChangeOrderDataMapper : DataMapperNotesAndAttachmentsBase<PJChangeOrder, PJChangeOrderKey>, IDataMapper
	{
		/// <summary>
		/// Looks up a field definition by property name; SetField calls it only for COTPRIC, to get
		/// the number of decimal places for the total price.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		/// <summary>
		/// Maps property names to column codes for GetFieldMapping; CODTSTP and COTMSTP have no
		/// entry even though GetFields lists them.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
		{
			{ "Change_Order_Index", "COID" },
			{ "Job_Index", "COJOBID" },
			{ "Job", "COJOB" },
			{ "Number", "CONUM" },
			{ "Number_Sort_Key", "COSORTN" },
			{ "Description", "CODESC" },
			{ "Date", "CODATE" },
			{ "Est_Send_Date", "COEDATE" },
			{ "Contract", "COCN" },
			{ "Contract_Item", "COCNI" },
			{ "Schedule_Impact", "COSCHED" },
			{ "Revised_Completion_Date", "COREVDT" },
			{ "Status", "COSTAT" },
			{ "Release_to_Accounting", "COREACT" },
			{ "Revise_Contract_Amount", "COPSTAP" },
			{ "Post_Approved_Date", "COPADAT" },
			{ "Post_Approved_Time", "COPATIM" },
			{ "Total_Price", "COTPRIC" },
			{ "Operator_Stamp", "COOPSTP" },
			{ "Row_ID", "CORWID" },
			{ "Row_Version", "CORWVR" }
		};

		/// <summary>
		/// The inverse of FieldMappings, so it has to be kept in step with it; SetField indexes the
		/// COTPRIC entry directly, and a missing key would throw KeyNotFoundException.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
		{
			{ "COID", "Change_Order_Index" },
			{ "COJOBID", "Job_Index" },
			{ "COJOB", "Job" },
			{ "CONUM", "Number" },
			{ "COSORTN", "Number_Sort_Key" },
			{ "CODESC", "Description" },
			{ "CODATE", "Date" },
			{ "COEDATE", "Est_Send_Date" },
			{ "COCN", "Contract" },
			{ "COCNI", "Contract_Item" },
			{ "COSCHED", "Schedule_Impact" },
			{ "COREVDT", "Revised_Completion_Date" },
			{ "COSTAT", "Status" },
			{ "COREACT", "Release_to_Accounting" },
			{ "COPSTAP", "Revise_Contract_Amount" },
			{ "COPADAT", "Post_Approved_Date" },
			{ "COPATIM", "Post_Approved_Time" },
			{ "COTPRIC", "Total_Price" },
			{ "COOPSTP", "Operator_Stamp" },
			{ "CORWID", "Row_ID" },
			{ "CORWVR", "Row_Version" }
		};

		public PJChangeOrderDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		/// <summary>
		/// Passes the start of a load on to the entity only when it implements INotifyLoadData; for
		/// any other object, including null, nothing happens.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			var notify = dataObject as INotifyLoadData;
			if (notify != null)
			{
				notify.BeginLoadData();
			}
		}

		public void EndLoadData(object dataObject)
		{
			var notify = dataObject as INotifyLoadData;
			if (notify != null)
			{
				notify.EndLoadData();
			}
		}

		/// <summary>
		/// Lists all 23 columns that SetField and GetField handle: the 21 mapped columns plus the
		/// date and time halves of the stamp.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			return new List<string>() { "COID", "COJOBID", "COJOB", "CONUM", "COSORTN", "CODESC", "CODATE", "COEDATE", "COCN", "COCNI", "COSCHED", "COREVDT", "COSTAT", "COREACT", "COPSTAP", "COPADAT", "COPATIM", "COTPRIC", "COOPSTP", "CODTSTP", "COTMSTP", "CORWID", "CORWVR" };
		}

		/// <summary>
		/// Returns the columns of a numbered key in order, and every key except 99 and 100 ends
		/// with COID; any other number throws NotImplementedException, so a new key needs a case
		/// here.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var keyFields = new List<string>();
			switch (keyNum)
			{
				case 0:
					keyFields.Add("COID");
					break;
				case 39:
					keyFields.Add("COJOBID");
					keyFields.Add("COID");
					break;
				case 42:
					keyFields.Add("COJOB");
					keyFields.Add("COID");
					break;
				case 44:
					keyFields.Add("COJOBID");
					keyFields.Add("COSORTN");
					keyFields.Add("COID");
					break;
				case 45:
					keyFields.Add("COJOBID");
					keyFields.Add("CONUM");
					keyFields.Add("COID");
					break;
				case 60:
					keyFields.Add("COJOBID");
					keyFields.Add("COSTAT");
					keyFields.Add("COSORTN");
					keyFields.Add("COID");
					break;
				case 61:
					keyFields.Add("COSTAT");
					keyFields.Add("COJOBID");
					keyFields.Add("COSORTN");
					keyFields.Add("COID");
					break;
				case 99:
					keyFields.Add("CORWID");
					break;
				case 100:
					keyFields.Add("CORWVR");
					break;
				default:
					throw new NotImplementedException();
			}
			return keyFields;
		}

		/// <summary>
		/// Casts the raw value straight to the property type, so it must already be that type, such
		/// as a double for COID or a short for COSTAT, or the cast throws InvalidCastException;
		/// objects that are not a PJChangeOrder and unknown column codes are ignored.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			var changeOrder = (dataObject as PJChangeOrder);
			if (changeOrder != null)
			{
				switch (fieldName)
				{
					case "COID": changeOrder.Change_Order_Index = ((double)(value)); break;
					case "COJOBID": changeOrder.Job_Index = ((double)(value)); break;
					case "COJOB": changeOrder.Job = ((string)(value)); break;
					case "CONUM": changeOrder.Number = ((string)(value)); break;
					case "COSORTN": changeOrder.Number_Sort_Key = ((string)(value)); break;
					case "CODESC": changeOrder.Description = ((string)(value)); break;
					// The five nullable date columns turn DBNull into null; any other value must
					// be a DateTime.
					case "CODATE":
						if (value == DBNull.Value)
							changeOrder.Date = null;
						else
							changeOrder.Date = ((DateTime?)(value));
						break;
					case "COEDATE":
						if (value == DBNull.Value)
							changeOrder.Est_Send_Date = null;
						else
							changeOrder.Est_Send_Date = ((DateTime?)(value));
						break;
					case "COCN": changeOrder.Contract = ((string)(value)); break;
					case "COCNI": changeOrder.Contract_Item = ((string)(value)); break;
					case "COSCHED": changeOrder.Schedule_Impact = ((string)(value)); break;
					case "COREVDT":
						if (value == DBNull.Value)
							changeOrder.Revised_Completion_Date = null;
						else
							changeOrder.Revised_Completion_Date = ((DateTime?)(value));
						break;
					case "COSTAT": changeOrder.Status = ((short)(value)); break;
					case "COREACT": changeOrder.Release_to_Accounting = ((bool)(value)); break;
					case "COPSTAP": changeOrder.Revise_Contract_Amount = ((bool)(value)); break;
					case "COPADAT":
						if (value == DBNull.Value)
							changeOrder.Post_Approved_Date = null;
						else
							changeOrder.Post_Approved_Date = ((DateTime?)(value));
						break;
					case "COPATIM":
						if (value == DBNull.Value)
							changeOrder.Post_Approved_Time = null;
						else
							changeOrder.Post_Approved_Time = ((DateTime?)(value));
						break;
					case "COTPRIC":
						// The column code is turned back into the property name Total_Price, whose
						// field definition gives the decimal places passed to AcctgMath.Round
						// together with the raw double.
						int decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings["COTPRIC"]).NumericDecimalPlaces;
						changeOrder.Total_Price = AcctgMath.Round((double)value, decimalPlaces);
						break;
					case "COOPSTP": changeOrder.Operator_Stamp = ((string)(value)); break;
					// Takes only the date from the value and keeps the stamp's current hour,
					// minute and second, so the two stamp columns can arrive in either order; for
					// example, a stamp at 08:15:30 stays at 08:15:30 on the new date, and
					// milliseconds are dropped.
					case "CODTSTP":
						var date = (DateTime)value;
						changeOrder.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, changeOrder.DateTimeStamp.Hour, changeOrder.DateTimeStamp.Minute, changeOrder.DateTimeStamp.Second);
						break;
					// Takes only the time of day from the value and keeps the stamp's current
					// date, ignoring the value's own date part.
					case "COTMSTP":
						var time = (DateTime)value;
						changeOrder.DateTimeStamp = new DateTime(changeOrder.DateTimeStamp.Year, changeOrder.DateTimeStamp.Month, changeOrder.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
						break;
					case "CORWID": changeOrder.Row_ID = ((string)(value)); break;
					case "CORWVR": changeOrder.Row_Version = ((string)(value)); break;
				}
			}
		}

		/// <summary>
		/// Returns the property boxed as object; nullable dates with no value come back as null, as
		/// do unknown column codes and objects that are not a PJChangeOrder.
		/// </summary>
		public object GetField(object dataObject, String fieldName)
		{
			var changeOrder = (dataObject as PJChangeOrder);
			object value = null;

			if (changeOrder != null)
			{
				switch (fieldName)
				{
					case "COID": value = changeOrder.Change_Order_Index; break;
					case "COJOBID": value = changeOrder.Job_Index; break;
					case "COJOB": value = changeOrder.Job; break;
					case "CONUM": value = changeOrder.Number; break;
					case "COSORTN": value = changeOrder.Number_Sort_Key; break;
					case "CODESC": value = changeOrder.Description; break;
					case "CODATE": value = changeOrder.Date; break;
					case "COEDATE": value = changeOrder.Est_Send_Date; break;
					case "COCN": value = changeOrder.Contract; break;
					case "COCNI": value = changeOrder.Contract_Item; break;
					case "COSCHED": value = changeOrder.Schedule_Impact; break;
					case "COREVDT": value = changeOrder.Revised_Completion_Date; break;
					case "COSTAT": value = changeOrder.Status; break;
					case "COREACT": value = changeOrder.Release_to_Accounting; break;
					case "COPSTAP": value = changeOrder.Revise_Contract_Amount; break;
					case "COPADAT": value = changeOrder.Post_Approved_Date; break;
					case "COPATIM": value = changeOrder.Post_Approved_Time; break;
					case "COTPRIC": value = changeOrder.Total_Price; break;
					case "COOPSTP": value = changeOrder.Operator_Stamp; break;
					// Both stamp columns return the whole DateTimeStamp, so reading either one
					// gives the date and the time together.
					case "CODTSTP": value = changeOrder.DateTimeStamp; break;
					case "COTMSTP": value = changeOrder.DateTimeStamp; break;
					case "CORWID": value = changeOrder.Row_ID; break;
					case "CORWVR": value = changeOrder.Row_Version; break;
				}
			}
			return value;
		}

		/// <summary>
		/// Returns null for an unknown property name rather than throwing, but a null name throws
		/// ArgumentNullException.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
				throw new ArgumentNullException("propertyName");

			string value;
			FieldMappings.TryGetValue(propertyName, out value);
			return value;
		}
	}
}
