/*
 * Copies pay-group settings onto a payroll transaction in place and returns that same object. When
 * PayGroup is set, the pay group record supplies Days, Weeks and Bank directly. PayPeriods comes
 * from the pay frequency helper, and CustomSort from the check order helper, which also receives
 * the employee. With no PayGroup, or no matching record, the transaction comes back unchanged.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRInterfaceTransactionPayGroupCheckPrefillService : IPRPayGroupCheckPrefillService
    {
        private readonly IPRPayFrequencyHelper _frequencyHelper;
        private readonly IPRSPayGroupRepository _prsPayGroupRepository;
        private readonly IPRTransactionCheckOrderHelper _prTransactionCheckOrderHelper;

        public PRInterfaceTransactionPayGroupCheckPrefillService(IPRSPayGroupRepository prsPayGroupRepository, IPRTransactionCheckOrderHelper prTransactionCheckOrderHelper)
        {
            _prsPayGroupRepository = prsPayGroupRepository;
            _prTransactionCheckOrderHelper = prTransactionCheckOrderHelper;
            // The frequency helper is created here rather than injected, so it cannot be replaced
            // through the constructor.
            _frequencyHelper = new PRPayFrequencyHelper();
        }

        public PRTransaction PrefillPayGroupCheck(PRTransaction transactionItem)
        {
            // Unlike the Misc and Local prefills, a null transaction throws here instead of
            // returning null.
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Only null skips the lookup; an empty PayGroup string is still sent to the
            // repository.
            if (transactionItem?.PayGroup != null)
            {
                var prsPayGroup = _prsPayGroupRepository.Get(transactionItem.PayGroup);

                if (prsPayGroup != null)
                {
                    // The pay group's Days is cast to short to fit the transaction field.
                    transactionItem.Days = (short)prsPayGroup.Days;
                    transactionItem.Weeks = prsPayGroup.Weeks;
                    transactionItem.Bank = prsPayGroup.Bank_Account;
                    transactionItem.PayPeriods = _frequencyHelper.CalculatePayPeriod(prsPayGroup.Pay_Frequency);
                    var customSort = prsPayGroup.Custom_Sort;
                    // The check order is derived from the transaction's Employee together with the
                    // pay group's Custom_Sort value.
                    transactionItem.CustomSort = _prTransactionCheckOrderHelper.SetCheckOrder(transactionItem.Employee, customSort);
                }

                return transactionItem;
            }

            return transactionItem;
        }
    }
}
