/*
 * Validates removal of a field report named by a delete DTO. A null DTO fails with RecordNotFound.
 * After that the report must exist and the DTO's timestamp must match the stored one. Two public
 * entry points share one private path. They differ only in whether a finalized report also has to
 * pass ValidateCanFinalizeFieldReports, and each failure throws ServiceValidationException.
 */
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    public class PJFRFieldReportMasterServiceValidator :
        PJFRValidatorBase<PJFRFieldReport, PJFRFieldReportKey>,
        IPJFRFieldReportMasterServiceValidator
    {
        public PJFRFieldReportMasterServiceValidator(IPJFRFieldReportRepository pjFRFieldReportRepository,
                                                        IPJFRFieldReportParentContextRepository
                                                            pjFRFieldReportParentContextRepository,
                                                        IRolesProviderService rolesProviderService,
                                                        ICustomDescriptionService customDescriptionService,
                                                        IMetadataValidator metadataValidator)
            : base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService,
                   pjFRFieldReportRepository, customDescriptionService, metadataValidator)
        {
        }

        /// <summary>
        /// This path passes checkFinalized as true, so a finalized report must also pass
        /// ValidateCanFinalizeFieldReports; ValidateRemove skips that check.
        /// </summary>
        public void ValidateRemoveFromDpp(PJFObservationDeleteDTO deleteDto)
        {
            ValidateRemove(deleteDto, true);
        }

        public void ValidateRemove(PJFObservationDeleteDTO deleteDto)
        {
            ValidateRemove(deleteDto, false);
        }

        private void ValidateRemove(PJFObservationDeleteDTO deleteDto, bool checkFinalized)
        {
            if (deleteDto == null)
            {
                throw new ServiceValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid,
                                  nameof(PJFObservationDeleteDTO)),
                    (int) ServiceResultEnum.RecordNotFound);
            }

            ValidateExistsAndConcurrency(deleteDto, checkFinalized);
        }

        /// <summary>
        /// The DTO's ObservationIndex is used as the field report index. FieldReportExists returns
        /// the stored report through its out parameter, and that report supplies both Finalized and
        /// the DateTimeStamp to compare.
        /// </summary>
        private void ValidateExistsAndConcurrency(PJFObservationDeleteDTO deleteDto, bool checkFinalized)
        {
            // Throws exception if not found
            var fieldReportKey = new PJFRFieldReportKey
            {
                Field_Report_Index = deleteDto.ObservationIndex
            };
            FieldReportExists(fieldReportKey, out var fieldReport);

            if (checkFinalized && fieldReport.Finalized)
            {
                ValidateCanFinalizeFieldReports(fieldReportKey);
            }

            // Compares the caller's FieldReportDateTimeStamp with the stored stamp. A mismatch is
            // reported as OutOfDate.
            if (!IsEntityConcurrent(deleteDto.FieldReportDateTimeStamp, fieldReport.DateTimeStamp))
            {
                throw new ServiceValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyFieldReport,
                                  nameof(PJFRFieldReport)),
                    (int) ServiceResultEnum.OutOfDate)
                {
                    // Attaches the key, the stored stamp as the expected value and the DTO's stamp
                    // as the actual value, so the caller can see which stamps disagreed.
                    ErrorInfo =
                        {
                            {"RecordKey", fieldReportKey},
                            {"ExpectedDateTimeStamp", fieldReport.DateTimeStamp},
                            {"ActualDateTimeStamp", deleteDto.FieldReportDateTimeStamp}
                        }
                };
            }
        }
    }
}
