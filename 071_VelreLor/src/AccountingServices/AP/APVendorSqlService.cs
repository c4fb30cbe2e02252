/*
 * Serves vendor data: a list that projects each vendor row to an ID and a name, and a
 * single-vendor lookup. The lookup rejects bad IDs before querying, then rejects missing, inactive
 * or credit-card vendors after it. ValidateVendorId runs first, so the repository only sees
 * non-empty IDs of at most 10 characters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingSQLRepositories;
using Sage.ALLAREL.dbo;
using VelreLor.AccountingServices.AP.Interfaces;

namespace VelreLor.AccountingServices.AP
{
  public class APVendorSQLService : IAPVendorSQLService
  {
    /// <summary>
    /// Compared ordinally and case-sensitively with the vendor's Type, so only this exact spelling
    /// blocks a vendor.
    /// </summary>
    private const string CreditCardVendor = "Credit card Vendor";
    private IAPVendorSQLRepository _repository;

    #region Business Logic Constructor

    public APVendorSQLService(IAPVendorSQLRepository repository)
    {
      _repository = repository;
    }
    #endregion Business Logic Constructor

    [SageRequiredPermission(Task = "MP > Field Reports")]
    public IEnumerable<APVendorForList> GetList()
    {
      List<APM_MASTER__VENDOR_VIEW> vendorABstracts = _repository.GetList();

      List<APVendorForList> returnList = new List<APVendorForList>();

      // Keeps the repository's order and copies only the ID and the name of each row.
      vendorABstracts.ForEach(v => returnList.Add(new APVendorForList { VendorId = v.Vendor, VendorName = v.Name }));

      return returnList;
    }

    /// <summary>
    /// Gets the vendor for the specified vendor ID.
    /// </summary>
    /// <param name="vendorId">Vendor ID.</param>
    /// <returns>Returns the vendor.</returns>
    [SageRequiredPermission(Task = "MP > Field Reports")]
    public APVendor GetVendor(string vendorId)
    {
      ValidateVendorId(vendorId);

      APVendor vendor = new APVendor();
      try
      {
        vendor = _repository.GetVendor(vendorId);
      }
      catch (Exception ex)
      {
        // Any repository failure surfaces as a plain Exception that carries only the original
        // message.
        throw new Exception(ex.Message);
      }

      if (vendor == null)
      {
        throw new Exception(string.Format(CultureInfo.CurrentCulture, "Vendor {0} does not exist.", vendorId));
      }
      if (vendor.Inactive)
      {
        throw new Exception(string.Format(CultureInfo.CurrentCulture, "Vendor {0} is inactive.", vendorId));
      }
      // The checks run in order: missing, then inactive, then credit-card type. An inactive
      // credit-card vendor therefore reports as inactive.
      if (vendor.Type == CreditCardVendor)
      {
        throw new Exception("Credit Card vendors cannot be used with this task.");
      }
      return vendor;
    }

    private void ValidateVendorId(string vendorId)
    {
      if (string.IsNullOrEmpty(vendorId))
      {
        throw new Exception("The Vendor ID is blank.");
      }
      // An ID of length 10 passes and one of length 11 fails. A whitespace-only ID is not blank
      // here and passes.
      if (vendorId.Length > 10)
      {
        throw new Exception("The Vendor ID is too long.");
      }
    }
  }
}
