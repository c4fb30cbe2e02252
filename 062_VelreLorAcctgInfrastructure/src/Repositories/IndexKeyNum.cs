namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Secondary key numbers of the merchant account record, as MerchantAccountDataMapper numbers them (key 4 is MABANK).
    /// </summary>
    public enum IndexKeyNum
    {
        BankAccountNum = 4
    }
}
