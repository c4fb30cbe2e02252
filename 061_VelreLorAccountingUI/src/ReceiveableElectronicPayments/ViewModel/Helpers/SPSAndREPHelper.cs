/*
 * Charges a card sale through the merchant account linked to a bank account, then records it as a
 * receivable electronic payment. CreatePayment checks the bank account and customer and may lock
 * both records. It then sends the sale request and writes the payment record, retrying once if the
 * first write does not succeed. The merchant account found in CreatePayment is kept in a field and
 * read later when the record is filled in, so record creation depends on that lookup having run
 * first. Outcomes return in a status object holding a success flag, a message and flags for the
 * caller.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.Accounting;
using VelreLor.Accounting.GLValidAccountWrapper;
using VelreLor.AccountingUI.Properties;
using VelreLor.AcctgInfrastructure.Interfaces;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.Services.Payments;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.Providers;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel.Helpers
{
    /// <summary>
    /// Result of CreatePayment: Success is false on every failure path, with Message holding the
    /// reason.
    /// </summary>
    public class SPSAndREPHelperStatus
    {
        public bool Success { get; set; }
        /// <summary>
        /// Set true once the sale request has gone through, even when writing the payment record
        /// then failed.
        /// </summary>
        public bool DoClearAndUpdate { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Set only when locking the bank account or customer fails.
        /// </summary>
        public bool ShowMessageOnFailure { get; set; }
    }

    public class SPSAndREPHelper : ISPSAndREPHelper
    {
        #region Instantiate Services

        private ISagePaymentSettingsService _spsSettingsService;
        private ISPSService _spsService;
        private IREPService _repService;
        private ICMBankAccountService _cmBankAccountService;
        private IARCustomerGLSubsetService _arCustomerService;
        IMessagePresentation _messagePresentation;

        #endregion

        /// <summary>
        /// Filled by each CreatePayment call and read by _SetEntityFromInput; null until the first
        /// lookup, so record building must follow it.
        /// </summary>
        MerchantAccount _merchantAccount = null;

        public SPSAndREPHelper(ISagePaymentSettingsService spsSettingsService, ISPSService spsService, IREPService repService, ICMBankAccountService cmBankAccountService, IARCustomerGLSubsetService arCustomerService, IMessagePresentation messagePresentation)
        {
            _spsSettingsService = spsSettingsService;
            _spsService = spsService;
            _repService = repService;
            _cmBankAccountService = cmBankAccountService;
            _arCustomerService = arCustomerService;
            _messagePresentation = messagePresentation;
        }

        private int _glFileNum;
        /// <summary>
        /// File number handed to ValidateGLAccount; set it before validating.
        /// </summary>
        public int GLFileNum
        {
            get { return _glFileNum; }
            set { _glFileNum = value; }
        }

        /// <summary>
        /// Same as the overload below, discarding the new payment ID.
        /// </summary>
        public SPSAndREPHelperStatus CreatePayment(string bankAccount, string customer, double amount, bool lockRecords)
        {
            string electronicPaymentID = string.Empty;
            return CreatePayment(bankAccount, customer, amount, lockRecords, out electronicPaymentID);
        }

        public SPSAndREPHelperStatus CreatePayment(string bankAccount, string customer, double amount, bool lockRecords, out string electronicPaymentID)
        {
            // Stays empty unless a payment record was initialized, even if the sale itself
            // succeeded.
            electronicPaymentID = string.Empty;
            SPSAndREPHelperStatus spsAndrepHepler = new SPSAndREPHelperStatus()
            {
                Success = false,
                DoClearAndUpdate = false,
                Message = string.Empty,
                ShowMessageOnFailure = false
            };
            

            // Checks run in order and the first failure returns at once, leaving both flags false.
            if (string.IsNullOrEmpty(bankAccount))
            {
                spsAndrepHepler.Success = false;
                spsAndrepHepler.Message = VelreLor.AccountingUI.Properties.Resources.IDS_SPS_BANK_ACCOUNT_REQUIRED;
                return spsAndrepHepler;
            }

            _merchantAccount = _spsSettingsService.GetMerchantByBankAccount(bankAccount);
            if (_merchantAccount is null)
            {
                spsAndrepHepler.Success = false;
                spsAndrepHepler.Message = VelreLor.AccountingUI.Properties.Resources.IDS_SPS_BANK_NOT_SETUP_IN_MEP_SETTINGS;
                return spsAndrepHepler;
            }

            IPaymentsObject paymentObject = new PaymentsObject();
            paymentObject.MerchantID = _merchantAccount.SPSMerchantID;
            paymentObject.MerchantKey = _merchantAccount.SPSMerchantKey;
            // Only an empty string takes this branch; a null customer goes to the customer lookup
            // below.
            if (customer == "")
            {
                //use the company info to get the state
                paymentObject.State = string.Empty;
                // Any failure reading company info is swallowed, so State stays empty rather than
                // aborting the sale.
                try
                {
                    var companyInfo = new Sage.Business.CRE.CompanyInfoServices().GetCompanyInfo();
                    if (companyInfo != null)
                    {
                        paymentObject.State = companyInfo.State;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Customer is passed by ref, so the value locked and stored on the record below is
                // whatever the lookup leaves in it.
                if (!_arCustomerService.GetCustomerForSPSByKey(ref customer, paymentObject))
                {
                    spsAndrepHepler.Success = false;
                    spsAndrepHepler.Message = VelreLor.AccountingUI.Properties.Resources.IDS_SPS_CUSTOMER_INVALID;
                    return spsAndrepHepler;
                }
            }

            // the parameter is to save processing:
            // lockRecords == true, when just coming from AR, so the event Records need locking
            // lockRecords == false, when just coming from SPS Payment Entry, so records are locked there so leave
            if (lockRecords)
            {
                string message = string.Empty;
                // Bank account is locked before customer; see LockRecords for what stays held on a
                // partial failure.
                if (!LockRecords(bankAccount, customer, out message))
                {
                    spsAndrepHepler.Success = false;
                    spsAndrepHepler.Message = message;
                    spsAndrepHepler.ShowMessageOnFailure = true;
                    return spsAndrepHepler;
                }
            }

            // Convert.ToDecimal throws OverflowException for NaN, infinity or a value beyond
            // decimal range, before any charge is made.
            var dec = Convert.ToDecimal(amount);
            var spsStatus = _spsService.ProcessSaleRequest(dec, string.Empty, paymentObject, _messagePresentation);
            // Locks taken above are still held when this method returns, on every path;
            // UnlockRecords releases them.
            if (spsStatus.Status)
            {
                // From here the card has been charged, so failures below concern only the local
                // record.
                spsAndrepHepler.Success = false;
                try
                {
                    // A data conflict is swallowed so the retry can run; any other exception
                    // propagates, though the finally still sets DoClearAndUpdate.
                    if (CreateREPRecord(spsStatus.SPSPaymentResponse, bankAccount, customer, out electronicPaymentID))
                    {
                        spsAndrepHepler.Success = true;
                    }
                }
                catch (Sage.Data.CRE.DataConflictWithObjectException)
                {
                }
                finally
                {
                    spsAndrepHepler.DoClearAndUpdate = true;
                }

                if (!spsAndrepHepler.Success)
                {
                    //try once more
                    try
                    {
                        // The retry builds a fresh record, so electronicPaymentID is replaced by
                        // the ID from this attempt.
                        if (CreateREPRecord(spsStatus.SPSPaymentResponse, bankAccount, customer, out electronicPaymentID))
                        {
                            spsAndrepHepler.Success = true;
                        }
                    }
                    catch (Sage.Data.CRE.DataConflictWithObjectException)
                    {
                        //give up
                    }
                    finally
                    {
                        spsAndrepHepler.DoClearAndUpdate = true;
                    }
                }

                if (spsAndrepHepler.Success)
                {
                    spsAndrepHepler.Message = VelreLor.AccountingUI.Properties.Resources.IDS_SPS_PAYMENT_SUCCESSFULLY_PROCESSED;
                }
                else
                {
                    // Card charged but no payment record saved; the message tells the user so.
                    spsAndrepHepler.Message = VelreLor.AccountingUI.Properties.Resources.IDS_SPS_PAYMENT_SUCCESS_BUT_DATABASE_ERROR;
                }
            }
            else
            {
                //payment failed
                spsAndrepHepler.Success = false;
                // The sale service's own message is passed through, and DoClearAndUpdate stays
                // false because nothing was charged.
                spsAndrepHepler.Message = spsStatus.Message;
            }
            return spsAndrepHepler;
        }

        public string ReplaceCustomDescriptions(string source)
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions(source);
        }

        public bool ValidateGLAccount(string glAccount)
        {
            // Uses the current GLFileNum, so validation depends on it having been set.
            return GLValidAccountWrapper.ValidateGLAccount(GLFileNum, glAccount);
        }

        public int GetFieldWidth(int fieldCode, int sectionNumber)
        {
            return RepTermCodeWrapper.GetFieldWidth(fieldCode, sectionNumber);
        }

        /// <summary>
        /// True only if both records can be locked; each lock is released straight after its test.
        /// If the bank account fails, the customer is not tested and message comes from the bank
        /// check.
        /// </summary>
        public bool TestLockRecords(string bankAccount, string customer, out string message)
        {
            message = string.Empty;
            bool isLocked = TestLockBankAccount(bankAccount, out message);
            if (!isLocked)
            {
                return isLocked;
            }

            return TestLockCustomer(customer, out message);
        }

        /// <summary>
        /// Returns false if the Bank or the Customer record is locked
        /// </summary>
        public bool LockRecords(string bankAccount, string customer, out string message)
        {
            message = string.Empty;
            // If the bank lock succeeds but the customer lock fails, this returns false with the
            // bank account still locked.
            bool isLocked = LockBankAccount(bankAccount, out message);
            if (!isLocked)
            {
                return isLocked;
            }

            return LockCustomer(customer, out message);
        }

        /// <summary>
        /// Unlocks any records that were locked when LockRecords was called
        /// </summary>
        public bool UnlockRecords()
        {
            // A failed bank unlock returns early, leaving the customer lock in place.
            bool isUnlocked = UnlockBankAccount();
            if (!isUnlocked)
            {
                return isUnlocked;
            }

            return UnlockCustomer();
        }

        #region Private methods

        private bool TestLockBankAccount (string bankAccount, out string message)
        {
            message = string.Empty;
            // Tests availability by taking the lock and releasing it at once; no lock is held
            // afterward.
            bool isNotLocked = LockBankAccount(bankAccount, out message);
            if (isNotLocked)
            {
                UnlockBankAccount();
            }
            return isNotLocked;
        }

        /// <summary>
        /// Returns false if the Bank record is locked
        /// </summary>
        private bool LockBankAccount(string bankAccount, out string message)
        {
            message = string.Empty;
            try
            {
                // A refusal gives a message naming the bank account; an exception gives its own
                // text, and both return false.
                if (!_cmBankAccountService.LockBankAccount(bankAccount))
                {
                    message = string.Format(VelreLor.AccountingUI.Properties.Resources.IDS_SPS_BANK_ACCOUNT_IN_USE, bankAccount);
                    return false;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
            return true;
        }

        private bool UnlockBankAccount()
        {
            return _cmBankAccountService.UnlockBankAccount();
        }

        /// <summary>
        /// Returns false if the Customer record is locked
        /// </summary>
        private bool TestLockCustomer(string customer, out string message)
        {
            message = string.Empty;
            // Same take-then-release test as the bank account, keeping no customer lock.
            bool isNotLocked = LockCustomer(customer, out message);
            if (isNotLocked)
            {
                UnlockCustomer();
            }
            return isNotLocked;
        }

        /// <summary>
        /// Returns false if the Customer record is locked
        /// </summary>
        private bool LockCustomer(string customer, out string message)
        {
            message = string.Empty;
            try
            {
                // Mirrors LockBankAccount: refusal formats a message with the customer, exceptions
                // pass their text.
                if (!_arCustomerService.LockCustomer(customer))
                {
                    message = string.Format(VelreLor.AccountingUI.Properties.Resources.IDS_SPS_CUSTOMER_IN_USE, customer);
                    return false;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
            return true;
        }

        private bool UnlockCustomer()
        {
            return _arCustomerService.UnlockCustomer();
        }

        /// <summary>
        /// The ID is read right after initialization, so it is returned even when saving the
        /// payment below returns false.
        /// </summary>
        private bool CreateREPRecord(IPaymentResponseReturned spsPaymentResponse, string bankAccount, string customer, out string electronicPaymentID)
        {
            var rep = new ReceivableElectronicPayment();
            _repService.InitializeNewPayment(rep);
            electronicPaymentID = rep.ElectronicPaymentID;

            _SetEntityFromDefaults(ref rep);
            _SetEntityFromInput(bankAccount, customer, ref rep);
            
            // Saves the record together with the sale response; its boolean is the method's
            // result.
            return _repService.CreatePayment(spsPaymentResponse, rep);
        }

        private void _SetEntityFromDefaults(ref ReceivableElectronicPayment rep)
        {
            // New records start unlinked and not voided.
            rep.Linked = false;
            rep.Voided = false;
        }

        private void _SetEntityFromInput(string bank, string cust, ref ReceivableElectronicPayment rep)
        {
            rep.BankAccount = bank;
            // Copies merchant ID and key from the account found in CreatePayment, matching what
            // was sent with the sale.
            rep.MerchantID = _merchantAccount.SPSMerchantID;
            rep.MerchantKey = _merchantAccount.SPSMerchantKey;
            rep.Customer = cust;
        }

        #endregion
    }
}
