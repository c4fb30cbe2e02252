using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using Sage.PersistentStorage.Interfaces;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks a field report observation list request: the request is given, its field report
    /// exists and its paging and sort direction are valid. One instance serves each row type.
    /// </summary>
    public class PJFRObservationSQLServiceValidator<TSUDA> : IPJFRObservationSQLServiceValidator<TSUDA> where TSUDA : IPOCOCommon
    {
        private readonly IPJFieldReportSQLServiceValidator _fieldReportValidator;

        public PJFRObservationSQLServiceValidator(IPJFieldReportSQLServiceValidator fieldReportValidator)
        {
            _fieldReportValidator = fieldReportValidator;
        }

        public void ValidateGetList(PJFRObservationListDTO dto, TSUDA sudaObject)
        {
            ValidateListRequest(dto);
            _fieldReportValidator.ValidateFRIDExists(dto.FRID);
        }

        internal static void ValidateListRequest(PJFRObservationListDTO dto)
        {
            if (dto == null)
                throw PJDCommitmentChangeOrderSQLServiceValidator.Invalid(ValidationMessages.NullInvalid, nameof(PJFRObservationListDTO));
            PJDCommitmentChangeOrderSQLServiceValidator.ValidatePaging(dto.Skip, dto.Take, dto.SortDirection);
        }
    }
}
