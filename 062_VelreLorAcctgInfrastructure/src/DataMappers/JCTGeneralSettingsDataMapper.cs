/*
 * Maps the single LASTRUN field to and from the LastRun property of a JCTGeneralSettings. Load
 * bracketing is passed on to the object when it implements INotifyLoadData.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class JCTGeneralSettingsDataMapper : IDataMapper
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
				"LASTRUN"
			};
		}
		/// <summary>
		/// No key is defined, so every key number throws NotSupportedException.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			throw new NotSupportedException();
		}
		public void SetField(object dataObject, string fieldName, object value)
		{
			JCTGeneralSettings jCTGeneralSettings = dataObject as JCTGeneralSettings;
			if (jCTGeneralSettings != null && fieldName == "LASTRUN")
			{
				// Unboxing needs a value that is exactly a boxed uint; a boxed int or long throws
				// InvalidCastException, and null also throws.
				jCTGeneralSettings.LastRun = (uint)value;
			}
		}
		/// <summary>
		/// Returns null for an object of another type or for any field name other than LASTRUN.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			JCTGeneralSettings jCTGeneralSettings = dataObject as JCTGeneralSettings;
			object result = null;
			if (jCTGeneralSettings != null && fieldName == "LASTRUN")
			{
				result = jCTGeneralSettings.LastRun;
			}
			return result;
		}
	}
}
