/*
 * Offers a single GetAll query for every BLInvoiceFormat record and, standing alone, inherits no
 * base repository members.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IBLInvoiceFormatRepository
    {
        /// <summary>
        /// Retrieves all BLInvoiceFormat
        /// </summary>
        /// <returns>BLInvoiceFormat</returns>
        IEnumerable<BLInvoiceFormat> GetAll();
    }
}
