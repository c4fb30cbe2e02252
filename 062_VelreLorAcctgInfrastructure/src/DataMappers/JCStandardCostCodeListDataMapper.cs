/*
 * Maps the SPHASE and SPDESC record fields to and from the CostCode and Description of a
 * JCStandardCostCodeList, with SPHASE as the only key. Load bracketing is passed on to the object
 * when it implements INotifyLoadData.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class JCStandardCostCodeListDataMapper : IDataMapper
	{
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
		public IEnumerable<string> GetFields()
		{
			return new List<string>
			{
				"SPHASE",
				"SPDESC"
			};
		}
		/// <summary>
		/// Key number 0, made of SPHASE alone, is the only key; any other number throws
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
			list.Add("SPHASE");
			result = list;
			return result;
		}
		/// <summary>
		/// A null or unknown field name, or an object of another type, leaves the object unchanged;
		/// a value that is not a string throws InvalidCastException.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			JCStandardCostCodeList jCStandardCostCodeList = dataObject as JCStandardCostCodeList;
			if (jCStandardCostCodeList != null)
			{
				string field;
				if ((field = fieldName) == null)
				{
					return;
				}
				if (field == "SPHASE")
				{
					jCStandardCostCodeList.CostCode = (string)value;
					return;
				}
				if (!(field == "SPDESC"))
				{
					return;
				}
				jCStandardCostCodeList.Description = (string)value;
			}
		}
		/// <summary>
		/// Returns null for a null or unknown field name or for an object of another type, so a
		/// null result does not show whether the property itself was null.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			JCStandardCostCodeList jCStandardCostCodeList = dataObject as JCStandardCostCodeList;
			object result = null;
			if (jCStandardCostCodeList != null)
			{
				string field;
				if ((field = fieldName) == null)
				{
					return null;
				}
				if (!(field == "SPHASE"))
				{
					if (!(field == "SPDESC"))
					{
						return null;
					}
					result = jCStandardCostCodeList.Description;
				}
				else
				{
					result = jCStandardCostCodeList.CostCode;
				}
			}
			return result;
		}
	}
}
