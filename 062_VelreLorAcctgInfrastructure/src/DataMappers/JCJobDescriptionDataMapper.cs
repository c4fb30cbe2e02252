/*
 * Maps the record fields JOB and JDESC to and from the Job and Description properties of a
 * JCJobDescription through the IDataMapper interface. GetFields, GetKeyFields and both switches
 * use the same literal names, so a new field must be added to each of them.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class JCJobDescriptionDataMapper : IDataMapper
	{
		public void BeginLoadData(object dataObject)
		{
			// Objects that do not implement INotifyLoadData are skipped, so the call does nothing
			// for them.
			var notifyLoadingDataobject = dataObject as INotifyLoadData;
			if (notifyLoadingDataobject != null) notifyLoadingDataobject.BeginLoadData();
		}

		public void EndLoadData(object dataObject)
		{
			var notifyLoadingDataobject = dataObject as INotifyLoadData;
			if (notifyLoadingDataobject != null) notifyLoadingDataobject.EndLoadData();
		}

		public IEnumerable<string> GetFields()
		{
			var fields = new List<string>()
			{
				"JOB",
				"JDESC"
			};
			return fields;
		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var keyFields = new List<string>();
			// Only key number 0 exists, keyed on JOB alone, and any other number throws.
			if (keyNum == 0)
			{
				keyFields.Add("JOB");
			}
			else
			{
				throw new NotImplementedException();
			}
			return keyFields;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			var JCJobDescription = dataObject as JCJobDescription;
			if (JCJobDescription != null)
			{
				// Unknown field names and objects that are not JCJobDescription are ignored. A
				// null value is stored as null, and a non-string value throws
				// InvalidCastException.
				switch (fieldName)
				{
					case "JOB":
						JCJobDescription.Job = (string) value;
						break;
					case "JDESC":
						JCJobDescription.Description = (string) value;
						break;
				}
			}
		}

		public object GetField(object dataObject, string fieldName)
		{
			var JCJobDescription = dataObject as JCJobDescription;
			// Null is returned for an unknown field or another object type, just as for a property
			// that holds null.
			object returnValue = null;
			if (JCJobDescription != null)
			{
				switch (fieldName)
				{
					case "JOB":
						returnValue = JCJobDescription.Job;
						break;
					case "JDESC":
						returnValue = JCJobDescription.Description;
						break;
				}
			}
			return returnValue;
		}
	}
}
