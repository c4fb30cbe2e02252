namespace VelreLor.Accounting.DAL;

/// <summary>
/// Record numbers for contract data; the empty constructor allows instances, though all members are
/// constants.
/// </summary>
public class CNContractDefs
{
    #region CNContract

    /// <summary>
    /// Defines Contract data record
    /// </summary>
    public const int ContractRecordNum = 1;

    /// <summary>
    /// Defines ContractItem data record
    /// </summary>
    public const int ContractItemRecordNum = 10;

    #endregion

    public CNContractDefs()
    {
    }
}
