/*
 * Names the observation validator closed over field report visitors, their key and their full
 * type.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRVisitorFullServiceValidator : IPJFRObservationServiceValidator<PJFRVisitor, PJFRVisitorKey, PJFRVisitorFull>
    {
    }
}
