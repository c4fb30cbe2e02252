/*
 * Checks that a certified class code exists. A null or empty code is accepted without any lookup.
 * Any other code is fetched through a lazily resolved repository by a PRSCertifiedClassKey, and
 * ValidationException is thrown when no record comes back.
 */
using System;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    public class PRInterfaceTransactionCertifiedClassValidator : IPRCertifiedClassValidator
    {
        private readonly Lazy<IPRSCertifiedClassRepository> _prsCertifiedClassRepository;
        public PRInterfaceTransactionCertifiedClassValidator(Lazy<IPRSCertifiedClassRepository> prsCertifiedClassRepository)
        {
            _prsCertifiedClassRepository = prsCertifiedClassRepository;
        }
        public void ValidateCertifiedClass(string certifiedClass)
        {
            if (string.IsNullOrEmpty(certifiedClass))
            {
                return;
            }

            // The repository is resolved only here, so calls with an empty code never create it.
            var prsCertifiedClass = _prsCertifiedClassRepository.Value.Get(new PRSCertifiedClassKey()
            {
                Certified_Class = certifiedClass
            });

            if (prsCertifiedClass == null)
            {
                throw new ValidationException(ValidationMessages.CertifiedClassDoesNotExist);
            }
        }
    }
}
