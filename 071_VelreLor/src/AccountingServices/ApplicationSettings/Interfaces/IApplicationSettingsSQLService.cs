/*
 * Base settings contract that the module settings interfaces extend, returning application
 * settings as GuidRecord values keyed by string.
 */
using System.Collections.Generic;
using Sage.SQL;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    public interface IApplicationSettingsSQLService
    {
        Dictionary<string, GuidRecord> GetApplicationSettings();
    }
}
