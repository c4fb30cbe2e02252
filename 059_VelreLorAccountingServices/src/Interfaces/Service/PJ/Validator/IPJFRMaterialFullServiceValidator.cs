/*
 * Names the observation validator closed over field report materials, their key and their full
 * type.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRMaterialFullServiceValidator : IPJFRObservationServiceValidator<PJFRMaterial, PJFRMaterialKey, PJFRMaterialFull>
    {
    }
}
