/*
 * Declares vendor operations: two ways to get an empty APVendor through an out parameter (one
 * seeded from a company Guid), creation checked against a security service, and lookup by ID.
 */
using VelreLor.AccountingCore.Entities;
using System;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IAPVendorService
    {
        /// <summary>
        /// Initializes with parent key value
        /// </summary>
        void InitializeVendorFromAB(Guid abCompanyGuid, out APVendor emptyVendor);

        void InitializeVendor(out APVendor emptyVendor);

        void CreateVendor(APVendor vendorToCreate, ITaskSecurityService securityService);

        void LookupVendor(string vendorID, out APVendor outVendor);
    }
}
