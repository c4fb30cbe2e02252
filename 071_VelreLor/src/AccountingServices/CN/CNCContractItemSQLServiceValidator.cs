/*
 * Checks the contract item service's inputs before it touches its repositories. ValidateContract
 * returns errors for the caller to throw, while the other methods throw ValidationException
 * themselves. CheckExistingValidation throws ItemNotFoundException when an otherwise valid
 * contract is missing. Contract existence is checked through the contract service. Jobs are
 * checked against the JC job repository in ValidateJob but against the PJ job repository for
 * prefill.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sage.ALLAREL.dbo;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.CN.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN;

namespace VelreLor.AccountingServices.CN
{
  public class CNCContractItemSQLServiceValidator : ICNCContractItemSQLServiceValidator
  {
    private readonly ICNCContractSQLService _cncContractSQLService;
    private readonly ISQLCustomDescriptionService _customDescriptionService;
    private readonly IPJMJobSQLRepository _pjmJobSQLRepository;
    private readonly IJCMJobSQLRepository _jcmJobSQLRepository;

    public CNCContractItemSQLServiceValidator(
        ICNCContractSQLService cncContractSQLService,
        ISQLCustomDescriptionService customDescriptionService,
        IPJMJobSQLRepository pjmJobSQLRepository,
        IJCMJobSQLRepository jcmJobSQLRepository)
    {
      _cncContractSQLService = cncContractSQLService;
      _customDescriptionService = customDescriptionService;
      _pjmJobSQLRepository = pjmJobSQLRepository;
      _jcmJobSQLRepository = jcmJobSQLRepository;
    }

    public IEnumerable<string> ValidateContract(string contract)
    {
      var errors = new List<string>();

      // The if/else returns at most one error. A blank contract is never looked up, and the lookup
      // only sees non-blank values, so the contract service's own blank check never throws from
      // here.
      if (string.IsNullOrWhiteSpace(contract))
      {
        errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidNullContract, "contract"));
      }
      else if (!_cncContractSQLService.CheckIfContractExists(contract))
      {
        errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidContract, contract));
      }

      return errors;
    }

    public void ValidateJob(string JCJob)
    {
      // A null or empty job is optional and passes. A whitespace-only job is not empty and is
      // looked up.
      if (!string.IsNullOrEmpty(JCJob) && !_jcmJobSQLRepository.Exists(JCJob))
      {
        throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.JobNotFound, JCJob).ApplyCustomDescriptions(_customDescriptionService));
      }
    }

    public void CheckExistingValidation(CheckContractItemDTO request)
    {
      // The checks stop at the first failure, in this order: null request, blank contract, blank
      // item, then contract existence. Only the last check needs a database lookup.
      if (request == null)
      {
        throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "CheckContractItemDTO"));
      }

      if (string.IsNullOrWhiteSpace(request.Contract))
      {
        throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidContractCustomDescription.ApplyCustomDescriptions(_customDescriptionService), request.Contract));
      }

      if (string.IsNullOrWhiteSpace(request.ContractItem))
      {
        throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidContractItemCustomDescription.ApplyCustomDescriptions(_customDescriptionService), request.ContractItem));
      }

      if (!_cncContractSQLService.CheckIfContractExists(request.Contract))
      {
        // Uses the same message as the blank-contract case but a different exception type, which
        // separates a missing contract from malformed input.
        throw new ItemNotFoundException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidContractCustomDescription.ApplyCustomDescriptions(_customDescriptionService), request.Contract));
      }
    }

    public void ValidateGetContractItemForPrefill(CNGetContractItemForPrefillDTO request)
    {
      if (request == null)
        throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "CNGetContractItemForPrefillDTO"));

      var errors = ValidateContract(request.Contract);
      // ValidateContract yields at most one error, so throwing the first loses nothing.
      if (errors.Any())
        throw new ValidationException(errors.First());

      // Unlike ValidateJob, this method requires the job; a null or empty job fails with
      // InvalidJob.
      if (string.IsNullOrEmpty(request.JCJob))
        throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidJob, request.JCJob));

      if (!_pjmJobSQLRepository.CheckIfJobExist(request.JCJob))
        throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.JobNotFound, request.JCJob).ApplyCustomDescriptions(_customDescriptionService));
    }
  }
}
