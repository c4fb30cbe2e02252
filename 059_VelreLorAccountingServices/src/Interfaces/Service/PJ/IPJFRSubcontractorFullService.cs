/*
 * Observation service for subcontractors. It saves from PJFRSubcontractorSave, returns
 * PJFRSubcontractorFull, and adds lookup by subcontractor index.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
 
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRSubcontractorFullService : IPJFRObservationService<PJFRSubcontractorFull, PJFRSubcontractorSave>
    {
        PJFRSubcontractorFull GetBySubcontractorIndex(double sid);
    }
}
