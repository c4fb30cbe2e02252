/*
 * Wraps a commitment change order record with display fields: from and to contact IDs, vendor
 * name, job description, and the commitment type both as a nullable enum and as text.
 */
using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.AccountingCore.DTO
{
    public class PJDCommitmentChangeOrderItemFullDTO
    {
        public PJDCommitmentChangeOrderItemDTO CommitmentCOItem { get; set; }
        public string FromContactID { get; set; }
        public string ToContactID { get; set; }
        public string VendorName { get; set; }
        public CommitmentType? CommitmentType { get; set; }
        public string CommitmentTypeText { get; set; }
        public string JobDescription { get; set; }
    }
}
