using System;
using System.Collections.Generic;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Base class for data mappers where there is a list of key fields.
	/// </summary>
	public abstract class GLDataMapperBase : IDataMapper
	{
		/// <summary>
		/// Held by reference, not copied, so later changes by the caller show up in GetKeyFields.
		/// </summary>
		private readonly List<string> _keyFields;
		protected GLDataMapperBase(List<string> keyFields)
		{
			_keyFields = keyFields;
		}

		public void BeginLoadData(object dataObject)
		{
			// Objects that do not implement INotifyLoadData are passed over, so any entity can be
			// loaded.
			var dataLoadObject = dataObject as INotifyLoadData;
			if (dataLoadObject != null) dataLoadObject.BeginLoadData();
		}

		public void EndLoadData(object dataObject)
		{
			var dataLoadObject = dataObject as INotifyLoadData;
			if (dataLoadObject != null) dataLoadObject.EndLoadData();
		}

		/// <summary>
		/// Retrieve a list of key fields.
		/// </summary>
		/// <param name="keyNum">Key number used, must be 0</param>
		/// <returns>List of key fields</returns>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			// Throws NotImplementedException for any key other than 0, and also for key 0 when the
			// list is null or empty. Callers get the stored list itself and must not change it.
			if (keyNum == 0 && _keyFields != null && _keyFields.Count > 0 ) return _keyFields;
			throw new NotImplementedException();
		}

		/// <summary>
		/// Set the value of a particular included field in an entity.  
		/// </summary>
		/// <param name="dataObject">The entity in which to set the value.</param>
		/// <param name="fieldName">The name of the field from the list of included fields for the table.</param>
		/// <param name="value">The value to set in the entity</param>
		public abstract void SetField(object dataObject, string fieldName, object value);

		/// <summary>
		/// Get the value of a particular included field in an entity.  
		/// </summary>
		/// <param name="dataObject">The entity from which to source the value.</param>
		/// <param name="fieldName">The name of the field from the list of included fields for the table.</param>
		/// <returns>The value of the entity property.</returns>
		public abstract object GetField(object dataObject, string fieldName);
		
		/// <summary>
		/// Retrieve a list of included fields.
		/// </summary>
		/// <returns>List of fields</returns>
		public abstract IEnumerable<string> GetFields();
	}
}
