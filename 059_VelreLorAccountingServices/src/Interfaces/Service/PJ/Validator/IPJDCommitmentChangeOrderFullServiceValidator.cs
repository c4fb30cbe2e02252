using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJDCommitmentChangeOrderFullServiceValidator
    {
        void ValidateGet(double ccoIndex);

        /// <summary>
        /// Takes the entity itself rather than an index.
        /// </summary>
        void ValidateDelete(PJDCommitmentChangeOrder cco);

        /// <summary>
        /// Check if the user has at least one permission (return true if at least one is available, otherwise false)
        /// </summary>
        bool CheckIfUserHasPermission(PJDCommitmentChangeOrder cco);

        /// <summary>
        /// Validates creating a commitment change order from a commitment.
        /// </summary>
        void ValidateCreateCCOFromCommitment(PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO dto);
    }
}
