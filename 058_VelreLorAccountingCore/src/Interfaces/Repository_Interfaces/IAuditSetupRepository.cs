/*
 * Audit contract for setup records that offers added, changed and deleted auditing in two forms
 * each. One form identifies the record by key and description-key dictionaries plus an object-name
 * key field. The ForLogViewer form uses a list of key pairs together with a log message and a
 * task. Changed values are three-string tuples; added and deleted values are two-string tuples.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    public interface IAuditSetupRepository
    {
        /// <summary>
        /// Settable table name held by the implementation alongside the audit methods.
        /// </summary>
        string PervasiveTableName { get; set; }
        void AuditAdded(Dictionary<string, string> keyFields, Dictionary<string, string> descriptionKeyFields, string objectNameKeyField, IList<System.Tuple<string, string>> addedvalues);
        void AuditAddedForLogViewer(IList<System.Tuple<string, string>> keyFields, IList<System.Tuple<string, string>> addedvalues, string logMessage, string task);
        void AuditChanged(Dictionary<string, string> keyFields, Dictionary<string, string> descriptionKeyFields, string objectNameKeyField, IList<System.Tuple<string, string, string>> changedvalues);
        void AuditChangedForLogViewer(IList<System.Tuple<string, string>> keyFields, IList<System.Tuple<string, string, string>> changedvalues, string logMessage, string task);
        void AuditDeleted(Dictionary<string, string> keyFields, Dictionary<string, string> descriptionKeyFields, string objectNameKeyField, IList<System.Tuple<string, string>> deletedvalues);
        void AuditDeletedForLogViewer(IList<System.Tuple<string, string>> keyFields, IList<System.Tuple<string, string>> deletedvalues, string logMessage, string task);
    }
}
