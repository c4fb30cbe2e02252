using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.LicenseAdmin.Core.Interfaces
{
    /// <summary>
    /// The licences a mobile user may use.
    /// </summary>
    public interface IMobileLicenseService
    {
        IEnumerable<LicenseDTO> GetLicensesForUser(string user);

        bool IsMobileUserLicensed(string licenseName, string user);
    }
}
