/*
 * Every enum starts at 1, so the default value 0 matches no named member; for example,
 * default(BillingMethods) is not Ask.
 */
namespace VelreLor.Accounting.Domain
{
    public enum GLRetrievalMethod : int
    {
        Job = 1,
        CostCode = 2,
        Category = 3,
        Default = 4,
        Hierarchy = 5
    }  

    public enum BillingMethods : int
    {
        Ask = 1, 
        QuickBill = 2, 
        Contracts = 3
    }  

    public enum BillingLevels : int
    {
        Job = 1,
        CostCode1 = 2,
        CostCode2 = 3,
        CostCode3 = 4,
        CostCode4 = 5
    }
}
