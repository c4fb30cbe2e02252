using VelreLor.AccountingCore.BusinessEntity;
using Sage.ALLAREL.dbo;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Defines the methods for the AP Vendor SQL repository.
    /// </summary>
    public interface IAPVendorSQLRepository
    {
        /// <summary>
        /// Returns vendor rows from the vendor master view.
        /// </summary>
        List<APM_MASTER__VENDOR_VIEW> GetList();

        /// <summary>
        /// Looks up a single vendor by its identifier.
        /// </summary>
        APVendor GetVendor(string vendorId);
    }
}
