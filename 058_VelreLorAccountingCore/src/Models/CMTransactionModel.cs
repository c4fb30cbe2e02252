/*
 * Holds one cash transaction header with its cash detail lines and checks them through Validate, a
 * lazy iterator that yields one ValidationResult per broken rule. Nothing is checked until the
 * result is enumerated, and each enumeration runs every check again. CMTran must be set before
 * enumerating, because every header check reads it.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Models
{
    public class CMTransactionModel
    {
        public CMTTransaction CMTran
        {
            get;set;
        }

        public IList<CMTCashDetail> CMCashDetailEntries
        {
            get;private set;
        }

        public CMTCashDetail.TaskType taskSourceType;
        public MessageContainer WarningsAndInformation;

        public CMTransactionModel()
        {
            taskSourceType = CMTCashDetail.TaskType.RMCashReceipts;
            CMCashDetailEntries = new List<CMTCashDetail>();
        }

        /// <summary>
        /// Checks run on the header, then on each detail line, then on the total. Every failure is
        /// yielded, not only the first, so one input can produce several messages.
        /// </summary>
        public IEnumerable<ValidationResult> Validate()
        {
            if(string.IsNullOrEmpty(CMTran.BankAccount))
            {
                yield return new ValidationResult("You must enter a bank account");
            }

            if (string.IsNullOrEmpty(CMTran.Batch))
            {
                yield return new ValidationResult("You must enter a batch");
            }

            if (CMTran.Batch != null && CMTran.Batch.Length > 10)
            {
                yield return new ValidationResult("The batch number cannot exceed 10 characters");
            }

            if (CMTran.Description != null && CMTran.Description.Length > 30)
            {
                yield return new ValidationResult("The description cannot exceed 30 characters");
            }

            if (!CMTran.DepositDate.HasValue || CMTran.DepositDate.Value.Year == 0)
            {
                yield return new ValidationResult("You must enter a deposit date");
            }

            if (!CMTran.AccountingDate.HasValue || CMTran.AccountingDate.Value.Year == 0)
            {
                yield return new ValidationResult("You must enter an accounting date");
            }

            if (string.IsNullOrEmpty(CMTran.Description))
            {
                yield return new ValidationResult("You must enter a description");
            }

            if (CMCashDetailEntries == null || CMCashDetailEntries.Count == 0)
            {
                yield return new ValidationResult("You must enter at least one cash detail");
            }

            if(CMTran.Sequence == 0)
            {
                yield return new ValidationResult("Sequence not set");
            }

            int line = 0;
            // Amounts are summed in whole cents as a long, including lines that fail their own
            // checks.
            long totalAmount = 0;
            foreach (CMTCashDetail detail in CMCashDetailEntries)
            {
                line++;
                // The cast truncates toward zero, so fractions of a cent are dropped: 12.345
                // becomes 1234.
                long amount = (long)(detail.Amount * 100);//e.g., amount is 34.95 so amount variable is 3495
                totalAmount += amount;

                if (amount == 0)
                {
                    yield return new ValidationResult("You must enter an amount for the Cash Detail");
                }

                if (string.IsNullOrEmpty(detail.CashAccount))
                {
                    yield return new ValidationResult("You must enter a cash account for the Cash Detail");
                }

                if (!detail.AccountingDate.HasValue || detail.AccountingDate.Value.Year == 0)
                {
                    yield return new ValidationResult("You must enter an accounting date for the Cash Detail");
                }

                // The limits are the int range in cents: 2147483647 cents is 21,474,836.47. The
                // lower bound stops one above int.MinValue.
                if (amount > long.Parse("2147483647"))
                {
                    yield return new ValidationResult("Enter a smaller amount for the Cash Detail");
                }

                if (amount < long.Parse("-2147483647"))
                {
                    yield return new ValidationResult("Enter a larger amount for the Cash Detail");
                }
            }

            // A single line may be negative as long as the total is positive: 50.00 and -20.00
            // give 3000 cents and pass.
            if (totalAmount <= 0)
            {
                yield return new ValidationResult("The cash detail total must be greater than 0.00");
            }

            // Lines of 15,000,000.00 each pass one by one, but two of them total 3000000000 cents
            // and fail here with the per-line message.
            if (totalAmount > long.Parse("2147483647"))
            {
                yield return new ValidationResult("Enter a smaller amount for the Cash Detail");
            }
        }
    }
}
