/*
 * Fills in the union class for a payroll time entry from the employee's union class. The class is
 * kept only when the union class table has a row for it under the entry's union ID and union
 * local. An entry that already has a union class keeps it, and an entry without a union ID gets no
 * class. The table row must also carry the same class, compared case-insensitively, and the
 * employee's own spelling is what is returned.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;


namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Defines PRTimeEntryUnionClassPrefillService.cs
    /// </summary>
    public class PRTimeEntryUnionClassPrefillService : IPRUnionClassPrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;
        private readonly IPRSUnionClassRepository _prsUnionClassRepository;

        public PRTimeEntryUnionClassPrefillService(IPRMEmployeeRepository prmEmployeeRepository, IPRSUnionClassRepository prsUnionClassRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
            _prsUnionClassRepository = prsUnionClassRepository ?? throw new ArgumentNullException(nameof(prsUnionClassRepository));
        }

        /// <summary>
        /// Prefills the union class.
        /// </summary>
        /// <param name="transactionItem">The transaction item.</param>
        /// <returns></returns>
        public string PrefillUnionClass(PRTransaction transactionItem)
        {
            if (!(string.IsNullOrEmpty(transactionItem?.UnionClass)))
            {
                return transactionItem?.UnionClass;
            }
            var retValue = string.Empty;

            // No employee lookup is made without a union ID, since the class key needs it.
            if (!string.IsNullOrEmpty(transactionItem.UnionID))
            {
                var prmEmployee = _prmEmployeeRepository.Get(transactionItem.Employee);
                // An unknown employee yields no union class.
                var prmUnionClass = prmEmployee?.Union_Class;
                if (!string.IsNullOrEmpty(prmUnionClass))
                {
                    // The union local comes from the entry as it stands, so a different or missing
                    // local on the entry leads to a different row or none.
                    var prsUnionClass = _prsUnionClassRepository.Get(new PRSUnionClassKey
                    {
                        Union_ID = transactionItem.UnionID,
                        Union_Class = prmUnionClass,
                        Union_Local = transactionItem.UnionLocal
                    });
                    if (prsUnionClass != null && 
                        prsUnionClass.Union_Class.Equals(prmUnionClass, StringComparison.OrdinalIgnoreCase))
                    {
                        retValue = prmUnionClass;
                    }
                }
            }
            return retValue.SetNullIfEmpty();
        }
    }
}
