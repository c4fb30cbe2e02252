#pragma warning disable 1591
namespace VelreLor.AccountingCore.DTO
{
    using System.Collections.Generic;
    /// <summary>
    /// The commitment change order details made from change request details, and why any detail was skipped.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO
    {
        public List<PJDCommitmentChangeOrderDetailSaveDTO> CommitmentCODetails { get; set; } = new List<PJDCommitmentChangeOrderDetailSaveDTO>();
        public List<string> Errors { get; set; } = new List<string>();
    }
}
#pragma warning restore 1591
