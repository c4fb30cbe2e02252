using System;

namespace VelreLor.AccountingCore.Entities
{
  /// <summary>
  /// Represents the key to the CRE entity
  /// </summary>
  public class PJFRWorkActivitiesKey
  {
    #region Properties

    /// <summary>
    /// Gets or sets value for Index
    /// </summary>
    public double Wrk_Activity_Index { get; set; }

    #endregion //Properties

    /// <summary>
    /// Constructor
    /// </summary>
    public PJFRWorkActivitiesKey() { }
  }
}
