namespace VelreLor.AccountingSQLRepositories.DTO
{
  /// <summary>
  /// Status filter for field reports. ANY is 0, so an unset value matches every status.
  /// </summary>
  public enum ReportStatus
  {
    /// <summary>
    /// Any
    /// </summary>
    ANY = 0
    /// <summary>
    /// Open
    /// </summary>
    , OPEN = 1
    /// <summary>
    /// Finalized
    /// </summary>
    , FINALIZED = 2
    /// <summary>
    /// Unsent to payroll
    /// </summary>
    , UNSENT_TO_PAYROLL = 3
  }
}
