/*
 * Declares AP vendor reads: every vendor in list form, and a single vendor by its id.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;

namespace VelreLor.AccountingServices.AP.Interfaces
{
    public interface IAPVendorSQLService
    {
        IEnumerable<APVendorForList> GetList();
        APVendor GetVendor(string vendorId);
    }
}
