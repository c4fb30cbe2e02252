/*
 * Declares lookup, get, remove and save checks for subcontractor hours; remove takes a double
 * index, not the key type Exists and ValidateGet use.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRSubcontractorHrsWorkedFullServiceValidator
    {
        PJFRSubcontractorHrsWorked Exists(PJFRSubcontractorHrsWorkedKey key);
        void ValidateGet(PJFRSubcontractorHrsWorkedKey key);
        void ValidateRemove(double subcontractorHrsWorkedIndex);
        void ValidateSave(PJFRSubcontractorHrsWorked entity);
    }
}
