using System;
using Sage.Business.CRE;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AcctgInfrastructure.Services
{
    /// <summary>
    /// Writes the GL distribution for one applied amount on a cash-receipt activity. Accounts are
    /// chosen by the amount type and the company's accounting method.
    /// </summary>
    public class ARCashReceiptDistributionService
        : IARCashReceiptDistributionService
    {
        private readonly IARDistributionRepository _arDistributionRepository;
        private readonly ICompanyInfo _companyInfo;
        private readonly ICMBankAccountService _cmBankAccountService;
        private readonly IARGLAccountService _arGLAccountService;

        public ARCashReceiptDistributionService(
            IARDistributionRepository arDistributionRepository,
            ICompanyInfo companyInfo,
            ICMBankAccountService cmBankAccountService,
            IARGLAccountService arGLAccountService)
        {
            // Only these two dependencies are checked for null. The repository and company info
            // are used without a check.
            if (cmBankAccountService == null)
                throw new ArgumentNullException("cmBankAccountService");
            if(arGLAccountService == null)
                throw new ArgumentNullException("arGLAccountService");

            _arDistributionRepository = arDistributionRepository;
            _companyInfo = companyInfo;
            _cmBankAccountService = cmBankAccountService;
            _arGLAccountService = arGLAccountService;
        }

        /// <summary>
        /// Create a distribution records for the activity in an ARDeposit record
        /// </summary>
        /// <param name="depositItem">The ARDepositItem that is being used to create an activity</param>
        /// <param name="dist">A distrubution object representing the values for the distrubution record to be created.  The object
        /// will be populated for specific use in AddDeposit().</param>
        public ARDistribution CreateDistributionForCashReceipt(ARDepositItem depositItem, ARActivity activity, ref ARDistribution dist, double appliedAmt, string customerGLPrefix)
        {
            // A zero applied amount produces no record and returns null, and dist is left
            // unchanged.
            if (appliedAmt == 0) return null;

            dist.ActvtySeq = activity.ActvtySeq;

            // The applied amount is stored negated. For example, applying 250.00 records -250.00.
            dist.Amount = -appliedAmt;

            //These values are set to nothing or zero
            dist.Retainage = 0;
            dist.RetainageAccount = string.Empty;
            dist.Taxable = 0;
            dist.TaxRetainageAccount = string.Empty;
            dist.Units = 0;

            //Set the accounting date to the deposit date
            dist.AccountingDate = depositItem.DepositDate;

            //Determine the debit/credit settings if the AR to GL Interface is active.
            //otherwise blank them out of previous values
            string creditAccount = String.Empty;
            string debitAccount = String.Empty;
            string customerCreditAccount = String.Empty;

            // The accounts stay empty when the interface is inactive. In that case the
            // applied-amount branch below writes empty strings into the account fields.
            if (_arGLAccountService.ARToGLInterfaceActive())
            {
                creditAccount = _cmBankAccountService.GetARGLAccountByARBank(depositItem.BankAccount);
                // Bug Fix - CRE5-3470 - ARCashReceiptDistributionService.CreateDistributionForCashReceipt
                // Changed to not use zero to mean default GL accounts but to try to load accounts if they
                // are not blank.
                _arGLAccountService.GetGLAccounts(customerGLPrefix, ref debitAccount, ref customerCreditAccount);
            }
            else
            {   //ARToGl non-active
                dist.CreditAccountAccrual = String.Empty;
                dist.DebitAccountAccrual = String.Empty;
                dist.CreditAccountCash = String.Empty;
                dist.DebitAccountCash = String.Empty;
            }

            if (dist.AmountType == (ushort)ARDistribution.AmountTypeValues.Unapplied)
            {
                dist.Customer = activity.Customer;
                dist.StatusType = activity.StatusType;
                dist.StatusDate = activity.StatusDate;
                dist.StatusSeq = activity.StatusSeq;

                dist.DistSeq = 1;

                // The method is neither Cash nor Accrual when both blocks run, so accrual and cash
                // accounts can both be set.
                if(AccountingMethod != AccountingMethodEnum.Cash)
                {
                    dist.CreditAccountAccrual = debitAccount;
                    dist.DebitAccountAccrual = creditAccount;
                }
                if(AccountingMethod != AccountingMethodEnum.Accrual)
                {
                    dist.CreditAccountCash = customerCreditAccount;
                    dist.DebitAccountCash = creditAccount;
                }
            }
            else    //AR0031.bas line 3000
            {
                // For non-applied amounts, the existing accrual debit account becomes the credit,
                // and the bank's GL account becomes the debit.
                if (AccountingMethod != AccountingMethodEnum.Cash)
                {
                    dist.CreditAccountAccrual = dist.DebitAccountAccrual;
                    dist.DebitAccountAccrual = creditAccount;
                }
                if (AccountingMethod != AccountingMethodEnum.Accrual)
                {
                    // Bug Fix - CRE5-3470 - If customer level sets to blank use the calculated.
                    if (String.IsNullOrEmpty(dist.CreditAccountCash))
                        dist.CreditAccountCash = customerCreditAccount;
                    dist.DebitAccountCash = creditAccount;
                }
            }

            _arDistributionRepository.Add(dist);

            return dist;
        }

        /// <summary>
        /// Read from company info on every use, so it always reflects the current setting.
        /// </summary>
        private AccountingMethodEnum AccountingMethod
        {
            get { return _companyInfo.AccountingMethod; }
        }
    }
}
