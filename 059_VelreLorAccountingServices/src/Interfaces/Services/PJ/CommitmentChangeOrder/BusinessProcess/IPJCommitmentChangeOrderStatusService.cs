/*
 * Declares a per-user read-only test for a double change order index.
 */
namespace VelreLor.AccountingServices.Interfaces.Services.PJ.CommitmentChangeOrder.BusinessProcess
{
    public interface IPJCommitmentChangeOrderStatusService
    {
        bool IsReadOnlyForCurrentUser(double ccoIndex);
    }
}
