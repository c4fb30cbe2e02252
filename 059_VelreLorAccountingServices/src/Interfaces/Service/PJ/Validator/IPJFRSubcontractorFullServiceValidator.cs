/*
 * Names the observation validator closed over field report subcontractors, their key and their
 * save type.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRSubcontractorFullServiceValidator : IPJFRObservationServiceValidator<PJFRSubcontractor, PJFRSubcontractorKey, PJFRSubcontractorSave>
    {
    }
}
