// Stands in for the AOF framework's Sage.Data.AOF.IDataAccessProvider: lends out connections to one database and tells when its data was refreshed.
using System.Data;

namespace Sage.Data.AOF
{
    public interface IDataAccessProvider
    {
        IDbConnection GetConnection();
        void ReleaseConnection(IDbConnection connection);
        event RefreshDataHandler RefreshData;
    }
}
