using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Practices.Unity;

using Sage.ALLAREL.dbo;


using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN;
using VelreLor.AccountingServices.CN.Interfaces;
using VelreLor.AccountingServices.Interfaces.Services;

namespace VelreLor.AccountingServices.CN
{
  /// <summary>
  /// Contract lookups for jobs, limited to contracts that use PJ change management.
  /// </summary>
  public class CNCContractSQLService : ICNCContractSQLService
  {
    private ICNCContractSQLRepository _repository;
    private IJCMJobSQLRepository _settingsRepository;
    private readonly ICNCContractSQLServiceValidator _validator;

    public CNCContractSQLService(IUnityContainer container)
    {
      _repository = container.Resolve<ICNCContractSQLRepository>();
      _validator = container.Resolve<ICNCContractSQLServiceValidator>();
      _settingsRepository = container.Resolve<IJCMJobSQLRepository>();
    }

    public IEnumerable<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> GetContractsByJob(string job)
    {
      // A null job is an error, while an empty or blank job passes validation and goes on to the
      // settings lookup.
      var errors = _validator.ValidateJob(job);

      if (errors.Any())
        throw new ArgumentException(string.Join("\r\n", errors));

      JCM_MASTER__JOB_SETTINGS jobSettings = _settingsRepository.GetJobSettings(job);
      if (jobSettings == null)
        return Enumerable.Empty<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>();

      if (new BillingMethodHelper().StringToConstant(jobSettings.BillingMethod) == 1)
        return Enumerable.Empty<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>();

      var contracts = _repository.GetContractsByJob(job);
      List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> retval = new List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>();

      foreach (var contract in contracts)
      {
        // A null flag counts as not enabled, so only contracts set to true are returned.
        if (contract.Use_PJ_Change_Management == true)
        {
          retval.Add(contract);
        }
      }

      // The result is sorted by contract code so clients get a stable order.
      return retval.OrderBy(o => o.Contract).ToList();
    }

    public bool CheckIfContractExists(string contract)
    {
      var errors = _validator.ValidateGetContractRequest(contract);

      if (errors.Any())
        throw new ArgumentException(string.Join("\r\n", errors));

      // A contract counts as existing when the repository returns any record for it.
      return _repository.GetContract(contract) != null;
    }
  }
}
