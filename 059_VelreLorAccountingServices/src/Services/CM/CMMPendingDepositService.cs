/*
 * Reserves and releases pending-deposit records for cash management transactions. ReserveDeposit
 * adds a record built from the transaction's bank account, deposit date, deposit ID and origin
 * application. ReleaseDeposit removes the record with the same bank account, date and ID, so a
 * release matches a reservation only when those three fields are unchanged in between.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    public class CMMPendingDepositService : ICMMPendingDepositService
    {
        private readonly ICMPendingDepositRepository _pendingDepositRepository;

        public CMMPendingDepositService(ICMPendingDepositRepository pendingDepositRepository)
        {
            _pendingDepositRepository = pendingDepositRepository;
        }

        /// <summary>
        /// Reserves deposit
        /// </summary>
        /// <param name="cmtTransaction">The transaction.</param>
        /// <returns>true if succeed.</returns>
        public bool ReserveDeposit(CMTTransaction cmtTransaction)
        {
            if (cmtTransaction != null)
            {
                // DepositDate must hold a value, because reading .Value happens outside the try
                // and a missing date throws instead of returning false. The stamp uses local time.
                var pd = new CMPendingDeposit()
                {
                    BankAccount = cmtTransaction.BankAccount,
                    DepositDate = cmtTransaction.DepositDate.Value,
                    DepositID = cmtTransaction.DepositID,
                    ApplicationofOrigin = cmtTransaction.ApplicationofOrigin.ToString(),
                    DateTimeStamp = DateTime.Now
                };

                // Any exception from Add is caught and reported as false rather than passed to the
                // caller.
                try
                {
                    _pendingDepositRepository.Add(pd);
                    return true;
                }
                catch
                {
                }
            }

            return false;
        }

        /// <summary>
        /// Releases deposit
        /// </summary>
        /// <param name="cmtTransaction">The transaction</param>
        public void ReleaseDeposit(CMTTransaction cmtTransaction)
        {
            if (cmtTransaction != null)
            {
                var pd = new CMPendingDepositKey()
                {
                    BankAccount = cmtTransaction.BankAccount,
                    DepositDate = cmtTransaction.DepositDate.Value,
                    DepositID = cmtTransaction.DepositID
                };
                _pendingDepositRepository.Remove(pd);
            }
        }
    }
}
