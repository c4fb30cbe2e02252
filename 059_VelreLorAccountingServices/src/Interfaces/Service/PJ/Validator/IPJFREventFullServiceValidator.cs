/*
 * Names the observation validator closed over field report events, their key and their full type.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFREventFullServiceValidator : IPJFRObservationServiceValidator<PJFREvent, PJFREventKey, PJFREventFull>
    {
    }
}
