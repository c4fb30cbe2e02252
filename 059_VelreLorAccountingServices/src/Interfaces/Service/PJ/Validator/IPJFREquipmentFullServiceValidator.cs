/*
 * Names the observation validator closed over field report equipment, its key and its save type.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFREquipmentFullServiceValidator : IPJFRObservationServiceValidator<PJFREquipment, PJFREquipmentKey, PJFREquipmentSave>
    {
    }
}
