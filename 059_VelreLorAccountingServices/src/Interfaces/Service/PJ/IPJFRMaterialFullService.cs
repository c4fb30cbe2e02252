/*
 * Observation service for materials, with one type for save and result. It adds lookup by
 * PJFRMaterialKey or by material index.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRMaterialFullService : IPJFRObservationService<PJFRMaterialFull, PJFRMaterialFull>
    {
        PJFRMaterialFull Get(PJFRMaterialKey key);
        PJFRMaterialFull GetByMaterialIndex(double mid);
    }
}
