using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    /// <summary>
    /// Copies commitment change orders between the stored entity and the DTOs of the services.
    /// </summary>
    public interface IPJDCommitmentChangeOrderMapper
    {
        PJDCommitmentChangeOrderItemDTO ToItemDTO(PJDCommitmentChangeOrder entity);

        PJDCommitmentChangeOrderSaveDTO ToSaveDTO(PJDCommitmentChangeOrder entity);

        void CopyToEntity(PJDCommitmentChangeOrderSaveDTO dto, PJDCommitmentChangeOrder entity);
    }
}
