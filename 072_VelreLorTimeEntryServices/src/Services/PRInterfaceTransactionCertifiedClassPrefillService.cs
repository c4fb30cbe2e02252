/*
 * Fills in a payroll transaction's certified class. A class the transaction already has is kept;
 * otherwise the class is looked up through the employee. The employee record supplies a class
 * name, which is accepted only if the certified-class repository returns a record whose name
 * matches it, ignoring case. The stored record's spelling is what gets returned. The transaction
 * itself is not written to, so the caller must assign the result.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using System;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRInterfaceTransactionCertifiedClassPrefillService : IPRCertifiedClassPrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;
        private readonly IPRSCertifiedClassRepository _prsCertifiedClassRepository;

        public PRInterfaceTransactionCertifiedClassPrefillService(IPRSCertifiedClassRepository prsCertifiedClassRepository,
                    IPRMEmployeeRepository prmEmployeeRepository)
        {
            _prsCertifiedClassRepository = prsCertifiedClassRepository;
            _prmEmployeeRepository = prmEmployeeRepository;
        }

        /// <summary>
        /// Prefills CertifiedClass field of a PRInterface Transaction
        /// </summary>
        /// <param name="transactionItem">Transaction Item</param>
        /// <returns>transactionItem.CertifiedClass</returns>
        public string PrefillCertifiedClass(PRTransaction transactionItem)
        {
            // A null transaction yields null instead of throwing.
            if (transactionItem == null)
            {
                return null;
            }

            // If CertifiedClass is populated or transactionItem is null return it 
            if (!string.IsNullOrEmpty(transactionItem?.CertifiedClass))
            {
                return transactionItem?.CertifiedClass;
            }
            var certClass = String.Empty;
            var employeeCertifiedClass = String.Empty;

            // If there is no employee record, or the employee has no class, the result stays empty
            // and the second lookup is skipped.
            var emp = _prmEmployeeRepository.Get(transactionItem.Employee);
            if (emp != null) { employeeCertifiedClass = emp.Certified_Class; }

            if (!string.IsNullOrEmpty(employeeCertifiedClass))
            {
                var certifiedClassFromPR = _prsCertifiedClassRepository
                    .Get(new PRSCertifiedClassKey { Certified_Class = employeeCertifiedClass });
                // Example: an employee class of "carp" that the repository stores as "CARP"
                // returns "CARP". A null record or a different name leaves the result empty.
                if (certifiedClassFromPR != null &&
                    certifiedClassFromPR.Certified_Class.Equals(employeeCertifiedClass, StringComparison.OrdinalIgnoreCase))
                {
                    certClass = certifiedClassFromPR.Certified_Class;
                }
            }
            // Every miss arrives here holding the empty default before it passes through
            // SetNullIfEmpty.
            return certClass.SetNullIfEmpty();
        }
    }
}
