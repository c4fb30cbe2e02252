/*
 * Declares data access for lien waiver quick-receive records tied to vendor invoices. It covers
 * lookup by vendor and invoice, initialize, add, update and remove, and the transactional data
 * folder behind them. The interface has no access modifier, so it is internal.
 */
using System.Collections.Generic;

using STOProvider = Sage.Data.CRE.Transactional;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Summary description for IAPInvoiceRepository.
    /// </summary>
    interface IAPInvoiceRepository
    {
        STOProvider.DataFolder GetDataFolder();

        IEnumerable<LienWaiverQuickReceive> GetQuickReceiveLienWaiversByVendorInvoice(string vendor, string invoice);

        void Initialize(LienWaiverQuickReceive lwqr);

        void Remove(LienWaiverQuickReceive lwqr);

        int Update(LienWaiverQuickReceive lwqr);

        void Add(LienWaiverQuickReceive lwqr);
    }
}
