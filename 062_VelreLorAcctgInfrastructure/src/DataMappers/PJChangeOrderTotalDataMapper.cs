/*
 * Converts between a PJChangeOrderTotal entity and its column-coded values, one field at a time,
 * without property-name mappings or rounding. GetFields and GetKeyFields name the columns,
 * SetField casts each raw value into its property and GetField reads it back. The COTDSTP and
 * COTTSTP columns each supply half of one DateTimeStamp.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PJChangeOrderTotalDataMapper : IDataMapper
	{
		/// <summary>
		/// Passes the start of a load on to entities that implement INotifyLoadData; for anything
		/// else it does nothing.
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
		/// Lists all 22 columns that SetField and GetField handle: the COTID index and 18 cost and
		/// price totals as doubles, the operator stamp, and the date and time halves of the stamp.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			return new List<string>() { "COTID", "COTTEST", "COTTPCE", "COTTLE", "COTTME", "COTTSE", "COTTEE", "COTTOE", "COTTOTE", "COTSE", "COTTLP", "COTTMP", "COTTSP", "COTTEP", "COTTOP", "COTTOTP", "COTSP", "COTTAC", "COTTAP", "COTOSTP", "COTDSTP", "COTTSTP" };
		}

		/// <summary>
		/// Only key 0, the single COTID column, exists; any other number throws
		/// NotImplementedException.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var keyFields = new List<string>();
			switch (keyNum)
			{
				case 0:
					keyFields.Add("COTID");
					break;
				default:
					throw new NotImplementedException();
			}
			return keyFields;
		}

		/// <summary>
		/// Every numeric column, including COTID, is cast straight to double with no rounding, so
		/// the value must be a boxed double, and an int or decimal would throw
		/// InvalidCastException; other object types and unknown codes are ignored.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			var total = (dataObject as PJChangeOrderTotal);
			if (total != null)
			{
				switch (fieldName)
				{
					case "COTID": total.ChangeOrderIndex = ((double)(value)); break;
					case "COTTEST": total.TotalCost = ((double)(value)); break;
					case "COTTPCE": total.TotalPrice = ((double)(value)); break;
					case "COTTLE": total.TotalLaborCost = ((double)(value)); break;
					case "COTTME": total.TotalMaterialCost = ((double)(value)); break;
					case "COTTSE": total.TotalSubcontractCost = ((double)(value)); break;
					case "COTTEE": total.TotalEquipmentCost = ((double)(value)); break;
					case "COTTOE": total.TotalOverheadCost = ((double)(value)); break;
					case "COTTOTE": total.TotalOtherCost = ((double)(value)); break;
					case "COTSE": total.SubtotalCost = ((double)(value)); break;
					case "COTTLP": total.TotalLaborPrice = ((double)(value)); break;
					case "COTTMP": total.TotalMaterialPrice = ((double)(value)); break;
					case "COTTSP": total.TotalSubcontractPrice = ((double)(value)); break;
					case "COTTEP": total.TotalEquipmentPrice = ((double)(value)); break;
					case "COTTOP": total.TotalOverheadPrice = ((double)(value)); break;
					case "COTTOTP": total.TotalOtherPrice = ((double)(value)); break;
					case "COTSP": total.SubtotalPrice = ((double)(value)); break;
					case "COTTAC": total.TotalAddonCost = ((double)(value)); break;
					case "COTTAP": total.TotalAddonPrice = ((double)(value)); break;
					case "COTOSTP": total.OperatorStamp = ((string)(value)); break;
					// COTDSTP takes the date from the value and keeps the stamp's hour, minute and
					// second, and COTTSTP does the reverse, so the two can be set in either order;
					// for example, a stamp at 14:05:09 given COTDSTP keeps 14:05:09 on the new
					// date, with milliseconds dropped.
					case "COTDSTP":
						var cost = (DateTime)value;
						total.DateTimeStamp = new DateTime(cost.Year, cost.Month, cost.Day, total.DateTimeStamp.Hour, total.DateTimeStamp.Minute, total.DateTimeStamp.Second);
						break;
					case "COTTSTP":
						var tot = (DateTime)value;
						total.DateTimeStamp = new DateTime(total.DateTimeStamp.Year, total.DateTimeStamp.Month, total.DateTimeStamp.Day, tot.Hour, tot.Minute, tot.Second);
						break;
				}
			}
		}

		/// <summary>
		/// Returns the property boxed, or null for an unknown code or an object that is not a
		/// PJChangeOrderTotal.
		/// </summary>
		public object GetField(object dataObject, String fieldName)
		{
			var total = (dataObject as PJChangeOrderTotal);
			object value = null;

			if (total != null)
			{
				switch (fieldName)
				{
					case "COTID": value = total.ChangeOrderIndex; break;
					case "COTTEST": value = total.TotalCost; break;
					case "COTTPCE": value = total.TotalPrice; break;
					case "COTTLE": value = total.TotalLaborCost; break;
					case "COTTME": value = total.TotalMaterialCost; break;
					case "COTTSE": value = total.TotalSubcontractCost; break;
					case "COTTEE": value = total.TotalEquipmentCost; break;
					case "COTTOE": value = total.TotalOverheadCost; break;
					case "COTTOTE": value = total.TotalOtherCost; break;
					case "COTSE": value = total.SubtotalCost; break;
					case "COTTLP": value = total.TotalLaborPrice; break;
					case "COTTMP": value = total.TotalMaterialPrice; break;
					case "COTTSP": value = total.TotalSubcontractPrice; break;
					case "COTTEP": value = total.TotalEquipmentPrice; break;
					case "COTTOP": value = total.TotalOverheadPrice; break;
					case "COTTOTP": value = total.TotalOtherPrice; break;
					case "COTSP": value = total.SubtotalPrice; break;
					case "COTTAC": value = total.TotalAddonCost; break;
					case "COTTAP": value = total.TotalAddonPrice; break;
					case "COTOSTP": value = total.OperatorStamp; break;
					// Both stamp columns return the full DateTimeStamp rather than only their own
					// half.
					case "COTDSTP": value = total.DateTimeStamp; break;
					case "COTTSTP": value = total.DateTimeStamp; break;
				}
			}
			return value;
		}
	}
}
