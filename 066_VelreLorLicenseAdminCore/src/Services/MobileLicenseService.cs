/*
 * Answers mobile licence questions from the admin service alone: licences passing IsValidLicense
 * become DTOs of ID and expiration date, and a licence name counts as held when it is in that
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.LicenseAdmin.Core.Interfaces;

namespace VelreLor.LicenseAdmin.Core.Services
{
    /// <summary>
    /// Answers which licences a mobile user may use: those of this server that are valid.
    /// </summary>
    public class MobileLicenseService : IMobileLicenseService
    {
        private readonly ILicenseAdminService _licenseAdminService;

        public MobileLicenseService(ILicenseAdminService licenseAdminService)
        {
            // A null service fails here, not at the first lookup.
            _licenseAdminService = licenseAdminService ?? throw new ArgumentNullException(nameof(licenseAdminService));
        }

        public IEnumerable<LicenseDTO> GetLicensesForUser(string user)
        {
            return _licenseAdminService.LicenseInfo
                .Where(li => _licenseAdminService.IsValidLicense(li.License))
                .Select(li => new LicenseDTO { Name = li.License.LicenseId, ExpirationDate = li.License.ExpirationDate })
                .ToList();
        }

        public bool IsMobileUserLicensed(string licenseName, string user)
        {
            // Matching is ordinal and case-sensitive; each call rebuilds the whole list.
            return GetLicensesForUser(user).Any(l => l.Name.Equals(licenseName));
        }
    }
}
