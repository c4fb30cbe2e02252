/*
 * Maps JCStandardCategoryList objects to and from the SCAT and SCDESC columns for an IDataMapper
 * caller, with SCAT as the only supported key.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class JCStandardCategoryListDataMapper : IDataMapper
	{
		public void BeginLoadData(object dataObject)
		{
			INotifyLoadData notify = dataObject as INotifyLoadData;
			if (notify != null)
			{
				notify.BeginLoadData();
			}
		}

		public void EndLoadData(object dataObject)
		{
			INotifyLoadData notify = dataObject as INotifyLoadData;
			if (notify != null)
			{
				notify.EndLoadData();
			}
		}
		public IEnumerable<string> GetFields()
		{
			return new List<string>() { "SCAT", "SCDESC" };
		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			List<string> keyFields = new List<string>();

			// Only key 0 exists. Any other number throws NotImplementedException.
			if (keyNum != 0)
			{
				throw new NotImplementedException();
			}

			keyFields.Add("SCAT");

			return keyFields;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			JCStandardCategoryList tdo = dataObject as JCStandardCategoryList;
			if (tdo != null)
			{
				// Both columns are strings, so a null value is stored as null. Unknown column
				// names and objects of another type are ignored without error.
				switch (fieldName)
				{
					case "SCAT":
						tdo.Category = (string)value;
						break;
					case "SCDESC":
						tdo.Description = (string)value;
						break;
				}
			}
		}

		public object GetField(object dataObject, string fieldName)
		{
			JCStandardCategoryList tdo = dataObject as JCStandardCategoryList;
			object objValue = null;

			// Returns null for an unknown column or for an object that is not a
			// JCStandardCategoryList, so a null result does not prove the property itself was
			// null.
			if (tdo != null)
			{
				switch (fieldName)
				{
					case "SCAT":
						objValue = tdo.Category;
						break;
					case "SCDESC":
						objValue = tdo.Description;
						break;
				}

			}

			return objValue;
		}
	}
}
