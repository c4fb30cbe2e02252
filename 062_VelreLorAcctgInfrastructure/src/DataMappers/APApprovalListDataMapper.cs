using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Business object data mapper to handle operations on ApprovalList records
	/// </summary>
	public class APApprovalListDataMapper : IDataMapper
	{
		/// <summary>
		/// Performs any initialization tasks before data has begun loading into the provided object.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			var notifyLoadData = dataObject as INotifyLoadData;

			if (notifyLoadData != null)
				notifyLoadData.BeginLoadData();
		}

		/// <summary>
		/// Performs any cleanup tasks after data has finished loading into the
		/// provided object.
		/// </summary>
		public void EndLoadData(object dataObject)
		{
			var notifyLoadData = dataObject as INotifyLoadData;

			if (notifyLoadData != null)
				notifyLoadData.EndLoadData();
		}

		/// <summary>
		/// Returns an enumerable of field names that can be gotten or set on this mapper.
		/// </summary>
		/// <returns>
		/// An enumerable of field names.
		/// </returns>
		public IEnumerable<string> GetFields()
		{
			return new List<string>
			{
				"AUTH",
				"ANAME"
			};
		}

		/// <summary>
		/// Gets the fields for key num.
		/// </summary>
		/// <param name="keyNum">The key num.</param>
		/// <exception cref="System.NotImplementedException">GetKeyFields</exception>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var fields = new List<string>();

			switch (keyNum)
			{
				case 0:
					fields.Add("AUTH"); //ID
					break;
				default:
					throw new NotImplementedException();
			}

			return fields;
		}

		/// <summary>
		/// Uses "as", so a value that is not a string stores null instead of throwing. A
		/// non-APApprovalList object or an unknown field name is ignored.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			var entity = dataObject as APApprovalList;
			if (entity != null)
			{
				switch (fieldName)
				{
					case "AUTH": entity.ApprovalID = value as string; break;
					case "ANAME": entity.ApprovalIDName = value as string; break;
				}
			}
		}

		/// <summary>
		/// Returns null for an unknown field or a non-APApprovalList object.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			var entity = dataObject as APApprovalList;
			object result = null;

			if (entity != null)
			{
				switch (fieldName)
				{
					case "AUTH": result = entity.ApprovalID; break;
					case "ANAME": result = entity.ApprovalIDName; break;
				}
			}

			return result;
		}
	}
}
