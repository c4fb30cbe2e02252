/*
 * Maps record fields, named by the short codes in GetFields, to and from the properties of a
 * JCStandardCategory. BeginLoadData and EndLoadData bracket a load by passing the call on to the
 * object when it implements INotifyLoadData, and do nothing otherwise. SetField and GetField
 * ignore objects of any other type and any unknown field name. The two stamp fields SCDSTMP and
 * SCTSTMP share the single DateTimeStamp property, and each one writes only its own half of it.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class JCStandardCategoryDataMapper : IDataMapper
	{
		/// <summary>
		/// Objects without INotifyLoadData are skipped without error, so this can be called for any
		/// object.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
			{
				notifyLoadData.BeginLoadData();
			}
		}
		public void EndLoadData(object dataObject)
		{
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
			{
				notifyLoadData.EndLoadData();
			}
		}
		/// <summary>
		/// A new list is built on each call, so a caller may change it without affecting later
		/// calls.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			return new List<string>
			{
				"SCAT",
				"SCDESC",
				"SCCTYPE",
				"SCCACCA",
				"SCCACCB",
				"SCCACCC",
				"SCUDESC",
				"SCSNDBL",
				"SCTAXEX",
				"SCOSTMP",
				"SCDSTMP",
				"SCTSTMP"
			};
		}
		/// <summary>
		/// Only key number 0 exists, and it is made of SCAT alone; any other number throws
		/// NotSupportedException.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			IEnumerable<string> result;
			if (keyNum != 0)
			{
				throw new NotSupportedException();
			}
			IList<string> list = new List<string>();
			list.Add("SCAT");
			result = list;
			return result;
		}
		/// <summary>
		/// Each value is cast or unboxed to the exact property type, so a boxed int for SCCTYPE
		/// throws InvalidCastException and a null for SCCTYPE or SCSNDBL throws; null passes
		/// through for the string fields.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			JCStandardCategory jCStandardCategory = dataObject as JCStandardCategory;
			if (jCStandardCategory != null)
			{
				switch (fieldName)
				{
					case "SCAT":
						jCStandardCategory.Category = (string)value;
						return;
					case "SCDESC":
						jCStandardCategory.Description = (string)value;
						return;
					case "SCCTYPE":
						jCStandardCategory.AccumulateAs = (short)value;
						return;
					case "SCCACCA":
						jCStandardCategory.CostAccountA = (string)value;
						return;
					case "SCCACCB":
						jCStandardCategory.CostAccountB = (string)value;
						return;
					case "SCCACCC":
						jCStandardCategory.CostAccountC = (string)value;
						return;
					case "SCUDESC":
						jCStandardCategory.CostUnitDescription = (string)value;
						return;
					case "SCSNDBL":
						jCStandardCategory.SendCosttoBillings = (bool)value;
						return;
					case "SCTAXEX":
						jCStandardCategory.ExemptStatus = (string)value;
						return;
					case "SCOSTMP":
						jCStandardCategory.OperatorStamp = (string)value;
						return;
					case "SCDSTMP":
					{
						// Only the date part of value is used, and the stamp's current hour,
						// minute and second are kept, so SCDSTMP and SCTSTMP can be set in either
						// order; milliseconds are dropped.
						DateTime dateTime2 = (DateTime)value;
						jCStandardCategory.DateTimeStamp = new DateTime(dateTime2.Year, dateTime2.Month, dateTime2.Day, jCStandardCategory.DateTimeStamp.Hour, jCStandardCategory.DateTimeStamp.Minute, jCStandardCategory.DateTimeStamp.Second);
						return;
					}
					case "SCTSTMP":
					{
						// Example: a stamp at 09:15:00 on some day, given a value at 14:30:05,
						// keeps that day and becomes 14:30:05.
						DateTime dateTime = (DateTime)value;
						jCStandardCategory.DateTimeStamp = new DateTime(jCStandardCategory.DateTimeStamp.Year, jCStandardCategory.DateTimeStamp.Month, jCStandardCategory.DateTimeStamp.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
						return;
					}
				}
			}
		}
		/// <summary>
		/// Returns null for an unknown field name or for an object of another type.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			JCStandardCategory jCStandardCategory = dataObject as JCStandardCategory;
			object result = null;
			if (jCStandardCategory != null)
			{
				switch (fieldName)
				{
					case "SCAT":
						result = jCStandardCategory.Category;
						break;
					case "SCDESC":
						result = jCStandardCategory.Description;
						break;
					case "SCCTYPE":
						result = jCStandardCategory.AccumulateAs;
						break;
					case "SCCACCA":
						result = jCStandardCategory.CostAccountA;
						break;
					case "SCCACCB":
						result = jCStandardCategory.CostAccountB;
						break;
					case "SCCACCC":
						result = jCStandardCategory.CostAccountC;
						break;
					case "SCUDESC":
						result = jCStandardCategory.CostUnitDescription;
						break;
					case "SCSNDBL":
						result = jCStandardCategory.SendCosttoBillings;
						break;
					case "SCTAXEX":
						result = jCStandardCategory.ExemptStatus;
						break;
					case "SCOSTMP":
						result = jCStandardCategory.OperatorStamp;
						break;
					// Both stamp names return the whole DateTimeStamp, date and time together, so
					// a caller that needs only one half must extract it from the result.
					case "SCDSTMP":
						result = jCStandardCategory.DateTimeStamp;
						break;
					case "SCTSTMP":
						result = jCStandardCategory.DateTimeStamp;
						break;
				}
			}
			return result;
		}
	}
}
