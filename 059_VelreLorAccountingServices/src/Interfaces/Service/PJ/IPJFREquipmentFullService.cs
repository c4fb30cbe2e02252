/*
 * Observation service for equipment. It takes PJFREquipmentSave for saving, returns
 * PJFREquipmentFull, and adds lookup by equipment index.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFREquipmentFullService : IPJFRObservationService<PJFREquipmentFull, PJFREquipmentSave>
    {
        PJFREquipmentFull GetByEquipmentIndex(double eid);
    }
}
