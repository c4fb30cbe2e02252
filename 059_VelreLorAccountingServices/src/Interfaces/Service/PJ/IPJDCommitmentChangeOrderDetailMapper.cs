using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    /// <summary>
    /// Copies commitment change order details between the stored entity and the save DTO.
    /// </summary>
    public interface IPJDCommitmentChangeOrderDetailMapper
    {
        PJDCommitmentChangeOrderDetailSaveDTO ToSaveDTO(PJDCommitmentChangeOrderDetail entity);

        void CopyToEntity(PJDCommitmentChangeOrderDetailSaveDTO dto, PJDCommitmentChangeOrderDetail entity);
    }
}
