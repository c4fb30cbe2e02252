namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
  /// <summary>
  /// Interface for querying the AccountingWeatherDisclaimerStatus table in the SUDA DB.
  /// </summary>
  public interface IWeatherDisclaimerStatusRepository
  {
    /// <summary>
    /// Sets the user accepted weather provider disclaimer.
    /// </summary>
    /// <param name="acceptedDisclaimer">if set to <c>true</c> [accepted disclaimer].</param>
    void SetUserAcceptedWeatherDisclaimer(bool acceptedDisclaimer);

    /// <summary>
    /// Determines whether [has user accepted weather provider disclaimer].
    /// </summary>
    /// <returns></returns>
    bool UserHasAcceptedWeatherDisclaimer();
  }
}
