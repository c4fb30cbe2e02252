using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    /// <summary>
    /// Commitment items, found by their document index.
    /// </summary>
    public interface IJCMCommitmentItemService
    {
        JCMCommitmentItem GetByDocIndex(double commitmentItemDocIndex);
    }
}
