/*
 * Validates a list request for one observation type; contravariant TSUDA lets a validator for a
 * base type serve derived types.
 */
using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage.Interfaces;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IPJFRObservationSQLServiceValidator<in TSUDA> where TSUDA : IPOCOCommon
    {
        void ValidateGetList(PJFRObservationListDTO dto, TSUDA sudaObject);
    }
}
