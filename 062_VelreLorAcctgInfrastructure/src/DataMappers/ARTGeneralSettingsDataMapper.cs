using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Data Mapper class for ARTGeneralSettings entities using Connect for .NET.
	/// </summary>
	public class ARTGeneralSettingsDataMapper : IDataMapper
	{
		/// <summary>
		/// Notifies the data access provider that the specified data object has begun being populated with results 
		/// following a read request that specified that the data object's properties are to be populated progressively. 
		/// The data access provider might have internal-bookkeeping to perform in response to this notification.
		/// </summary>
		/// <param name="dataObject">The data object instance.</param>
		public void BeginLoadData(object dataObject)
		{
			// Objects that do not implement INotifyLoadData get no begin notification, and the
			// call does nothing for them.
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
			{
				notifyLoadData.BeginLoadData();
			}
		}

		/// <summary>
		/// Notifies the data access provider that the specified data object is about to be populated with results following a read 
		/// request that specified that the data object's properties are to be populated progressively. The data 
		/// access provider might have internal-bookkeeping to perform in response to this notification.
		/// </summary>
		/// <param name="dataObject">The data object instance.</param>
		public void EndLoadData(object dataObject)
		{
			// Only INotifyLoadData objects receive the end notification; any other object is
			// passed over.
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
			{
				notifyLoadData.EndLoadData();
			}
		}

		/// <summary>
		/// Gets the names of all of the fields.
		/// </summary>
		/// <returns>The names of all of the fields.</returns>
		public System.Collections.Generic.IEnumerable<string> GetFields()
		{
			// LASTRUN is the only field, so the record holds a single value.
			return new List<string> { "LASTRUN" };
		}

		/// <summary>
		/// Gets the names of the fields that make up a specified primary or alternate key.
		/// </summary>
		/// <param name="keyNum">The index number of the key to fetch the field names for.</param>
		/// <returns>The names of the fields that make up the key specified by keyNum. The first field in the list has an index number of 0.</returns>
		public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
		{
			// This record has no key, so any caller that asks for key fields gets an exception and
			// not an empty list.
			throw new NotImplementedException();
		}

		/// <summary>
		/// Sets the value of the specified field.
		/// </summary>
		/// <param name="dataObject">The data object instance.</param>
		/// <param name="fieldName">The name of the field to set the value of.</param>
		/// <param name="value">The value to set the field to.</param>
		public void SetField(object dataObject, string fieldName, object value)
		{
			ARTGeneralSettings arSettings = dataObject as ARTGeneralSettings;
			// Any other field name or object type is ignored without error.
			if (arSettings != null && fieldName == "LASTRUN")
			{
				// The value must be boxed as exactly uint; DBNull or an int value throws
				// InvalidCastException.
				arSettings.LastRun = (uint)value;
			}
		}

		/// <summary>
		/// Gets the value of the specified field.
		/// </summary>
		/// <param name="dataObject">The data object instance.</param>
		/// <param name="fieldName">The name of the field to fetch the value of.</param>
		/// <returns>The value of the field matching the fieldName value.</returns>
		public object GetField(object dataObject, string fieldName)
		{
			// An unknown field name or a wrong object type returns null.
			object retVal = null;
			ARTGeneralSettings arSettings = dataObject as ARTGeneralSettings;
			if (arSettings != null)
			{
				if (fieldName == "LASTRUN")
				{
					retVal = arSettings.LastRun;
				}
			}
			return retVal;
		}
	}
}
