/*
 * Validates change request reads in two styles. ValidateAddOnRequest and ValidateRequest return
 * message lists, while the index, document, number and job checks throw a ValidationException
 * built by PJDCommitmentChangeOrderSQLServiceValidator.Invalid. Change request existence, and the
 * job of a list request, are checked against the change request repository, while ValidateJob asks
 * the PJ job service. ValidateExistingNumberInput reuses ValidateJob after its own checks, and
 * ValidateRequest reuses the shared paging check from PJMJobSQLServiceValidator.
 */
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks change request reads: the job, the change request and document indexes, number
    /// checks, list paging and add-on requests.
    /// </summary>
    public class PJChangeRequestSQLServiceValidator : IPJChangeRequestSQLServiceValidator
    {
        private readonly IPJMJobSQLService _jobService;
        private readonly IPJChangeRequestSQLRepository _repository;

        public PJChangeRequestSQLServiceValidator(IPJMJobSQLService jobService, IPJChangeRequestSQLRepository repository)
        {
            _jobService = jobService;
            _repository = repository;
        }

        public IEnumerable<string> ValidateAddOnRequest(PJCRPriceCostEstimateListDTO request)
        {
            var errors = new List<string>();
            // The else keeps a null request from being dereferenced, so at most one message comes
            // back.
            if (request == null)
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJCRPriceCostEstimateListDTO)));
            else if (!_repository.Exists(request.ChangeRequestIndex))
                errors.Add(ValidationMessages.ChangeRequestNotFound);
            return errors;
        }

        public void ValidateChangeRequestIndex(double changeRequestIndex)
        {
            // Unlike ValidateDocumentIndex, no range check comes before the lookup, so every
            // index, zero included, reaches the repository.
            if (!_repository.Exists(changeRequestIndex))
                throw PJDCommitmentChangeOrderSQLServiceValidator.Invalid(ValidationMessages.ChangeRequestNotFound, nameof(changeRequestIndex));
        }

        public void ValidateDocumentIndex(double documentIndex)
        {
            // Only positive indexes pass: 0 and -1 throw, while 0.5 passes, since the parameter is
            // a double and no whole-number check is made.
            if (documentIndex <= 0)
                throw PJDCommitmentChangeOrderSQLServiceValidator.Invalid(ValidationMessages.InvalidDocument, nameof(documentIndex));
        }

        public void ValidateExistingNumberInput(PJChangeRequestExistingNumberDTO request)
        {
            if (request == null)
                throw PJDCommitmentChangeOrderSQLServiceValidator.Invalid(ValidationMessages.NullInvalid, nameof(PJChangeRequestExistingNumberDTO));
            // The number check uses NullInvalid with the property name and runs before the job
            // checks, so a request lacking both reports only the number.
            if (string.IsNullOrWhiteSpace(request.ChangeRequestNumber))
                throw PJDCommitmentChangeOrderSQLServiceValidator.Invalid(ValidationMessages.NullInvalid, nameof(request.ChangeRequestNumber));
            ValidateJob(request.Job);
        }

        public void ValidateJob(string job)
        {
            // The blank check comes first so a null or whitespace job never reaches the job
            // service. Each failure throws with the name "Job".
            if (string.IsNullOrWhiteSpace(job))
                throw PJDCommitmentChangeOrderSQLServiceValidator.Invalid(ValidationMessages.InvalidJob, "Job");
            if (!_jobService.CheckIfJobExist(job))
                throw PJDCommitmentChangeOrderSQLServiceValidator.Invalid(ValidationMessages.JobDoesNotExist, "Job");
        }

        public IEnumerable<string> ValidateRequest(PJChangeRequestListDTO request)
        {
            var errors = new List<string>();
            if (request == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJChangeRequestListDTO)));
                return errors;
            }
            // Here the job goes to the repository with no blank check, unlike ValidateJob. Paging
            // errors are added whatever that lookup returns.
            if (!_repository.CheckIfJobExist(request.Job))
                errors.Add(ValidationMessages.JobDoesNotExist);
            PJMJobSQLServiceValidator.AddPagingErrors(errors, request.Skip, request.Take);
            return errors;
        }
    }
}
