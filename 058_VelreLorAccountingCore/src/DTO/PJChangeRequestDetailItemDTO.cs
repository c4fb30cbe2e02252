/*
 * Holds one change request detail row joined with its request's number, description, date and
 * status, and with its change order, job, contract item, vendor, commitment, cost code and
 * category. The indexes here are decimal?, while the save and delete DTOs hold the same indexes as
 * double, so values must be converted between the two.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
    public class PJChangeRequestDetailItemDTO
    {
        public decimal? ChangeRequestIndex { get; set; }
        public decimal? ChangeRequestDetailIndex { get; set; }
        public string ChangeRequestNumber { get; set; }
        public string ChangeRequestDescription { get; set; }
        public DateTime? ChangeRequestDate { get; set; }
        public decimal? ChangeOrderIndex { get; set; }
        public string ChangeRequestStatus { get; set; }
        public decimal? Sequence { get; set; }
        public string Contract { get; set; }
        public string ContractItem { get; set; }
        public string Job { get; set; }
        public string Vendor { get; set; }
        public string Extra { get; set; }
        public string CostCode { get; set; }
        public string Category { get; set; }
        public decimal? VendorPrice { get; set; }
        public string VendorName { get; set; }
        public string Description { get; set; }
        public string ChangeOrderNumber { get; set; }
        public decimal? JobIndex { get; set; }
        public string Commitment { get; set; }
    }
}
