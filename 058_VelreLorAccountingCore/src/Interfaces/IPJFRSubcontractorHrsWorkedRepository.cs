/*
 * Hours-worked rows belonging to a subcontractor, keyed by the subcontractor's double index for
 * listing, capped listing and bulk removal.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJFRSubcontractorHrsWorkedRepository : IEnhancedRepository<PJFRSubcontractorHrsWorked, PJFRSubcontractorHrsWorkedKey>
    {
        IEnumerable<PJFRSubcontractorHrsWorked> GetListBySubcontractor(double subcontractorIndex);

        /// <summary>
        /// Same filter as the one-argument overload, limited by take.
        /// </summary>
        IEnumerable<PJFRSubcontractorHrsWorked> GetListBySubcontractor(double subcontractorIndex, int take);

        void RemoveAllBySubcontractor(double subcontractorIndex);
    }
}
