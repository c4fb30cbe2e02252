/*
 * Exposes the tax group list by passing the search request straight to the injected repository and
 * returning its results unchanged. The constructor rejects a null repository with
 * ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingServices.AP.Interfaces;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.AP
{
  public class APTaxGroupSQLService : IAPTaxGroupSQLService
  {
    private readonly IAPTaxGroupSQLRepository _repository;

    public APTaxGroupSQLService(IAPTaxGroupSQLRepository repository)
    {
      _repository = repository ?? throw new ArgumentNullException(nameof(repository));
    }

    public IEnumerable<APMTaxGroupDTO> GetList(APMTaxGroupListSearchDTO request)
    {
      return _repository.GetList(request);
    }
  }
}
