using System.Data;
using Sage.Configuration;
using Sage.Data.AOF;

namespace Sage.Business.CRE
{
	/// <summary>
	/// Interface used to retrieve connection information and command strings used to query meta data.
	/// This allows different meta data to be retrieved and persisted through a common interface.
	/// </summary>
	interface ITableInfo
	{
		IConnectionInfo ConnectionInfo { get; }
		string CommandString { get; }
        /// <summary>
        /// Returns a row filter expression that selects the stored row matching the given object.
        /// </summary>
        string CreateFilter(object dataObject);
        bool CanUpdateData();
        bool CanRemoveData();
        void PopulateRowFromObject(DataRow row, object dataObject);
        /// <summary>
        /// Always creates a new object; implementations fill it from the row's columns.
        /// </summary>
        void PopulateObjectFromRow(out object dataObject, DataRow row);
	}
}
