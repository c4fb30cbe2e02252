/*
 * Declares a change order on a commitment, found by CommitmentKey together with its own
 * CommitmentCOKey, with amounts, notice flags and a short Status.
 */
using System;

namespace VelreLor.Accounting.Domain
{
    public interface ICommitmentCO
    {
        string CommitmentKey { get; set; }
        string CommitmentCOKey { get; set; }
        string Description { get; set; }
        DateTime? Date { get; set; }
        string Job { get; set; }
        string Extra { get; set; }
        string ChangeOrder { get; set; }
        string Type { get; set; }
        /// <summary>
        /// Verbal and written notices each have a flag, a sender and a nullable date, held as three
        /// separate members.
        /// </summary>
        bool VerbalNoticeReceived { get; set; }
        string VerbalNoticeReceivedFrom { get; set; }
        DateTime? VerbalNoticeReceivedDate { get; set; }
        bool WrittenNoticeReceived { get; set; }
        string WrittenNoticeReceivedFrom { get; set; }
        DateTime? WrittenNoticeReceivedDate { get; set; }
        string PreparedBy { get; set; }
        double QuoteAmount { get; set; }
        double TaxAmount { get; set; }
        double Amount { get; set; }
        bool Printed { get; set; }
        short Status { get; set; }
        string ScopeOfWork { get; set; }
    }
}
