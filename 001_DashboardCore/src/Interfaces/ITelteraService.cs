/*
 * Takes the reporting database connection string in an asynchronous operation.
 */
using System.Threading.Tasks;

namespace Dashboard.Core.Interfaces
{
    public interface ITelteraService
    {
        Task SetDatabaseInfo(string telteraConnectionString);
    }
}
