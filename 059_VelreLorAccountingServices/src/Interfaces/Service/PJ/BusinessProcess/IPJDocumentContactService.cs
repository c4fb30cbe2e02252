using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess
{
    /// <summary>
    /// Service handling Document Contact List BusinessProcess operation
    /// </summary>
    public interface IPJDocumentContactService
    {
        /// <summary>
        /// This overload takes no usage, so it covers all of the document's contacts.
        /// </summary>
        void Delete(double documentIndex);
        void Delete(double documentIndex, PJDocumentContactUsage contactUsage);

        /// <summary>
        /// By default only entries for the Default usage are returned.
        /// </summary>
        IEnumerable<PJDocumentContactEntry> Retrieve(double documentIndex, PJDocumentContactUsage contactUsage = PJDocumentContactUsage.Default);

        /// <summary>
        /// Links contacts, given by Guid, to a document for one usage within a job.
        /// </summary>
        void AssociateContacts(double documentIndex, PJDocumentContactUsage contactUsage, IReadOnlyCollection<Guid> contactIndexes, double pjJobIndex);
    }
}
