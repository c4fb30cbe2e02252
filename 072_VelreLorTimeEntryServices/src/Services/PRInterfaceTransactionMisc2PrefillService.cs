/*
 * Supplies Misc2 for a payroll transaction. It keeps the value already on the transaction if it is
 * non-empty; otherwise it uses the employee record's Misc_2, passed through SetNullIfEmpty.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRInterfaceTransactionMisc2PrefillService : IPRMisc2PrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;

        public PRInterfaceTransactionMisc2PrefillService(IPRMEmployeeRepository prmEmployeeRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository;
        }

        public string PrefillMisc2(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(transactionItem?.Misc2))
            {
                return transactionItem?.Misc2;
            }

            // When no employee record is found, the null-conditional makes the result null without
            // calling SetNullIfEmpty. A null transaction also yields null.
            var employee = _prmEmployeeRepository.Get(transactionItem.Employee);
            return employee?.Misc_2.SetNullIfEmpty();
        }
    }
}
