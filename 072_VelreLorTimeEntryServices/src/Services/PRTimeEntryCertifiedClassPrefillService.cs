/*
 * Supplies a default certified class for a payroll transaction without writing it back. A
 * non-empty class already on the transaction is returned as is. Otherwise the employee record
 * gives a class ID, which is then confirmed against the certified class table. The certified class
 * repository is lazy, so it is only created when the employee supplies a non-empty class ID.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using System;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRTimeEntryCertifiedClassPrefillService : IPRCertifiedClassPrefillService
    {
        private readonly Lazy<IPRSCertifiedClassRepository> _prsCertifiedClassRepository;
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;

        public PRTimeEntryCertifiedClassPrefillService(Lazy<IPRSCertifiedClassRepository> prsCertifiedClassRepository, IPRMEmployeeRepository prmEmployeeRepository)
        {
            _prsCertifiedClassRepository = prsCertifiedClassRepository ?? throw new ArgumentNullException(nameof(prsCertifiedClassRepository));
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
        }

        /// <summary>
        /// The certified class defaults to the employee's certified class.
        /// </summary>
        public string PrefillCertifiedClass(PRTransaction transactionItem) {

            // Any non-empty value already on the transaction wins and skips both lookups.
            if (!string.IsNullOrEmpty(transactionItem?.CertifiedClass)) {
                return transactionItem?.CertifiedClass;
            }

             var certifiedClass = string.Empty;
             var certifiedClassID = string.Empty;
            


            var employee = _prmEmployeeRepository.Get(transactionItem.Employee);

            if (employee != null)
            {
                certifiedClassID = employee.Certified_Class;
            }

            if (!string.IsNullOrEmpty(certifiedClassID))
            {
                // The table is keyed by the employee's class ID alone.
                var prsCertifiedClass = _prsCertifiedClassRepository.Value.Get(new PRSCertifiedClassKey { Certified_Class = certifiedClassID });

                // The comparison ignores case, but the table's own casing is returned; for
                // example, employee class "ab" found as "AB" returns "AB".
                if (prsCertifiedClass != null && prsCertifiedClass.Certified_Class.Equals(certifiedClassID, StringComparison.OrdinalIgnoreCase))
                {
                    certifiedClass = prsCertifiedClass.Certified_Class;
                }
            }


            // The empty starting value reaches this call when the employee, the class ID or the
            // table row is missing.
            return certifiedClass.SetNullIfEmpty();
        }
    }
}
