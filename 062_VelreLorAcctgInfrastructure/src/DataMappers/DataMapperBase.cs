/*
 * Abstract base for data mappers: subclasses supply the column list, the key lists and per-column
 * get and set. The base supplies the BeginLoadData and EndLoadData pair.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public abstract class DataMapperBase : Sage.Data.CRE.IDataMapper
	{
		internal System.Collections.Generic.List<string> _fields;

		public abstract object GetField(object dataObject, string fieldName);

		public abstract System.Collections.Generic.IEnumerable<string> GetFields();

		public abstract System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum);

		public abstract void SetField(object dataObject, string fieldName, object value);

		public void BeginLoadData(object dataObject)
		{
			// Forwarded only when the object implements INotifyLoadData; otherwise both methods do
			// nothing.
			Sage.Data.CRE.INotifyLoadData notifyLoadData = dataObject as Sage.Data.CRE.INotifyLoadData;

			if (notifyLoadData != null)
			{
				notifyLoadData.BeginLoadData();
			}
		}

		public void EndLoadData(object dataObject)
		{
			Sage.Data.CRE.INotifyLoadData notifyLoadData = dataObject as Sage.Data.CRE.INotifyLoadData;

			if (notifyLoadData != null)
			{
				notifyLoadData.EndLoadData();
			}
		}
	}
}
