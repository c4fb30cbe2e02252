using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Sage.ALLAREL.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;

using VelreLor.AccountingServices.CN.Interfaces;
using VelreLor.AccountingServices.Properties;

using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN;

namespace VelreLor.AccountingServices.CN
{
  /// <summary>
  /// Lists, checks and prefills contract items, and returns nothing for jobs whose billing method
  /// converts to 1.
  /// </summary>
  public class CNCContractItemSQLService : ICNCContractItemSQLService
  {
    private readonly ICNCContractItemSQLRepository _repository;
    private readonly IJCMJobSQLRepository _settingsRepository;
    private readonly ICNCContractItemSQLServiceValidator _validator;
    private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;
    private readonly ICNCContractSQLRepository _contractRepository;

    public CNCContractItemSQLService(
        ICNCContractItemSQLRepository cncContractItemSQLRepository,
        IJCMJobSQLRepository jcmJobSQLRepository,
        ICNCContractItemSQLServiceValidator cncContractItemSQLServiceValidator,
        ISQLCustomDescriptionService sqlCustomDescriptionService,
        ICNCContractSQLRepository cncContractSQLRepository)
    {
      _repository = cncContractItemSQLRepository;
      _settingsRepository = jcmJobSQLRepository;
      _validator = cncContractItemSQLServiceValidator;
      _sqlCustomDescriptionService = sqlCustomDescriptionService;
      _contractRepository = cncContractSQLRepository;
    }

    /// <summary>
    /// Throws on a null request or an unknown contract, and returns an empty list whenever billing
    /// or change management rules exclude the items.
    /// </summary>
    public IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> GetContractItems(CNGetContractItemListDTO request)
    {
      if (request == null)
        throw new ArgumentNullException("request");

      IEnumerable<string> errors = _validator.ValidateContract(request.Contract);

      if (errors.Any())
        throw new ArgumentException(string.Join("\r\n", errors));

      // ValidateJob throws on an unknown job, so no error list is collected here.
      _validator.ValidateJob(request.JCJob);

      IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> contractItems;

      if (!string.IsNullOrEmpty(request.JCJob))
      {
        JCM_MASTER__JOB_SETTINGS job = _settingsRepository.GetJobSettings(request.JCJob);
        // A job given in the request is tested before the contract, so an excluded job stops the
        // lookup early.
        if (new BillingMethodHelper().StringToConstant(job.BillingMethod) == 1)
          return Enumerable.Empty<CNC_ACTIVE__CONTRACT_ITEM_Thin>();
      }

      // Only an explicit false blocks the items; a null flag lets them through, and GetContract
      // returning null would throw here.
      bool? usePJChangeManagement = _contractRepository.GetContract(request.Contract).UsePJChangeManagement;
      if (usePJChangeManagement == false)
        return Enumerable.Empty<CNC_ACTIVE__CONTRACT_ITEM_Thin>();

      contractItems = _repository.GetContractItems(request);

      // A null result is returned as null, not as an empty list.
      if (contractItems == null || contractItems.Count() <= 0)
        return contractItems;

      // Only the first item's job is checked, so all items are treated as sharing one job.
      string jcJob = contractItems.First().Job;

      if (string.IsNullOrEmpty(jcJob))
        return Enumerable.Empty<CNC_ACTIVE__CONTRACT_ITEM_Thin>();


      // If one of the items has a non-null job, just check the first one.
      // If the job's billing method is Project, then don't return that item.
      JCM_MASTER__JOB_SETTINGS jobSettings = _settingsRepository.GetJobSettings(jcJob);
      if (jobSettings == null)
        return Enumerable.Empty<CNC_ACTIVE__CONTRACT_ITEM_Thin>();

      if (new BillingMethodHelper().StringToConstant(jobSettings.BillingMethod) == 1)
        return Enumerable.Empty<CNC_ACTIVE__CONTRACT_ITEM_Thin>();

      return contractItems;
    }

    /// <summary>
    /// Exist is true when the pair is already present, and Message is filled only in that case.
    /// </summary>
    public CheckContractItemOutputDTO CheckExisting(CheckContractItemDTO request)
    {
      _validator.CheckExistingValidation(request);

      var output = new CheckContractItemOutputDTO();
      output.Exist = _repository.CheckExisting(request);

      if (output.Exist)
      {
        output.Message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.ContractItemAlreadyExist.ApplyCustomDescriptions(_sqlCustomDescriptionService), request.Contract, request.ContractItem);
      }

      return output;
    }

    /// <summary>
    /// Returns null when no item can be prefilled for this contract and job.
    /// </summary>
    public CNGetContractItemForPrefillReturnDTO GetContractItemForPrefill(CNGetContractItemForPrefillDTO request)
    {
      _validator.ValidateGetContractItemForPrefill(request);
      
      var result = _repository.GetContractItemForPrefill(request.Contract, request.JCJob);

      if (result != null)
      {
        return new CNGetContractItemForPrefillReturnDTO
        {
          ContractItem = result.ContractItem,
          JCJob = result.Job,
          BillingType = result.BillingType,
          UnitPrice = result.UnitPrice
        };
      }

      return null;
    }
  }
}
