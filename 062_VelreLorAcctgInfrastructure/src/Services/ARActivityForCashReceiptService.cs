/*
 * Builds and inserts one AR activity row that records a cash receipt against a status row, which
 * can be an invoice or a customer-level receipt. The new activity takes the status row's four key
 * fields. The code then looks up that status's activity with sequence 1; if it exists, its
 * invoice, contract, job and date fields are copied, and the new sequence starts from the status's
 * LastActvtySeq. Deposit fields come from the deposit item, and the amount is stored negated. The
 * row is inserted with a retry loop that raises ActvtySeq after each ConstraintException.
 * ARCashReceiptService calls this once for each paid invoice and once for any unapplied remainder.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.Accounting.DAL;
using System;

namespace VelreLor.AcctgInfrastructure.Services
{
    /// <summary>
    /// Holds only the activity repository, so a fresh instance per call (as ARCashReceiptService
    /// does) carries no state between calls.
    /// </summary>
    class ARActivityForCashReceiptService
    {
        private readonly IARActivityRepository _arActivityRepository;
        private const string NOT_USED_DESCRIPTION = "Not Used";
        public ARActivityForCashReceiptService(IARActivityRepository arActivityRepository)
        {
            _arActivityRepository = arActivityRepository;
        }

        /// <summary>
        /// Returns the activity as it was finally inserted, including the ActvtySeq that succeeded,
        /// which callers pass on to the status update and distribution steps.
        /// </summary>
        public ARActivity CreateActivityForCashReceipt(
            ARStatus cashReceiptStatusEntity,
            ARDepositItem cashReceiptDepositItemEntity,
            double activityAmt)
        {
            var arActivity = new ARActivity();

            //key Field 1
            arActivity.Customer = cashReceiptStatusEntity.Customer;

            //key Field 2
            arActivity.StatusType = cashReceiptStatusEntity.StatusType;

            //key Field 3
            arActivity.StatusDate = cashReceiptStatusEntity.StatusDate;

            //key Field 4
            arActivity.StatusSeq = cashReceiptStatusEntity.StatusSeq;

            // Targets activity sequence 1 of the same status row; whether that row exists decides
            // which branch below fills the sequence and invoice fields.
            var key_for_Activity = new ARActivityKey();
            key_for_Activity.Customer = cashReceiptStatusEntity.Customer;
            key_for_Activity.StatusType = cashReceiptStatusEntity.StatusType;
            key_for_Activity.StatusDate = cashReceiptStatusEntity.StatusDate;
            key_for_Activity.StatusSeq = cashReceiptStatusEntity.StatusSeq;
            key_for_Activity.ActvtySeq = 1;

            //-------------------------------------------------------------------------
            var arActivityTo_Post = _arActivityRepository.Get(key_for_Activity);

            // When the first activity exists, the sequence starts at LastActvtySeq and the loop
            // below raises it before the first insert; for example, LastActvtySeq 3 makes the
            // first attempt 4.
            if (arActivityTo_Post != null)
            {
                arActivity.ActvtySeq = cashReceiptStatusEntity.LastActvtySeq;//Sequence + 1
                // CashReceiptType is 2 in this branch and 4 in the other.
                arActivity.CashReceiptType = 2;
                arActivity.Invoice = arActivityTo_Post.Invoice;
                arActivity.Draw = arActivityTo_Post.Draw;

                arActivity.InvoiceDate = arActivityTo_Post.InvoiceDate;
                arActivity.DueDate = arActivityTo_Post.DueDate;
                arActivity.DiscountDate = arActivityTo_Post.DiscountDate;

                arActivity.Contract = arActivityTo_Post.Contract;
                arActivity.ContractItem = arActivityTo_Post.ContractItem;
                arActivity.Job = arActivityTo_Post.Job;
                arActivity.Extra = arActivityTo_Post.Extra;
                arActivity.CostCode = arActivityTo_Post.CostCode;
            }
            else
            {
                // Starting at 0 makes the first insert attempt use sequence 1, because the loop
                // increments before adding.
                arActivity.ActvtySeq = 0;// Seq starts with 0;
                arActivity.CashReceiptType = 4;
            }
            //----------------------------------------------------------------------


            arActivity.ActivityDate = cashReceiptDepositItemEntity.DepositDate;
            arActivity.BankAccount = cashReceiptDepositItemEntity.BankAccount;
            arActivity.DepositDate = cashReceiptDepositItemEntity.DepositDate;
            arActivity.DepositId = cashReceiptDepositItemEntity.DepositId;
            arActivity.DepositItem = cashReceiptDepositItemEntity.DepositItem;
            arActivity.CashReceipt = cashReceiptDepositItemEntity.CashReceiptId;

            // Reference and Description are copied from the deposit item only when they are not
            // already set on the activity.
            if (string.IsNullOrEmpty(arActivity.Reference))
                arActivity.Reference = cashReceiptDepositItemEntity.Reference;

            if (string.IsNullOrEmpty(arActivity.Description))
                arActivity.Description = cashReceiptDepositItemEntity.Description;

            arActivity.AdjustmentType = NOT_USED_DESCRIPTION;
            arActivity.TypeAdjusted = 1;

            arActivity.ActivityType = 2;
            arActivity.ActivityStatus = 1;

            //Make sure DueDate is no less than C# date base limit
            if ((!arActivity.DueDate.HasValue) || arActivity.DueDate.Value.Year < 1900)
            {
                // The fallback applies when DueDate is missing or its year is before 1900; a
                // deposit date in 1900 or later is used, otherwise ActivityDate.
                if (cashReceiptDepositItemEntity.DepositDate.Year >= 1900)
                {
                    arActivity.DueDate = cashReceiptDepositItemEntity.DepositDate;
                }
                else
                {
                    arActivity.DueDate = arActivity.ActivityDate;
                }
            }

            // The applied amount is stored with its sign flipped, so 150.00 applied becomes an
            // activity amount of -150.00.
            arActivity.Amount = -activityAmt;

            bool postedOK = false;

            // Each pass raises ActvtySeq and tries the insert. A ConstraintException means that
            // sequence is taken, so the next one is tried. Any other exception is rethrown to the
            // caller unchanged.
            while (!postedOK)
            {
                ++arActivity.ActvtySeq;

                try
                {
                    _arActivityRepository.Add(arActivity);
                    postedOK = true;
                }
                catch (System.Data.ConstraintException)
                {
                    //Do nothing.
                    //this just means we should just repeat the loop to find a different sequence
                }
                catch (Exception)
                {
                    throw;
                }

            }

            // At this point ActvtySeq holds the sequence that was actually stored.
            return arActivity;

        }
    }
}
