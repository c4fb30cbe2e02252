/*
 * Decides the equipment cost code for a payroll time entry, starting from the code already on the
 * entry rather than filling in a blank one. With no equipment, the entry's code is returned as it
 * is. When a job cost code is also present, the cost code memo record for the equipment and the
 * entry's equipment cost code is read. If that record exists with Memo_Cost false, the equipment
 * cost code is cleared.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;


namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Defines PRTimeEntryEQCostCodePrefillService.cs
    /// </summary>
    public class PRTimeEntryEQCostCodePrefillService : IPREQCostCodePrefillService
    {
        private readonly IEQMCostCodeMemoRepository _eqmCostCodeMemoRepository;

        /// <summary>
        /// constructor
        /// </summary>
        public PRTimeEntryEQCostCodePrefillService(IEQMCostCodeMemoRepository eqmCostCodeMemoRepository)
        {
            _eqmCostCodeMemoRepository = eqmCostCodeMemoRepository ?? throw new ArgumentNullException(nameof(eqmCostCodeMemoRepository));
        }

        /// <summary>
        /// Prefills the equipment cost code.
        /// </summary>
        /// <param name="transactionItem">The transaction item.</param>
        /// <returns></returns>
        public string PrefillEQCostCode(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                // The ArgumentNullException(string) constructor takes a parameter name, so
                // ValidationMessages.NoValuePassed is passed in that role.
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            if (string.IsNullOrEmpty(transactionItem.Equipment))
            {
                return transactionItem.EQCostCode;
            }

            // Defaults to the existing code, so a missing memo record, or one with Memo_Cost true,
            // keeps it; with no job cost code the memo is not read at all.
            var retValue = transactionItem.EQCostCode;

            if (!string.IsNullOrEmpty(transactionItem.CostCode))
            {
                var eqmCostCodeMemo = _eqmCostCodeMemoRepository.Get(new EQMCostCodeMemoKey
                {
                    Equipment = transactionItem.Equipment,
                    Cost_Code = transactionItem.EQCostCode
                });
                if (eqmCostCodeMemo != null && !eqmCostCodeMemo.Memo_Cost)
                {
                    retValue = string.Empty;
                }
            }

            return retValue.SetNullIfEmpty();
        }
    }
}
