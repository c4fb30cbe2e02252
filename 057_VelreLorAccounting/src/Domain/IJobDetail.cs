/*
 * Declares a job's status, billing method, billing level and cost account group as plain shorts,
 * unlike the typed BillingMethod in IJCCostControls, so moving a value between the two needs a
 * cast. It also holds two double totals.
 */
namespace VelreLor.Accounting.Domain
{
    public interface IJobDetail
    {
        string Job { get; set; }
        short Status { get; set; }
        short BillingMethod { get; set; }
        short BillingLevel { get; set; }
        short CostAccountGroup { get; set; }
        double JTDWorkBilled { get; set; }
        double JTDDollarsPaid { get; set; }
    }
}
