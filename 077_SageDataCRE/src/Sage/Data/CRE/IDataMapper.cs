// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
using System.Collections.Generic;

namespace Sage.Data.CRE
{
	/// <summary>Moves the fields of a data record into and out of an entity object.</summary>
	public interface IDataMapper
	{
		void BeginLoadData(object dataObject);

		void EndLoadData(object dataObject);

		IEnumerable<string> GetFields();

		IEnumerable<string> GetKeyFields(int keyNum);

		void SetField(object dataObject, string fieldName, object value);

		object GetField(object dataObject, string fieldName);
	}
}
