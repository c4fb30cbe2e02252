/*
 * Holds one row of a commitment change order list: indexes, the job with its name, commitment,
 * number, date, description, the vendor with its name, the commitment's hold and closed flags,
 * status text, release and revise flags, and the total. Indexes are double but Total is decimal?,
 * while the full record holds Total as a double.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
    public class PJDCommitmentChangeOrderListItemDTO
    {
        public double CommitmentCoIndex { get; set; }
        public double CommitmentIndex { get; set; }
        public string Job { get; set; }
        public double JobIndex { get; set; }
        public string JobName { get; set; }
        public string Commitment { get; set; }
        public string Number { get; set; }
        public DateTime? Date { get; set; }
        public string Description { get; set; }
        public string Vendor { get; set; }
        public string VendorName { get; set; }
        public bool? CommitmentOnHold { get; set; }
        public bool? CommitmentClosed { get; set; }
        public string Status { get; set; }
        public bool? ReleaseToAccounting { get; set; }
        public bool? ReviseCommitment { get; set; }
        public decimal? Total { get; set; }
    }
}
