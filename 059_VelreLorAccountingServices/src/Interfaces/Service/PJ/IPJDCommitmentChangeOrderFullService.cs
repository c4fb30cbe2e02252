using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    /// <summary>
    /// Commitment change orders of project management, read whole by their index.
    /// </summary>
    public interface IPJDCommitmentChangeOrderFullService
    {
        PJDCommitmentChangeOrderItemFullDTO GetByCCOIndex(double ccoIndex);

        /// <summary>
        /// Deletes the change order with its details and contacts.
        /// </summary>
        void Delete(double ccoIndex);

        /// <summary>
        /// Adds (index 0) or updates a change order and returns it as stored, with its new stamps.
        /// </summary>
        PJDCommitmentChangeOrderSaveDTO Save(PJDCommitmentChangeOrderSaveDTO dto);

        /// <summary>
        /// Creates a change order for a commitment, with details from the given change request details.
        /// </summary>
        PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO CreateCCOFromCommitment(PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO dto);
    }
}
