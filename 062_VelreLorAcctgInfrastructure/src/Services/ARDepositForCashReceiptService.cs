/*
 * Saves a deposit as a single-item, pending-post deposit and returns its ID. A fresh
 * ARDepositIDGenerator supplies candidate IDs in order, and each ConstraintException from the
 * insert moves on to the next one.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.Accounting.DAL;

namespace VelreLor.AcctgInfrastructure.Services
{
    class ARDepositForCashReceiptService
    {
        private readonly IARDepositRepository _arDepositRepository;

        public ARDepositForCashReceiptService (IARDepositRepository arDepositRepository)
        {
            _arDepositRepository = arDepositRepository;
        }

        public string CreateDepositForCashReceipt(ARDeposit deposit)
        {
            // The caller's deposit object is changed in place; its entered amount is set equal to
            // its amount.
            deposit.NumberOfItems = 1;
            deposit.ItemsEntered = 1;
            deposit.AmountEntered = deposit.Amount;
            deposit.PostStatus = ARDeposit.PostedStatus.PendingPost;

            bool posted = false;
            // A new generator per call means the search starts again from the first ID each time.
            // For example, if the first two IDs exist, the third is stored.
            ARDepositIDGenerator idGenerator = new ARDepositIDGenerator();

            while (!posted)
            {
                deposit.DepositId = idGenerator.GenerateNextID();

                try
                {
                    _arDepositRepository.Add(deposit);
                    posted = true;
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

            return deposit.DepositId;
        }
    }
}
