using System.Collections.Generic;
using PelraRo.Licensing.Interfaces;

namespace VelreLor.LicenseAdmin.Core.Interfaces
{
    /// <summary>
    /// The licences of this server and whether each may be used.
    /// </summary>
    public interface ILicenseAdminService
    {
        IEnumerable<LicenseInfo> LicenseInfo { get; }

        bool IsValidLicense(License license);
    }
}
