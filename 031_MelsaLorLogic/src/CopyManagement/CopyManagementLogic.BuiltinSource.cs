using MelsaLor.SystemRepository;
using System;

namespace MelsaLor.Logic.CopyManagement
{
    public partial class CopyManagementLogic
    {
        private BuiltinSourceLookup BuiltinSource => new BuiltinSourceLookup(Repository);

        /// <summary>
        /// Tells the query sources that are defined by SQL held in the system (a custom query
        /// definition or a stored SQL statement) from those read from a database object.
        /// </summary>
        private sealed class BuiltinSourceLookup
        {
            private readonly ISystemRepository repository;

            public BuiltinSourceLookup(ISystemRepository repository)
            {
                this.repository = repository;
            }

            public bool HasBuiltinSource(Guid querySourceId)
            {
                var querySource = repository.GetQuerySourceById(querySourceId);
                return querySource != null && (querySource.IsCustomQuerySource || !string.IsNullOrWhiteSpace(querySource.SqlStatement));
            }
        }
    }
}
