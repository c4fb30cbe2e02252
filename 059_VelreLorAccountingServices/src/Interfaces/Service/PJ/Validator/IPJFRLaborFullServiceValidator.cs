/*
 * Names the observation validator closed over field report labor, its key and its full type.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRLaborFullServiceValidator : IPJFRObservationServiceValidator<PJFRLabor, PJFRLaborKey, PJFRLaborFull>
    {
    }
}
