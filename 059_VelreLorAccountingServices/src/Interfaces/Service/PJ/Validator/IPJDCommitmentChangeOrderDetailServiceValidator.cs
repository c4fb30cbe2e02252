/*
 * Contract for commitment change order detail checks, one for each way a detail is created:
 * directly, from change request details, or from a commitment item.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJDCommitmentChangeOrderDetailServiceValidator
    {
        void ValidateSave(PJDCommitmentChangeOrderDetailSaveDTO dto);

        void ValidateSaveFromCRDetails(PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO dto);

        void ValidateCreateCCODsFromCommitmentItem(PJDCommitmentChangeOrderDetailCreateFromCommitmentItemSaveDTO dto);
    }
}
