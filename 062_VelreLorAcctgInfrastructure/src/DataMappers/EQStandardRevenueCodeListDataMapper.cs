/*
 * Maps an EQStandardRevenueCodeList entity to the SRCODE and SRDESC storage codes. The only key is
 * key 0, made of SRCODE alone. Setters cast the value to string.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;


namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class EQStandardRevenueCodeListDataMapper : IDataMapper
	{
		public void BeginLoadData(object dataObject)
		{
			var dataLoadObject = dataObject as INotifyLoadData;
			if (dataLoadObject != null) dataLoadObject.BeginLoadData();
		}

		public void EndLoadData(object dataObject)
		{
			var dataLoadObject = dataObject as INotifyLoadData;
			if (dataLoadObject != null) dataLoadObject.EndLoadData();
		}

		public IEnumerable<string> GetFields()
		{
			return new List<string>() 
				{ 
					 "SRCODE"
					,"SRDESC"
					 
				};

		}

		/// <summary>
		/// Any key number other than 0 throws NotImplementedException.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var keyFields = new List<string>();
			if (keyNum == 0)
			{
				keyFields.Add("SRCODE");
			}
			else
			{
				throw new NotImplementedException();
			}
			return keyFields;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			var entity = dataObject as EQStandardRevenueCodeList;
			// If the object is not an EQStandardRevenueCodeList, or the field name is unknown,
			// nothing changes. A non-string value throws InvalidCastException.
			if (entity != null)
			{
				switch (fieldName)
				{

					case "SRCODE":

						entity.RevenueCode = (string) value;
						break;

					case "SRDESC":

						entity.Description = (string) value;
						break;
				}
			}
		}

		public object GetField(object dataObject, string fieldName)
		{
			var entity = dataObject as EQStandardRevenueCodeList;
			// Stays null for an unknown field name or an object of another type.
			object value = null;
			if (entity != null)
			{
				switch (fieldName)
				{
					case "SRCODE":
						value = entity.RevenueCode;
						break;

					case "SRDESC":
						value = entity.Description;
						break;
				}
			}
			return value;
		}
	}
}
