/*
 * Prefills a payroll transaction's pay totals from an existing check. When the transaction has an
 * employee, the check is looked up by check sequence, employee and period end date. Its hours, pay
 * amounts and check status are copied onto the same transaction instance, which is then returned.
 * Without an employee the transaction comes back untouched.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.AccountingCore.Properties;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRTimeEntryPayTotalsPrefillService : IPRPayTotalsPrefillService
    {
        /// <summary>
        /// Lazy defers creating the check repository until the first transaction with an employee
        /// is prefilled.
        /// </summary>
        private readonly Lazy<IPRTCheckRepository> _prtNewCheckRepository;

        public PRTimeEntryPayTotalsPrefillService(Lazy<IPRTCheckRepository> prtNewCheckRepository)
        {
            _prtNewCheckRepository = prtNewCheckRepository ?? throw new ArgumentNullException(nameof(prtNewCheckRepository));
        }

        public PRTransaction PrefillPayTotals(PRTransaction transactionItem)
        {
            if(transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            if(transactionItem?.Employee!= null)
            {
                var prtCheck = _prtNewCheckRepository.Value.Get(new PRTCheckKey {Check_Sequence =transactionItem.CheckSequence, Employee =  transactionItem.Employee, Period_End_Date = transactionItem.PeriodEndDate});

                // Totals are copied only when a check is found and its employee equals the
                // transaction's employee ignoring case. Otherwise the transaction keeps its
                // existing values.
                if (prtCheck != null && prtCheck.Employee.Equals(transactionItem.Employee, StringComparison.OrdinalIgnoreCase))
                {
                    transactionItem.RegularHours = prtCheck.Regular_Hours;
                    transactionItem.RegularPay = prtCheck.Regular_Pay;
                    transactionItem.OvertimeHours = prtCheck.Overtime_Hours;
                    transactionItem.OvertimePay = prtCheck.Overtime_Pay;
                    transactionItem.OtherPay = prtCheck.Other_Pay;
                    transactionItem.GrossPay = prtCheck.Gross_Pay;
                    transactionItem.CheckStatus = prtCheck.Check_Status;
                }
                return transactionItem;
            }
            return transactionItem;
        }
    }
}
