/*
 * Configures the reporting database for a server and the listed replicated databases, and returns
 * success as a bool.
 */
using Sage.BISQL;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sage.SQL;

namespace Dashboard.Core.Interfaces
{
    public interface ITelteraSyncService
    {
        Task<bool> ConfigureTelteraDatabase(Server server, List<ReplicatedDatabase> databasesToReplicate);
    }
}
