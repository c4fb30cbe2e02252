/*
 * Extends the shared application settings contract with one read of the EQ controls view row.
 */
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    public interface IEQApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        EQM_MASTER__EQ_CONTROLS_VIEW GetSettings();
    }
}
