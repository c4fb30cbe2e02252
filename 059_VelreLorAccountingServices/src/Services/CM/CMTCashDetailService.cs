using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    /// <summary>
    /// Copies the transaction's identifying fields onto a cash detail and stores it.
    /// </summary>
    public class CMTCashDetailService : ICMTCashDetailService
    {
        private readonly ICMTCashDetailRepository _cashDetailRepository;

        public CMTCashDetailService(ICMTCashDetailRepository cashDetailRepository)
        {
            _cashDetailRepository = cashDetailRepository;
        }

        /// <summary>
        /// Sets up a CMTCashDetail object to add to the cash detail repository.
        /// </summary>
        /// <param name="cmtTran">Cash management transaction object to get data from.</param>
        /// <param name="cmtCashDetail">Cash management cash detail object to use that doesn't have correct data from the <see cref="CMTTransaction"/> object.</param>
        /// <returns>A tuple with the message and bool if the add failed. The message is the error message.</returns>
        public Tuple<string, bool> AddCashDetailForTransaction(CMTTransaction cmtTran, CMTCashDetail cmtCashDetail)
        {
            // A null transaction or null detail is not an error. Nothing is added, yet the method
            // still returns success.
            if (cmtTran != null && cmtCashDetail != null)
            {
                // These fields are overwritten, so values the caller set on them are lost.
                cmtCashDetail.AccountingDate = cmtTran.AccountingDate;
                cmtCashDetail.BankAccount = cmtTran.BankAccount;
                cmtCashDetail.Batch = cmtTran.Batch;
                cmtCashDetail.ApplicationofOrigin = cmtTran.ApplicationofOrigin;
                cmtCashDetail.TranSequence = cmtTran.Sequence;

                //Add to repository, return false tuple if thrown
                try
                {
                    _cashDetailRepository.Add(cmtCashDetail);
                }
                catch (Exception ex)
                {
                    // On failure, Item1 holds the exception message and Item2 is false. On
                    // success, Item1 is empty.
                    return new Tuple<string, bool>(ex.Message, false);
                }
            }

            //Success
            return new Tuple<string, bool>(string.Empty, true);
        }
    }
}
