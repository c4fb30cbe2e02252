/*
 * Contract for hours worked under a subcontractor: fetch by key, list by subcontractor index,
 * remove through a delete DTO, and save from a save type. It does not build on
 * IPJFRObservationService.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRSubcontractorHrsWorkedFullService
    {
        PJFRSubcontractorHrsWorked Get(PJFRSubcontractorHrsWorkedKey key);
        //Custom List for subcontractor observation subcontract hrs worked event screen
        IEnumerable<PJFRSubcontractorHrsWorked> GetListBySubcontractor(double subcontractorIndex);
        void Remove(PJFRSubcontractorHrsWorkedDeleteDTO subcontractHoursWorkedDeleteDTO);
        PJFRSubcontractorHrsWorked Save(PJFRSubcontractorHrsWorkedSave entity);
    }
}
