/*
 * Audit logging contract keyed by a string record key. Changed entries carry three-string tuples,
 * while added and deleted entries carry two-string tuples.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    public interface IAuditRepository
    {
        void AuditChanged(string key, IList<System.Tuple<string, string, string>> changedvalues);
        void AuditDeleted(string key, IList<System.Tuple<string, string>> deletedvalues);
        void AuditAdded(string key, IList<System.Tuple<string, string>> addedvalues);
    }
}
