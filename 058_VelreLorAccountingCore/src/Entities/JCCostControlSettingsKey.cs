
/*
 * Declares an empty key class that has only a parameterless constructor.
 */
namespace VelreLor.AccountingCore.Entities
{
  public class JCCostControlSettingsKey
  {
    #region Constructors

    /// <summary>
    ///  Constructor
    /// </summary>
    public JCCostControlSettingsKey() { }

    #endregion //Constructors
  }
}
