/*
 * Looks up document contacts by the index of the record they belong to, such as equipment, extras,
 * field reports, labor, subcontractors, work activities, change requests, events, materials, RFIs
 * and visitors. The singular getters return one PJDocumentContact and the plural ones return
 * sequences, some with a take overload that caps the count. Bulk removal is scoped by change
 * request detail indexes, by document index plus contact usage, or by document index alone.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJDocumentContactRepository : IRepository<PJDocumentContact, PJDocumentContactKey>
    {
        ushort GetFieldLength<PJDocumentContact>(string propertyName);
        string GetHumanReadableDescription(string propertyName);
        PJDocumentContact GetContactByEquipmentIndex(double equipmentIndex);
        PJDocumentContact GetContactByExtraIndex(double extraIndex);
        /// <summary>
        /// FRID stands for the field report index, as the parameter name fieldReportIndex shows.
        /// </summary>
        PJDocumentContact GetContactByFRID(double fieldReportIndex);
        PJDocumentContact GetContactByLaborIndex(double laborIndex);
        PJDocumentContact GetContactBySubcontractorIndex(double subcontractorIndex);
        PJDocumentContact GetContactByWorkActivitiesIndex(double WorkActivitiesIndex);
        
        IEnumerable<PJDocumentContact> GetContactsByChangeRequest(double changeRequestIndex);
        IEnumerable<PJDocumentContact> GetContactsByChangeRequest(double changeRequestIndex, int take);
        IEnumerable<PJDocumentContact> GetContactsByEventIndex(double eventIndex);
        IEnumerable<PJDocumentContact> GetContactsByFRID(double fieldReportIndex);
        IEnumerable<PJDocumentContact> GetContactsByFRID(double fieldReportIndex, int take);
        /// <summary>
        /// Takes a Collection of field report indexes so contacts for several reports come back
        /// from one call.
        /// </summary>
        IEnumerable<PJDocumentContact> GetContactsByFRIDs(Collection<double> fieldReportIndexes);
        IEnumerable<PJDocumentContact> GetContactsByMaterialIndex(double materialIndex);
        IEnumerable<PJDocumentContact> GetContactsByRFI(double rfiId);
        IEnumerable<PJDocumentContact> GetContactsByRFI(double rfiId, int take);
        IEnumerable<PJDocumentContact> GetContactsByVisitorIndex(double visitorIndex);
        /// <summary>
        /// The two overloads accept either the composite key or a document index paired with a
        /// short document type.
        /// </summary>
        IEnumerable<PJDocumentContact> GetList(PJDocumentContactKey key);
        IEnumerable<PJDocumentContact> GetList(double documentIndex, short documentType);

        /// <summary>
        /// Removes all PJDocumentContact contacts for a given change request Detail. 
        /// </summary>
        void RemoveMany(double changeRequestIndex, IList<double> changeRequestDetailIndexList);

        /// <summary>
        /// Removes all PJDocumentContact contacts for a given document Index and contact Usage. 
        /// </summary>
        void RemoveMany(double documentIndex, short contactUsage);

        /// <summary>
        /// Removes all PJDocumentContact contacts for a given documentIndex across all contact usages.
        /// </summary>
        void RemoveMany(double documentIndex);
    }
}
