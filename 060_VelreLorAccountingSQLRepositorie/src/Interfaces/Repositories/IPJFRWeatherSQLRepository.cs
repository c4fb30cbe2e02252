using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
  /// <summary>
  /// Interface for querying the PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST table in the SUDA DB.
  /// </summary>
  public interface IPJFRWeatherSQLRepository
  {
    /// <summary>
    /// Gets the list.
    /// </summary>
    /// <returns>PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList</returns>
    PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList GetList(PJFRObservationListDTO dto);
  }
}
