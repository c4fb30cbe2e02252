/*
 * Names the observation validator closed over field report extras, their key and their full type.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRExtraFullServiceValidator : IPJFRObservationServiceValidator<PJFRExtra, PJFRExtraKey, PJFRExtraFull>
    {
    }
}
