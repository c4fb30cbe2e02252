/*
 * Supplies Misc1 for a payroll transaction. It keeps the value already on the transaction if it is
 * non-empty; otherwise it uses the employee record's Misc_1, passed through SetNullIfEmpty.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRInterfaceTransactionMisc1PrefillService : IPRMisc1PrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;

        public PRInterfaceTransactionMisc1PrefillService(IPRMEmployeeRepository prmEmployeeRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository;
        }

        public string PrefillMisc1(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(transactionItem?.Misc1))
            {
                return transactionItem?.Misc1;
            }

            // When no employee record is found, the null-conditional makes the result null without
            // calling SetNullIfEmpty. A null transaction also yields null.
            var employee = _prmEmployeeRepository.Get(transactionItem.Employee);
            return employee?.Misc_1.SetNullIfEmpty();
        }
    }
}
