using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    /// <summary>
    /// Commitment change orders of project management, read whole by their index.
    /// </summary>
    public interface IPJDCommitmentChangeOrderFullService
    {
        PJDCommitmentChangeOrderItemFullDTO GetByCCOIndex(double ccoIndex);
    }
}
