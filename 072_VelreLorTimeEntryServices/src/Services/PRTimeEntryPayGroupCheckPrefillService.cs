/*
 * Prefills a payroll transaction with settings from its pay group. When the transaction names a
 * pay group that the repository finds, the group's days, weeks and bank account are copied in. The
 * pay period count is derived from the group's pay frequency, and the check order is computed from
 * the employee and the group's custom sort. The same transaction instance is updated and returned.
 * With no pay group, or one the repository does not find, the transaction comes back unchanged.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.AccountingCore.Properties;
using System;
using VelreLor.TimeEntryServices.Interfaces.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRTimeEntryPayGroupCheckPrefillService : IPRPayGroupCheckPrefillService
    {
        private readonly IPRSPayGroupRepository _prsPayGroupRepository;
        private readonly IPRTransactionCheckOrderHelper _prTransactionCheckOrderHelper;
        private readonly IPRPayFrequencyHelper _prPayFrequencyHelper;

        public PRTimeEntryPayGroupCheckPrefillService(IPRSPayGroupRepository prsPayGroupRepository, IPRTransactionCheckOrderHelper prTransactionCheckOrderHelper, IPRPayFrequencyHelper prPayFrequencyHelper)
        {
            // Each dependency is required, and a null one fails construction with an
            // ArgumentNullException naming it.
            _prsPayGroupRepository = prsPayGroupRepository ?? throw new ArgumentNullException(nameof(prsPayGroupRepository));
            _prTransactionCheckOrderHelper = prTransactionCheckOrderHelper ?? throw new ArgumentNullException(nameof(prTransactionCheckOrderHelper));
            _prPayFrequencyHelper = prPayFrequencyHelper ?? throw new ArgumentNullException(nameof(prPayFrequencyHelper));
        }


        public PRTransaction PrefillPayGroupCheck(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            if (transactionItem?.PayGroup != null)
            {
                var prSPayGroup = _prsPayGroupRepository.Get(transactionItem.PayGroup);
                if (prSPayGroup != null)
                {
                    transactionItem.Days = (short)prSPayGroup.Days;
                    transactionItem.Weeks = prSPayGroup.Weeks;
                    transactionItem.Bank = prSPayGroup.Bank_Account;
                    // Pay periods are not read from the group directly; they come from the
                    // frequency helper's calculation on Pay_Frequency.
                    transactionItem.PayPeriods = _prPayFrequencyHelper.CalculatePayPeriod(prSPayGroup.Pay_Frequency);
                    var customSort = prSPayGroup.Custom_Sort;
                    transactionItem.CustomSort = _prTransactionCheckOrderHelper.SetCheckOrder(transactionItem.Employee, customSort);
                }
                return transactionItem;
            }
            return transactionItem;
        }
    }
}
