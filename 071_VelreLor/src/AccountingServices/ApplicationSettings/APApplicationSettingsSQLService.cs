/*
 * Reads the single AP controls record from the repository and exposes it three ways: raw as a
 * view, inside a dictionary keyed by table name, and reduced to tax-usage flags. The reduction
 * turns the stored usage text into a usage type, then turns that type into a yes/no for whether
 * taxes are in use.
 */
using System;
using static VelreLor.AccountingCore.Constants.PervasiveDataTableNames;
using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.ApplicationSettings
{
  public class APApplicationSettingsSQLService : IAPApplicationSettingsSQLService
  {
    private readonly IAPSettingsSQLRepository _repository;

    public APApplicationSettingsSQLService(IAPSettingsSQLRepository repository)
    {
      _repository = repository ?? throw new ArgumentNullException(nameof(repository));
    }

    [SageRequiredPermission(Task = "MP > Field Reports")]
    public APTaxUsage GetSettings()
    {
      // The cast throws InvalidCastException if the repository returns a record of another type.
      APM_MASTER__AP_CONTROLS_VIEW controlsInfo = (APM_MASTER__AP_CONTROLS_VIEW)_repository.GetSettings();
      APTaxUsage tax = new APTaxUsage { TaxUsage_String = controlsInfo.Tax_Usage };
      tax.TaxUsageType = tax.TaxUsage_String.TaxUsageTypesFromString();
      tax.UsingTaxes = tax.TaxUsageType.IsUsingTaxes();
      return tax;
    }

    public APM_MASTER__AP_CONTROLS_VIEW GetAPControlsSettings()
    {
      return (APM_MASTER__AP_CONTROLS_VIEW)_repository.GetSettings();
    }

    public Dictionary<string, GuidRecord> GetApplicationSettings()
    {
      // nameof yields the bare identifier, so the key is the literal text APM_MASTER__AP_CONTROLS.
      return new Dictionary<string, GuidRecord>
            {
                {nameof(APM_MASTER__AP_CONTROLS), _repository.GetSettings() }
            };
    }
  }
}
