/*
 * Contract for a helper tied to one document type, exposed through Type. It checks whether an
 * index exists, maps an index to its parent index, checks contact usages and counts for that type,
 * and builds contact entries for a document.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts
{
    public interface IDocumentTypeHelper
    {
        PJDocumentType Type { get; }

        double GetParentIndex(double index);
        bool DoesIndexExist(double index);

        bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage);
        bool IsQuantityValidForUsageAndType(int count, PJDocumentContactUsage contactUsage);

        IEnumerable<PJDocumentContactEntry> CreateDocumentContactEntries(double index, PJDocumentContactUsage contactUsage, IReadOnlyCollection<Guid> contactIndexes, double pjJobIndex);
    }
}
