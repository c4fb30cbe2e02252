/*
 * Declares creation of commitment change order details from a commitment item or from change
 * request details, and saving one detail.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    /// <summary>
    /// The detail lines of commitment change orders.
    /// </summary>
    public interface IPJDCommitmentChangeOrderDetailService
    {
        /// <summary>
        /// Returns the created details as a list of save DTOs.
        /// </summary>
        List<PJDCommitmentChangeOrderDetailSaveDTO> CreateCCODsFromCommitmentItem(PJDCommitmentChangeOrderDetailCreateFromCommitmentItemSaveDTO dto);

        PJDCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO CreateCCODsFromCRDetails(PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO dto);

        PJDCommitmentChangeOrderDetailSaveDTO Save(PJDCommitmentChangeOrderDetailSaveDTO dto);
    }
}
