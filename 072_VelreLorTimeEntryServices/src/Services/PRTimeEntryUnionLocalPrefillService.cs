/*
 * Fills in the union local for a payroll time entry, first from the job's local for the entry's
 * union and then from the employee's own union local. A local already on the entry is returned
 * unchanged, and an entry without a union ID gets nothing. Whichever local is found is accepted
 * only if the union local table holds a row for that union ID and local whose Union_Local matches
 * exactly. So a job local "12" for union "A" is kept only if the table has union "A" local "12";
 * otherwise the result is empty and no employee fallback is tried.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.AccountingCore.Helpers;


namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Defines PRTimeEntryUnionLocalPrefillService.cs
    /// </summary>
    public class PRTimeEntryUnionLocalPrefillService : IPRUnionLocalPrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;
        private readonly IPRSJobLocalRepository _prsJobLocalRepository;
        private readonly IPRSUnionLocalRepository _prsUnionLocalRepository;

        public PRTimeEntryUnionLocalPrefillService(IPRMEmployeeRepository prmEmployeeRepository, IPRSJobLocalRepository prsJobLocalRepository, IPRSUnionLocalRepository prsUnionLocalRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
            _prsJobLocalRepository = prsJobLocalRepository ?? throw new ArgumentNullException(nameof(prsJobLocalRepository));
            _prsUnionLocalRepository = prsUnionLocalRepository ?? throw new ArgumentNullException(nameof(prsUnionLocalRepository));
        }

        /// <summary>
        /// Prefills the union local.
        /// </summary>
        /// <param name="transactionItem">The transaction item.</param>
        /// <returns></returns>
        public string PrefillUnionLocal(PRTransaction transactionItem)
        {
            if (!string.IsNullOrEmpty(transactionItem?.UnionLocal))
            {
                return transactionItem?.UnionLocal;
            }
            var unionLocal = string.Empty;

            if (!string.IsNullOrEmpty(transactionItem?.UnionID))
            {
                // first, check for local on job.
                var prsJobLocalKey = new PRSJobLocalKey {Job = transactionItem.Job, Union_ID = transactionItem.UnionID};
                // The job key uses the entry's Job as is, even when it is empty.
                var prsJobLocal = _prsJobLocalRepository.Get(prsJobLocalKey);
                unionLocal = prsJobLocal?.Union_Local;

                // if not found, check employee.
                if (string.IsNullOrEmpty(unionLocal))
                {
                    var prmEmployee = _prmEmployeeRepository.Get(transactionItem.Employee);
                    // An unknown employee yields no union local.
                    unionLocal = prmEmployee?.Union_Local;
                }

                if (!string.IsNullOrEmpty(unionLocal))
                {
                    var prsUnionLocalKey = new PRSUnionLocalKey()
                    {
                        Union_ID = transactionItem.UnionID, Union_Local = unionLocal
                    };

                    var prsUnionLocal = _prsUnionLocalRepository.Get(prsUnionLocalKey);
                    // This compare is ordinal and case-sensitive, so a table row differing only in
                    // letter case is rejected.
                    if (prsUnionLocal == null || prsUnionLocal.Union_Local != unionLocal)
                    {
                        unionLocal = string.Empty;
                    }
                }
                else
                {
                    // Turns a null local from a missing employee into an empty string before the
                    // final conversion.
                    unionLocal = string.Empty;
                }
            }

            return unionLocal.SetNullIfEmpty();
        }
    }
}
