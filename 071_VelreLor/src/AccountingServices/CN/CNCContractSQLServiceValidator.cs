/*
 * Validates the contract service's inputs by returning error lists instead of throwing, which
 * leaves the caller to decide how to raise them.
 */
using System.Collections.Generic;
using System.Globalization;

using Microsoft.Practices.Unity;

using VelreLor.AccountingServices.CN.Interfaces;

using VelreLor.AccountingServices.Interfaces.Services;

using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.CN
{
  public class CNCContractSQLServiceValidator : ICNCContractSQLServiceValidator
  {
    private readonly IUnityContainer _container;

    public CNCContractSQLServiceValidator(IUnityContainer container)
    {
      _container = container;
    }

    public IEnumerable<string> ValidateJob(string job)
    {
      var errors = new List<string>();

      // Only null is rejected outright. An empty or whitespace job gets no error and no lookup.
      // Any other value must exist according to the job service, which is resolved from the
      // container on each call.
      if (job == null)
      {
        errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NotValid, "Job"));
      }
      else
      {
        IPJMJobSQLService _pjmJobSQLService = _container.Resolve<IPJMJobSQLService>();

        if (!string.IsNullOrWhiteSpace(job) && !_pjmJobSQLService.CheckIfJobExist(job))
        {
          errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, "Job"));
        }
      }

      return errors;
    }

    public IEnumerable<string> ValidateGetContractRequest(string contract)
    {
      var errors = new List<string>();

      // Blank means null, empty or whitespace-only.
      if (string.IsNullOrWhiteSpace(contract))
      {
        errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Contract"));
      }

      return errors;
    }
  }
}
