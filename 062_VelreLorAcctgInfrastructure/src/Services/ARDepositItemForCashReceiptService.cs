/*
 * Stamps a deposit item with its parent deposit's ID and item number 1, clears the miscellaneous
 * cash receipt and NSF bank charge fields, and inserts it. The deposit must already have been
 * created, because its generated ID is required here.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.Accounting.DAL;

namespace VelreLor.AcctgInfrastructure.Services
{
    class ARDepositItemForCashReceiptService
    {
        private readonly IARDepositItemRepository _arDepositItemRepository;

        public ARDepositItemForCashReceiptService(IARDepositItemRepository arDepositItemRepository)
        {
            _arDepositItemRepository = arDepositItemRepository;
        }

        public void CreateDepositItemForCashReceipt(ARDepositItem depositItem, string depositId)
        {
            depositItem.DepositId = depositId;
            // Always item 1, matching the NumberOfItems of 1 that ARDepositForCashReceiptService
            // sets on the deposit.
            depositItem.DepositItem = 1;
            depositItem.MiscellaneousCashReceipt = false; //Not allowed in SPS mode
            depositItem.NSFBankChargeAmount = 0; //Not allowed in SPS mode

            _arDepositItemRepository.Add(depositItem);
        }
    }
}
