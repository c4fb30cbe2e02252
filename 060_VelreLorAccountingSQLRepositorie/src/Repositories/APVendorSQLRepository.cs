/*
 * Reads vendor rows from the vendor master view through the base class's ExecuteInTransaction.
 * GetList returns the rows as the query gives them. GetVendor looks up one vendor by ID and copies
 * its fields into an APVendor.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads AP vendors from the vendor master view on the SQL side.
    /// </summary>
    public class APVendorSQLRepository : SQLRepositoryBase, IAPVendorSQLRepository
    {
        public APVendorSQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        /// <inheritdoc />
        public List<APM_MASTER__VENDOR_VIEW> GetList()
        {
            return ExecuteInTransaction(transaction => APM_MASTER__VENDOR_VIEW.SelectList(transaction));
        }

        /// <inheritdoc />
        public APVendor GetVendor(string vendorId)
        {
            var row = ExecuteInTransaction(transaction => APM_MASTER__VENDOR_VIEW.SelectOne_By_Vendor(transaction, vendorId));
            // A vendor ID with no matching row gives null rather than an empty APVendor, so
            // callers must check for it.
            if (row == null)
                return null;

            // Inactive is nullable on the row, and null maps to false, so an unset flag reads as
            // an active vendor. The vendor ID itself is not copied onto the result.
            return new APVendor
            {
                VendorName = row.Name,
                CostCode = row.Cost_Code,
                Category = row.Category,
                VendorTaxGroup = row.Vendor_Tax_Group,
                Address1 = row.Address_1,
                Address2 = row.Address_2,
                City = row.City,
                State = row.State,
                ZIP = row.ZIP,
                Type = row.Type,
                Inactive = row.Inactive ?? false,
            };
        }
    }
}
