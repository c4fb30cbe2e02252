/*
 * Reads the AR settings record from the repository and returns it either cast to its view type or
 * inside a one-entry dictionary keyed by its table name. Every call goes back to the repository.
 */
using System;
using static VelreLor.AccountingCore.Constants.PervasiveDataTableNames;
using System.Collections.Generic;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.ApplicationSettings
{
  public class ARApplicationSettingsSQLService : IARApplicationSettingsSQLService
  {
    private readonly IARSettingsSQLRepository _arSettingsSQLRepository;

    public ARApplicationSettingsSQLService(IARSettingsSQLRepository repository)
    {
      _arSettingsSQLRepository = repository ?? throw new ArgumentNullException(nameof(repository));
    }

    public Dictionary<string, GuidRecord> GetApplicationSettings()
    {
      return new Dictionary<string, GuidRecord>
      {
        { nameof(ARM_MASTER__AR_SETTINGS), _arSettingsSQLRepository.GetSettings()}
      };
    }

    public ARM_MASTER__AR_SETTINGS_VIEW GetSettings()
    {
      // Throws InvalidCastException if the record is not of the view type.
      return (ARM_MASTER__AR_SETTINGS_VIEW)_arSettingsSQLRepository.GetSettings();
    }
  }
}
