/*
 * Contract for the add-on lines of a change request. It reads a job's prefill list and a change
 * request's add-on list, turns prefills into add-on data, and updates, saves or deletes single
 * lines.
 */
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Service handling AddOns operation
    /// </summary>
    public interface IPJDAddOnService
    {
        /// <summary>
        /// Needs the job both as a string and as an index, plus the change request index and
        /// contract details.
        /// </summary>
        void CreateAddOnDataFromAddOnPrefills(IList<PJDAddOn> addOnPrefillList, string job, double jobIndex, double changeRequestIndex, string contract, string contractItem, string extra);

        IList<PJDAddOn> GetPrefillList(double jobIndex);

        IEnumerable<PJDAddOn> GetAddOnList(double crIndex);

        void Update(PJDAddOn entity);

        void DeleteAddOnGridLine(PJCRDeleteAddOnDTO entity);

        void SaveAddOnGridLine(PJDCRAddOnGridLineDTO entity);
    }
}
